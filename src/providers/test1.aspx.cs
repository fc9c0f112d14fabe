/*
 * Fills a calendar control with appointment slots for the professional chosen in the master page's
 * practices dropdown. Page_Load reads that id into a field and then calls GetEvents. GetEvents
 * hides the page for admins who give no accountid, or when no id is set. Otherwise it creates and
 * stores a calendar link for the professional if none exists. It then turns each available time in
 * a 90-day window into a table row holding a clickable HTML link.
 */
using System;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using Google.GData.Calendar;
using Google.GData.Client;


public partial class providers_test1 : System.Web.UI.Page
{

    /// <summary>
    /// Set from the dropdown in Page_Load before GetEvents reads it; zero means no professional.
    /// </summary>
    int professionalid;
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no selection, EventSource is left unset and GetEvents does not run.
        if (!string.IsNullOrEmpty(((DropDownList)Master.FindControl("practicesDropDown")).SelectedValue))
        {
            professionalid = int.Parse(((DropDownList)Master.FindControl("practicesDropDown")).SelectedValue);
            Calendar.EventSource = GetEvents();
        }

    }


    protected void Calendar_SelectionChanged(object sender, EventArgs e)
    {
    }
    protected void Calendar_DayRender(object sender, DayRenderEventArgs e)
    {
    }

    private DataTable GetEvents()
    {
        DataTable table = new DataTable();
        table.Columns.Add("EventDate", typeof(DateTime));
        table.Columns.Add("EventHeader", typeof(string));
        table.Columns.Add("EventDescription", typeof(string));
        bool isadmin = false;
        if((bool)Session["petAdmin"])
        {
            isadmin = true;
        }
        // Admins must name an account in the query string; otherwise the page is hidden and an
        // empty table is returned.
        if (isadmin && Request.QueryString["accountid"] == null)
        {
            this.Visible = false;
            return table;
        }
        if (professionalid != 0)
        {
            using (PetDataContext db = new PetDataContext())
            {
                Professional pro = db.Professionals.FirstOrDefault(p => p.id == professionalid);

                // The calendar is created only once per professional: its first link's URI is
                // saved, so later loads skip this step.
                if (pro.calendarurl == null)
                {
                    string calendarname = pro.firstname + " " + pro.lastname + " " + pro.Account.name;

                    CalendarService calendar = new CalendarService("GoogleService");
                    CalendarEntry createcalendar = null;
                    GoogleCalendar gcal = new GoogleCalendar();
                    string Errormsg = null;
                    // If creation fails, nothing is saved, so a later load tries again.
                    if (gcal.CreateNewCalendar(calendar, calendarname, calendarname, out createcalendar, out Errormsg))
                    {
                        string calendarurl = createcalendar.Links[0].AbsoluteUri.ToString();
                        pro.calendarurl = calendarurl;

                        db.SaveChanges();
                    }
                }
            }


            PetService webservice = new PetService();
            // The window runs from 30 days before today to 60 days after, both at midnight; for
            // example, on 10 March in a non-leap year it covers 8 February to 9 May.
            ProfessionalDay[] profetionalcalendar = webservice.GetProfessionalCalendar(professionalid, DateTime.Now.AddDays(-30).Date, DateTime.Now.AddDays(60).Date);
            foreach (ProfessionalDay prdate in profetionalcalendar)
            {
                // Days with no available times add no rows.
                if (prdate.AvailableTimes == null) continue;
                foreach (AvailableTimeInfo avinfo in prdate.AvailableTimes)
                {
                    DataRow row = table.NewRow();
                    
                    row["EventDate"] = avinfo.start;
                    // Weekly view shows only "Booked" or "Available". Other views show the
                    // start-finish range, with "- Booked" added for locked slots. Each link calls
                    // createBtnFunction with the slot's eventid.
                    if (Calendar.UseWeeklyView)
                    {
                        row["EventHeader"] = ("<a id='" + avinfo.eventid + "' href='javascript:createBtnFunction(\"" + avinfo.eventid + "\");'>" + (avinfo.locked ? "Booked" : "Available") + "</a>");
                    }
                    else
                    {
                        row["EventHeader"] = ("<a id='" + avinfo.eventid + "' href='javascript:createBtnFunction(\"" + avinfo.eventid + "\");'>" + (avinfo.locked ? avinfo.start.ToShortTimeString() + "-" + avinfo.finish.ToShortTimeString() + "- Booked" : avinfo.start.ToShortTimeString() + "-" + avinfo.finish.ToShortTimeString()) + "</a>");
                    }
                    // The description holds the start time as plain text, while the header carries
                    // the HTML link.
                    row["EventDescription"] = avinfo.start.ToString();
                    table.Rows.Add(row);
                }
            }


            return table;
        }
        else
        {
            this.Visible = false;
            return table;
        }

    }
}
