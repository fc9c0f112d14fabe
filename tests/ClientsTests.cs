/*
 * Drives providers/clients.aspx through one Site session: ChooseType posts the pet type back so
 * the breed list fills, and AddClient fills the add-client form and clicks save. Most tests then
 * check the result in the database through Site.Scalar. Every name carries the test's tag, so rows
 * left in the shared database by other tests or runs don't match. The upload test relies on
 * session order: files uploaded before a client is saved wait across postbacks and then go to the
 * next pet saved.
 */
using System.Text.RegularExpressions;

/// <summary>providers/clients.aspx: the client list, the pet type's breeds, adding a client, uploads.</summary>
public class ClientsTests
{
    readonly Site site = new Site();
    readonly string tag = Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// A fresh GET first, because Post always posts back the last page fetched; naming ddl_pettype
    /// as the event target makes the page rebind the breeds for the chosen type.
    /// </summary>
    string ChooseType(string pettype)
    {
        site.Get("/providers/clients.aspx");
        return site.Post(("__EVENTTARGET", "ddl_pettype"), ("ddl_pettype", site.Option(pettype)));
    }

    string AddClient(string first, string last, string pet, params (string, object)[] more)
    {
        // When no page has been fetched, Html is null, so Html?.Contains gives null, its negation
        // stays null and ?? turns it into true; Dog is then chosen, as it also is when the current
        // page lists no Beagle, so the Beagle option used below exists.
        if (!site.Html?.Contains("Beagle") ?? true) ChooseType("Dog");
        // btn_save is null, so Post sends it as an image-button click with .x and .y coordinates.
        var fields = new List<(string, object)>
        {
            ("txtfirstname", first), ("txtlastname", last), ("txtemail", first + "@example.com"), ("txtphone", "555-0100"),
            ("txtpetname", pet), ("txtdob", "03/14/2020"), ("txtweight", "12.5"), ("ddl_breed", site.Option("Beagle")),
            ("txtimmu", "true"), ("txtnote", "note"), ("btn_save", null)
        };
        // The extra fields come after the defaults, and Post writes each field in turn into one
        // dictionary, so a later entry for the same control replaces the default, as ("txtimmu",
        // "no") replaces "true".
        return site.Post(fields.Concat(more).ToArray());
    }

    /// <summary>
    /// count(*) comes back from PostgreSQL as a 64-bit value, so it is converted to int before
    /// being compared with int literals.
    /// </summary>
    static int Count(string sql) => Convert.ToInt32(Site.Scalar(sql));

    [Fact]
    public void ListsEachPetWithItsOwner()
    {
        AddClient("Ann" + tag, "Lee" + tag, "Rex" + tag);
        // A new Site is a separate browser session with no cookies, so the list shows the client
        // whichever session added it.
        var html = new Site().Get("/providers/clients.aspx");
        Assert.Matches("<td[^>]*>\\d+</td><td[^>]*>Ann" + tag + "</td><td[^>]*>Lee" + tag + "</td><td[^>]*>555-0100</td>"
                       + "<td[^>]*>Ann" + tag + "@example.com</td><td[^>]*>Rex" + tag + "</td><td[^>]*>Dog</td><td[^>]*>Beagle</td>", html);
    }

    [Fact]
    public void FiltersNarrowTheListAndPlaceholdersCountAsEmpty()
    {
        AddClient("Bo" + tag, "Fox" + tag, "Tom" + tag);
        AddClient("Cy" + tag, "Fox" + tag, "Kit" + tag);
        var browser = new Site();
        browser.Get("/providers/clients.aspx");
        // The last-name box holds its own placeholder text, "Last name", which must count as no
        // filter; "bo" in lower case must still match "Bo".
        var html = browser.Post(("__EVENTTARGET", "btn_filter"), ("txt_firstname", "bo" + tag), ("txt_lastname", "Last name"));
        Assert.Contains("Tom" + tag, html);
        Assert.DoesNotContain("Kit" + tag, html);
        var id = Site.Scalar($"select id from pets where petname = 'Kit{tag}'").ToString();
        // The client record number filter takes the pet's id, read from the pets table.
        html = browser.Post(("__EVENTTARGET", "btn_filter"), ("txt_firstname", "First name"), ("txt_clientrecnum", id));
        Assert.Contains("Kit" + tag, html);
        Assert.DoesNotContain("Tom" + tag, html);
    }

    [Fact]
    public void PetTypeFillsItsBreeds()
    {
        var html = ChooseType("Cat");
        // Singleline lets . cross line breaks, and the lazy .*? stops at the first </select>, so
        // only the breed list is searched.
        var breeds = Regex.Match(html, "<select[^>]*ddl_breed.*?</select>", RegexOptions.Singleline).Value;
        Assert.Contains("Persian", breeds);
        Assert.DoesNotContain("Beagle", breeds);
    }

    [Fact]
    public void AddsClientAndMailsTheWelcome()
    {
        var html = AddClient("Di" + tag, "Ray" + tag, "Max" + tag);
        Assert.Contains("Client saved", html);
        Assert.Contains("Max" + tag, html);
        // The site's mail pickup folder, reached from the test's working directory; Single fails
        // unless exactly one saved mail is addressed to this client.
        var mail = Directory.GetFiles("../../../../src/mail", "*.eml").Select(File.ReadAllText).Single(m => m.Contains("Di" + tag + "@example.com"));
        Assert.Contains("Dear Di" + tag + " Ray" + tag, mail);
        Assert.Contains("Visit http://127.0.0.1:8080/ ", mail);
        // No bracket left in the mail means every [name] placeholder of the template was replaced.
        Assert.DoesNotContain("[", mail);
    }

    [Fact]
    public void ImmunizationOtherThanTrueSavesAsNotImmunized()
    {
        AddClient("Gil" + tag, "Ash" + tag, "Dot" + tag, ("txtimmu", "no"));
        // The immunization column is boolean, so Scalar gives a bool that is compared with false.
        Assert.Equal(false, Site.Scalar($"select immunization from pets where petname = 'Dot{tag}'"));
    }

    [Fact]
    public void OwnerStoredOnceForTwoPets()
    {
        AddClient("Ed" + tag, "Kay" + tag, "One" + tag);
        AddClient("Ed" + tag, "Kay" + tag, "Two" + tag);
        Assert.Equal(1, Count($"select count(*) from persons where firstname = 'Ed{tag}'"));
        Assert.Equal(2, Count($"select count(*) from pets p join persons o on o.id = p.fl_person where o.firstname = 'Ed{tag}'"));
    }

    [Fact]
    public void UploadedPhotoAndRecordBelongToTheNewPet()
    {
        ChooseType("Dog");
        byte[] photo = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
        // The photo goes up on its own before any client is saved; the file is given as a (file
        // name, bytes) pair and the button is clicked as an image.
        var html = site.Post(("fu_petphotoupload", ("rex.png", photo)), ("btn_petphotoupload", null));
        var photoid = Regex.Match(html, "<img src=\"../attachmenthandler.ashx\\?id=(\\d+)\"").Groups[1].Value;
        Assert.Equal(photo, site.GetBytes("/attachmenthandler.ashx?id=" + photoid));
        var stored = ((string)Site.Scalar("select filepath from attachments where id = " + photoid)).TrimStart('~');
        // The stored path itself must not be served: GetByteArrayAsync throws on a failure status,
        // and .Result wraps that in an AggregateException.
        Assert.Throws<AggregateException>(() => site.GetBytes(stored));
        html = site.Post(("ddl_pettype", site.Option("Dog")), ("fu_petrecordupload", ("shots.pdf", new byte[] { 7, 8 })), ("btn_petrecordupload", null));
        var recordid = Regex.Match(html, "<a href=\"../attachmenthandler.ashx\\?id=(\\d+)\">").Groups[1].Value;
        Assert.Equal(new byte[] { 7, 8 }, site.GetBytes("/attachmenthandler.ashx?id=" + recordid));
        // Changing the pet type posts back, and both uploads must still be listed afterwards.
        html = site.Post(("__EVENTTARGET", "ddl_pettype"), ("ddl_pettype", site.Option("Cat")));
        Assert.Contains("attachmenthandler.ashx?id=" + recordid, html);
        Assert.Contains("attachmenthandler.ashx?id=" + photoid, html);
        // Going back to Dog in the same form brings Beagle back, so AddClient posts this page
        // instead of loading a fresh one.
        site.Post(("__EVENTTARGET", "ddl_pettype"), ("ddl_pettype", site.Option("Dog")));
        AddClient("Fay" + tag, "Orr" + tag, "Pip" + tag);
        var petid = Site.Scalar($"select id from pets where petname = 'Pip{tag}'");
        Assert.Equal(petid, Site.Scalar("select fl_pet from attachments where id = " + photoid));
        Assert.Equal("shots.pdf", Site.Scalar("select filename from records where fl_pet = " + petid));
        // A second client saved afterwards must leave the photo with Pip and get no record, so the
        // waiting uploads go to one pet only.
        AddClient("Gus" + tag, "Orr" + tag, "Bud" + tag);
        Assert.Equal(petid, Site.Scalar("select fl_pet from attachments where id = " + photoid));
        Assert.Equal(0, Count($"select count(*) from records r join pets p on p.id = r.fl_pet where p.petname = 'Bud{tag}'"));
    }
}
