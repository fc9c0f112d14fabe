/*
 * Picks which office panel to show from the "view" query value, after sending visitors who have no
 * provider session to the provider login page, unless they are creating a new record.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class OfficeData : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The "createnew" type lets a visitor without a petlogProvider session stay on the page.
        if (Session["petlogProvider"] == null && Request.QueryString["type"] != "createnew")
        {
            Response.Redirect("~/providers/Login.aspx");
        }

        string viewtype = Request.QueryString["view"];
        if (viewtype == "profile")
        {
            officeProfile.Visible = true;
            return;
        }
        if (viewtype == "info")
        {
            officeInfo.Visible = true;
            return;
        }
        if (viewtype == "appointments")
        {
            officeAppointments.Visible = true;
            return;
        }
        // A missing or unrecognised view value falls back to the info panel.
        officeInfo.Visible = true;
    }
}
