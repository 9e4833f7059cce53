global using Xunit;
using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EmsTests;

/// <summary>
/// Drives the running site (run.sh start) as a browser does: cookies kept, redirects followed,
/// each form posted back with its hidden fields, its text inputs and ticked boxes as they stand.
/// </summary>
public class Browser
{
    private readonly HttpClient client = new HttpClient(new SocketsHttpHandler
    {
        // the site's cookie holds the names as they are (UTF-8), as browsers take them
        CookieContainer = new CookieContainer(),
        RequestHeaderEncodingSelector = (_, _) => System.Text.Encoding.UTF8,
        ResponseHeaderEncodingSelector = (_, _) => System.Text.Encoding.UTF8
    })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };

    public string Html = "";
    public Uri Url;

    public string Get(string url) => Read(client.GetAsync(url).Result);

    /// <summary>Clicks a button; a field given as null is left out of the form (an unticked box).</summary>
    public string Post(string button, params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            string type = Attr(input.Value, "type"), name = Attr(input.Value, "name");
            if (type == "hidden" || type == "text" || type == "checkbox" && input.Value.Contains("checked"))
                form[name] = WebUtility.HtmlDecode(Attr(input.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (var (name, value) in fields)
        {
            if (value == null) form.Remove(name); else form[name] = value;
        }
        form[button] = "";
        return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
    }

    /// <summary>Follows the first link whose href contains the text.</summary>
    public string Follow(string hrefPart)
    {
        var link = Regex.Matches(Html, "href=[\"']([^\"']*)").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).First(h => h.Contains(hrefPart));
        return Get(new Uri(Url, link).AbsoluteUri);
    }

    private string Read(HttpResponseMessage response)
    {
        Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + response.RequestMessage.RequestUri);
        Url = response.RequestMessage.RequestUri;
        Html = response.Content.ReadAsStringAsync().Result;
        Assert.DoesNotContain("Server Error", Html);
        return Html;
    }

    private static string Attr(string tag, string name)
    {
        var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? m.Groups[1].Value : null;
    }

    /// <summary>Logs in by password from ems_login_h5.aspx?code=..., landing on the home page.</summary>
    public static Browser Login(string name, string password, string code = "03")
    {
        var browser = new Browser();
        browser.Get("ems_login_h5.aspx?code=" + code);
        browser.Post("btnLogin", ("txtFromName", name), ("txtPassword", password));
        Assert.Contains("ems_index_h5.aspx?id=", browser.Url.AbsoluteUri);
        return browser;
    }

    /// <summary>The text of each row of the table with that id, cells joined by "|".</summary>
    public List<string> Rows(string tableId)
    {
        var table = Regex.Match(Html, "<table[^>]*id=\"" + tableId + "\".*?</table>", RegexOptions.Singleline).Value;
        return Regex.Matches(table, "<tr.*?</tr>", RegexOptions.Singleline)
            .Select(tr => string.Join("|", Regex.Matches(tr.Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                .Select(td => WebUtility.HtmlDecode(Regex.Replace(td.Groups[1].Value, "<[^>]*>", "")).Trim())))
            .ToList();
    }
}
