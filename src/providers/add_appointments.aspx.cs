/*
 * Page code-behind whose load handler is empty and adds no server-side behavior.
 */
using System;

public partial class add_appointments : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
