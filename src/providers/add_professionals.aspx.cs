/*
 * Code-behind for a web page whose only member, the load handler, does nothing, so the class adds
 * no server-side logic.
 */
using System;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.SessionState;


public partial class providers_add_professionals : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request, postbacks included; its body is empty, so no setup happens here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
   
}
