/*
 * Opens slots for one of the signed-in practice's professionals and lists that professional's
 * slots. On first load it fills the professional list from the account id in
 * Session["petlogProvider"]. After that, the first load, a change of choice and each added slot
 * all rebind the grid for the chosen professional. Each action opens its own PetDataContext.
 */
using System;
using System.Globalization;
using System.Linq;

/// <summary>Opens available slots for one of the signed-in practice's professionals, and lists that one's slots.</summary>
public partial class Controls_new_OfficeAppointments : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsPostBack) return;
        int accountid = Convert.ToInt32(Session["petlogProvider"]);
        using (PetDataContext db = new PetDataContext())
        {
            ddl_professional.DataSource = db.professionallist(accountid);
            ddl_professional.DataBind();
        }
        loadappointments();
    }

    protected void ddl_professional_SelectedIndexChanged(object sender, EventArgs e)
    {
        loadappointments();
    }

    protected void btn_add_Click(object sender, EventArgs e)
    {
        // txtday must be exactly MM/dd/yyyy, and the times must parse as TimeSpan, so a txtstart
        // of 09:30 becomes 9:30 on that day; other formats throw.
        DateTime day = DateTime.ParseExact(txtday.Text, "MM/dd/yyyy", CultureInfo.InvariantCulture);
        using (PetDataContext db = new PetDataContext())
        {
            // locked is left false, so the new slot starts open to booking.
            db.Appointments.Add(new Appointment
            {
                professionalid = int.Parse(ddl_professional.SelectedValue),
                start = day + TimeSpan.Parse(txtstart.Text),
                finish = day + TimeSpan.Parse(txtfinish.Text)
            });
            db.SaveChanges();
        }
        loadappointments();
    }

    void loadappointments()
    {
        int professionalid;
        // An empty selection leaves the id at 0, and the grid is then bound to the slots matching
        // 0.
        int.TryParse(ddl_professional.SelectedValue, out professionalid);
        using (PetDataContext db = new PetDataContext())
        {
            grd_appointments.DataSource = db.Appointments.Where(a => a.professionalid == professionalid).OrderBy(a => a.start).ToList();
            grd_appointments.DataBind();
        }
    }
}
