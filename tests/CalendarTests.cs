/// <summary>A professional's calendar: /providers/test1.aspx, served by providers_test1_aspx.cs.</summary>
public class CalendarTests
{
    readonly Site site = new Site();
    /// <summary>
    /// The first eight hex digits of a new GUID, added to every name this test creates so its rows
    /// don't clash with others in the shared database.
    /// </summary>
    readonly string tag = Guid.NewGuid().ToString("N")[..8];
    /// <summary>
    /// Formatted with the invariant culture, so the slot form receives the same date text on any
    /// machine.
    /// </summary>
    readonly string today = DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Scalar gives the id of the first matching row as an object.
    /// </summary>
    object ProfessionalId(string last) => Site.Scalar($"select id from \"Professionals\" where lastname = '{last}'");

    [Fact]
    public void ShowsTheSlotsOfTheChosenProfessionalAndGivesItACalendar()
    {
        OfficeTests.SignUp(site, "Vets " + tag);
        OfficeTests.AddProfessional(site, "Amy", "A" + tag);
        OfficeTests.OpenSlot(site, "Amy A" + tag, today, "09:00", "09:30");
        OfficeTests.OpenSlot(site, "Amy A" + tag, today, "11:00", "11:30");
        // The 11:00 slot is marked locked straight in the database, as a booking would, so the
        // page must show it as Booked and leave 09:00 Available.
        Site.Scalar($"update \"Appointments\" set locked = true where professionalid = {ProfessionalId("A" + tag)} and start::time = '11:00'");
        var html = site.Get("/providers/test1.aspx");
        // An open slot shows its start time in the title and a link calling createBtnFunction with
        // a numeric id.
        Assert.Matches("<div title=\"[^\"]*09:00:00[^\"]*\">\\s*<a id='\\d+' href='javascript:createBtnFunction\\(\"\\d+\"\\);'>Available</a>", html);
        Assert.Matches("<div title=\"[^\"]*11:00:00[^\"]*\">\\s*<a [^>]*>Booked</a>", html);
        var url = Site.Scalar($"select calendarurl from \"Professionals\" where lastname = 'A{tag}'");
        // The stub's Insert appends the escaped title to the owncalendars feed, so this asserts
        // the calendar's title: first name, last name and practice name joined by spaces, each
        // space becoming %20.
        Assert.Equal($"https://www.google.com/calendar/feeds/default/owncalendars/full/Amy%20A{tag}%20Vets%20{tag}", url);
    }

    [Fact]
    public void CalendarIsMadeOnce()
    {
        OfficeTests.SignUp(site, "Vets " + tag);
        OfficeTests.AddProfessional(site, "Amy", "A" + tag);
        // With a calendar URL already stored, loading the page must keep it and not create another
        // calendar.
        Site.Scalar($"update \"Professionals\" set calendarurl = 'https://example.com/{tag}' where lastname = 'A{tag}'");
        site.Get("/providers/test1.aspx");
        Assert.Equal($"https://example.com/{tag}", Site.Scalar($"select calendarurl from \"Professionals\" where lastname = 'A{tag}'"));
    }

    [Fact]
    public void TwoProfessionalsSlotsStayApart()
    {
        OfficeTests.SignUp(site, "Vets " + tag);
        OfficeTests.AddProfessional(site, "Amy", "A" + tag);
        OfficeTests.AddProfessional(site, "Bob", "B" + tag);
        OfficeTests.OpenSlot(site, "Bob B" + tag, today, "10:00", "10:30");
        // The first load shows Amy, added first and so first in the list ordered by id, and she
        // has no slots.
        Assert.DoesNotContain(">Available</a>", site.Get("/providers/test1.aspx"));
        // Posting back with the professionals list as event target switches the page to Bob, whose
        // slot must then appear.
        var html = site.Post(("__EVENTTARGET", "practicesDropDown"), ("practicesDropDown", ProfessionalId("B" + tag).ToString()));
        Assert.Contains(">Available</a>", html);
    }

    [Fact]
    public void NoProfessionalNoEvents()
    {
        OfficeTests.SignUp(site, "Vets " + tag);
        // A practice with no professionals renders no slot links.
        Assert.DoesNotContain("createBtnFunction", site.Get("/providers/test1.aspx"));
    }
}
