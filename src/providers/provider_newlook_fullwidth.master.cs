using System;

/// <summary>Lists the signed-in practice's professionals; the page reads the one chosen.</summary>
public partial class providers_provider_newlook_fullwidth : System.Web.UI.MasterPage
{
    // filled at Init, so that the choice posted back is there when the page loads
    protected void Page_Init(object sender, EventArgs e)
    {
        using (PetDataContext db = new PetDataContext())
        {
            practicesDropDown.DataSource = db.professionallist(Convert.ToInt32(Session["petlogProvider"]));
            practicesDropDown.DataBind();
        }
    }
}
