/*
 * Drives the practice's sign-up wizard and office pages through Site, checking the results in the
 * database or in the returned HTML. Each static helper loads its page before posting, because Post
 * sends its form back to the last page fetched. The cookies of the Site passed in hold the
 * signed-in practice, so the helpers must run in the order SignUp, AddProfessional, OpenSlot.
 * CalendarTests reuses these helpers to set up its data.
 */
using System.Net;

/// <summary>The practice's sign-up wizard and office pages: signup, add_professionals, add_appointments, Default.</summary>
public class OfficeTests
{
    readonly Site site = new Site();
    readonly string tag = Guid.NewGuid().ToString("N")[..8];

    public static object SignUp(Site site, string name)
    {
        site.Get("/providers/signup.aspx");
        site.Post(("txtname", name), ("btn_save", "Save Practice"));
        // The practice's id is looked up by name, so the test's tag keeps the name unique.
        return Site.Scalar($"select id from \"Accounts\" where name = '{name}'");
    }

    public static string AddProfessional(Site site, string first, string last)
    {
        site.Get("/providers/add_professionals.aspx");
        return site.Post(("txtfirstname", first), ("txtlastname", last), ("btn_add", "Add Professional"));
    }

    public static string OpenSlot(Site site, string professional, string day, string from, string to)
    {
        site.Get("/providers/add_appointments.aspx");
        // The professional is chosen first by a postback on ddl_professional; Option finds its
        // value from the "First Last" text shown in the list.
        site.Post(("__EVENTTARGET", "ddl_professional"), ("ddl_professional", site.Option(professional)));
        return site.Post(("txtday", day), ("txtstart", from), ("txtfinish", to), ("btn_add", "Open Appointment"));
    }

    [Fact]
    public void SignUpCreatesThePracticeThenEditsIt()
    {
        Assert.Contains("1. Add New Practice", site.Get("/providers/signup.aspx"));
        var html = site.Post(("txtname", "Vets " + tag), ("btn_save", "Save Practice"));
        // After the first save the same page switches to editing and links on to the professionals
        // step.
        Assert.Contains("1. Edit Practice", html);
        Assert.Contains("<a href='add_professionals.aspx'>", html);
        var id = Site.Scalar($"select id from \"Accounts\" where name = 'Vets {tag}'");
        Assert.Contains("value=\"Vets " + tag + "\"", site.Get("/providers/signup.aspx"));
        site.Post(("txtname", "Clinic " + tag), ("btn_save", "Save Practice"));
        // The second save renames the same row: the id is unchanged and the old name no longer
        // exists.
        Assert.Equal(id, Site.Scalar($"select id from \"Accounts\" where name = 'Clinic {tag}'"));
        // count(*) is a 64-bit value, hence 0L.
        Assert.Equal(0L, Site.Scalar($"select count(*) from \"Accounts\" where name = 'Vets {tag}'"));
    }

    [Fact]
    public void EmptyPracticeNameIsStopped()
    {
        site.Get("/providers/signup.aspx");
        var html = site.Post(("txtname", ""), ("btn_save", "Save Practice"));
        Assert.Contains("1. Add New Practice", html);
        Assert.DoesNotContain("Practice saved", html);
    }

    [Fact]
    public void ProfessionalsBelongToTheSignedInPractice()
    {
        SignUp(site, "Vets " + tag);
        Assert.Contains("<td>Lo" + tag + "</td>", AddProfessional(site, "Amy", "Lo" + tag));
        var other = new Site();
        SignUp(other, "Other " + tag);
        // A second session signed up as another practice must not see the first practice's
        // professional.
        Assert.DoesNotContain("Lo" + tag, other.Get("/providers/add_professionals.aspx"));
    }

    [Fact]
    public void OpensSlotsForTheChosenProfessional()
    {
        SignUp(site, "Vets " + tag);
        AddProfessional(site, "Amy", "A" + tag);
        AddProfessional(site, "Bob", "B" + tag);
        var html = OpenSlot(site, "Bob B" + tag, "12/24/2026", "09:00", "09:30");
        var amy = site.Option("Amy A" + tag);
        var bob = site.Option("Bob B" + tag);
        Assert.Contains("<td>12/24/2026 09:00:00</td>", html);
        // Scalar returns the first row's value; the single slot among both professionals must be
        // Bob's, compared as text with the option value.
        Assert.Equal(bob, Site.Scalar($"select professionalid from \"Appointments\" where professionalid in ({amy}, {bob})").ToString());
        // Switching the list to Amy must hide Bob's slot.
        Assert.DoesNotContain("<td>12/24/2026", site.Post(("__EVENTTARGET", "ddl_professional"), ("ddl_professional", amy)));
    }

    [Fact]
    public void OfficePagesShowTheViewAskedFor()
    {
        SignUp(site, "Vets " + tag);
        // An empty view falls back to officeInfo.
        foreach (var (view, control) in new[] { ("info", "officeInfo"), ("profile", "officeProfile"), ("appointments", "officeAppointments"), ("", "officeInfo") })
        {
            var html = site.Get("/providers/Default.aspx?view=" + view);
            foreach (var other in new[] { "officeInfo", "officeProfile", "officeAppointments" })
                Assert.Equal(other == control, html.Contains("$" + other + "$"));
        }
    }

    [Fact]
    public void OfficePagesSendToLoginUnlessCreatingAPractice()
    {
        // A client with no cookies and no automatic redirects, so the 302 answer to an anonymous
        // request is seen as it is.
        var response = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
            .GetAsync("http://127.0.0.1:8080/providers/Default.aspx?view=profile").Result;
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.EndsWith("/providers/Login.aspx", response.Headers.Location.ToString());
        // type=createnew lets a session that is not signed in reach the practice form; once the
        // practice is saved, Default.aspx shows it.
        site.Get("/providers/Default.aspx?type=createnew");
        Assert.Contains("Practice saved", site.Post(("txtname", "New " + tag), ("btn_save", "Save Practice")));
        Assert.Contains("value=\"New " + tag + "\"", site.Get("/providers/Default.aspx"));
    }
}
