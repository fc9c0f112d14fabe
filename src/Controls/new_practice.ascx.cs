/*
 * Saves a practice's name. With no account id in the session it creates a new Account; otherwise
 * it edits the signed-in one.
 */
using System;

/// <summary>Creates the practice and signs it in, or edits the one signed in.</summary>
public partial class Controls_new_practice : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on first load, so a posted-back name is not overwritten before btn_save_Click
        // reads it.
        if (!IsPostBack && Session["petlogProvider"] != null)
        {
            using (PetDataContext db = new PetDataContext())
            {
                txtname.Text = db.Accounts.Find((int)Session["petlogProvider"]).name;
            }
        }
    }

    protected void btn_save_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid) return;
        using (PetDataContext db = new PetDataContext())
        {
            // The new Account is tracked, so SaveChanges inserts it and fills in its id, which the
            // next step stores to sign the practice in.
            Account practice = Session["petlogProvider"] == null ? db.Accounts.Add(new Account()).Entity : db.Accounts.Find((int)Session["petlogProvider"]);
            practice.name = txtname.Text;
            db.SaveChanges();
            Session["petlogProvider"] = practice.id;
            Session["petAdmin"] = false;
        }
        svrmsg.InnerText = "Practice saved";
    }
}
