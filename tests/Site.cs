using System.Net;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using Npgsql;

/// <summary>
/// One browser session on the site: it fetches a page and posts its form back as a browser would,
/// with the page's own fields and the ones a test sets (named by the end of their control id).
/// </summary>
public class Site
{
    /// <summary>
    /// The cookie container keeps the session between requests.
    /// </summary>
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080"),
        Timeout = TimeSpan.FromMinutes(3)
    };
    string url;
    public string Html;

    public string Get(string path)
    {
        url = path;
        return Read(http.GetAsync(path).Result);
    }

    public byte[] GetBytes(string path) => http.GetByteArrayAsync(path).Result;

    /// <summary>The full name of the control whose id ends with the given one.</summary>
    public string Name(string id) => Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Groups[1].Value;

    /// <summary>The value of the option showing the given text.</summary>
    public string Option(string text) => Regex.Match(Html, "<option[^>]*value=\"(\\d+)\">" + text + "</option>").Groups[1].Value;

    /// <summary>
    /// Posts the form back. A value may be text, an (name, bytes) file, or null for the image button clicked;
    /// "__EVENTTARGET" takes the id of the control that posts back.
    /// </summary>
    public string Post(params (string id, object value)[] set)
    {
        var fields = new Dictionary<string, object>();
        foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
        {
            var a = Attributes(input.Value);
            // Buttons and unchecked boxes are left out, as a browser sends only the button
            // clicked; a checkbox is sent only when a test sets it.
            if (a.ContainsKey("name") && !Regex.IsMatch(a.GetValueOrDefault("type", "text"), "image|submit|button|file|checkbox"))
                fields[a["name"]] = a.GetValueOrDefault("value", "");
        }
        foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, "<option([^>]*)>");
            // With no option marked selected, the first option is posted, as a browser does.
            var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields[select.Groups[1].Value] = Attributes(chosen.Value)["value"];
        }
        foreach (Match area in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value);
        // Test values go in after the page's own fields, so they replace them.
        foreach (var (id, value) in set)
        {
            if (id == "__EVENTTARGET") fields[id] = Name((string)value);
            else if (value == null) { fields[Name(id) + ".x"] = "1"; fields[Name(id) + ".y"] = "1"; }
            else fields[Name(id)] = value;
        }
        var form = new MultipartFormDataContent();
        foreach (var field in fields)
        {
            if (field.Value is ValueTuple<string, byte[]> file)
                form.Add(new ByteArrayContent(file.Item2) { Headers = { ContentType = new MediaTypeHeaderValue("application/octet-stream") } }, field.Key, file.Item1);
            else form.Add(new StringContent((string)field.Value), field.Key);
        }
        return Read(http.PostAsync(url, form).Result);
    }

    string Read(HttpResponseMessage response)
    {
        // The URI after any redirects, so the next Post goes back to the page actually shown
        // rather than the one first asked for.
        url = response.RequestMessage.RequestUri.PathAndQuery;
        Html = response.Content.ReadAsStringAsync().Result;
        // The body is read first so a failed status shows the page in the message.
        Assert.True(response.IsSuccessStatusCode, Html);
        return Html;
    }

    /// <summary>
    /// Names are lower-cased; when an attribute repeats, the first one wins.
    /// </summary>
    static Dictionary<string, string> Attributes(string tag) =>
        Regex.Matches(tag, "([\\w-]+)=\"([^\"]*)\"").GroupBy(m => m.Groups[1].Value.ToLower())
             .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));

    /// <summary>A value read from the site's database.</summary>
    public static object Scalar(string sql)
    {
        using var db = new NpgsqlConnection("Host=127.0.0.1;Database=petlog;Username=petlog;Password=petlog");
        db.Open();
        return new NpgsqlCommand(sql, db).ExecuteScalar();
    }
}
