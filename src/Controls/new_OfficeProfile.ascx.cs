/*
 * Shows the signed-in practice's professionals and adds new ones. Both the list and each new row
 * take the account id from Session["petlogProvider"].
 */
using System;
using System.Linq;

/// <summary>The signed-in practice's professionals, and a form that adds one.</summary>
public partial class Controls_new_OfficeProfile : System.Web.UI.UserControl
{
    public string Type { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) loadprofessionals();
    }

    protected void btn_add_Click(object sender, EventArgs e)
    {
        using (PetDataContext db = new PetDataContext())
        {
            // The direct cast throws when no practice is signed in, whereas Convert.ToInt32 in
            // loadprofessionals turns a missing value into 0.
            db.Professionals.Add(new Professional { firstname = txtfirstname.Text, lastname = txtlastname.Text, accountid = (int)Session["petlogProvider"] });
            db.SaveChanges();
        }
        // Rebinds the grid so the new professional appears after the postback.
        loadprofessionals();
    }

    void loadprofessionals()
    {
        int accountid = Convert.ToInt32(Session["petlogProvider"]);
        using (PetDataContext db = new PetDataContext())
        {
            grd_professionals.DataSource = db.Professionals.Where(p => p.accountid == accountid).OrderBy(p => p.id).ToList();
            grd_professionals.DataBind();
        }
    }
}
