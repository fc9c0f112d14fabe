/*
 * Page code-behind with an empty load handler and no other server logic.
 */
using System;

public partial class providers_signup : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

}
