using System.Net;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Garnodex.Tests;

/// <summary>
/// Drives the running site as a browser would: keeps the session cookie, sends back every
/// form field with the view state, presses buttons by name and fires auto-post-backs.
/// </summary>
public class WebFormsClient
{
    public static readonly string Root = Environment.GetEnvironmentVariable("GARNODEX_URL") ?? "http://127.0.0.1:8080";
    readonly HttpClient http = new(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };

    public Uri Url { get; private set; }
    public IHtmlDocument Doc { get; private set; }
    public string Html { get; private set; }

    public WebFormsClient Get(string path) => Load(http.GetAsync(new Uri(new Uri(Root), path)).Result);

    /// <summary>Logs in through view/login.aspx and lands on the dashboard.</summary>
    public WebFormsClient Login(string mobile = "03000000000", string password = "admin123") =>
        Get("/view/login.aspx").Post(new() { ["name"] = mobile, ["pass"] = password }, "btn_login");

    /// <summary>
    /// Posts the page's form. Keys of values and files are control ids, matched to the end of
    /// the field names (ctl00$ContentPlaceHolder1$id); button is a submit's id; target fires
    /// __EVENTTARGET (an auto-post-back list, or a grid's page link with its argument).
    /// </summary>
    public WebFormsClient Post(Dictionary<string, string> values = null, string button = null,
        string target = null, string argument = "", Dictionary<string, (string name, byte[] data)> files = null)
    {
        var form = Doc.Forms[0];
        var fields = new List<KeyValuePair<string, string>>();
        foreach (var e in form.Elements)
        {
            switch (e)
            {
                case IHtmlInputElement i when i.Type is "submit" or "button" or "image" or "file" or "reset":
                case IHtmlInputElement { Type: "checkbox" or "radio", IsChecked: false }:
                    continue;
                case IHtmlInputElement i:
                    fields.Add(new(i.Name, i.Value)); break;
                case IHtmlSelectElement s:
                    var chosen = s.Options.FirstOrDefault(o => o.IsSelected) ?? s.Options.FirstOrDefault();
                    if (chosen != null) fields.Add(new(s.Name, chosen.Value));
                    break;
                case IHtmlTextAreaElement t:
                    fields.Add(new(t.Name, t.Value)); break;
            }
        }
        foreach (var (id, value) in values ?? new())
        {
            var name = NameOf(id);
            if (El(id) is IHtmlInputElement { Type: "radio" } radio) { fields.RemoveAll(f => f.Key == radio.Name); fields.Add(new(radio.Name, radio.Value)); continue; }
            fields.RemoveAll(f => f.Key == name);
            fields.Add(new(name, value));
        }
        if (button != null) fields.Add(new(NameOf(button), "x"));
        if (target != null)
        {
            fields.RemoveAll(f => f.Key is "__EVENTTARGET" or "__EVENTARGUMENT");
            fields.Add(new("__EVENTTARGET", target.Contains('$') ? target : NameOf(target)));
            fields.Add(new("__EVENTARGUMENT", argument));
        }
        HttpContent content;
        if (files == null) content = new FormUrlEncodedContent(fields);
        else
        {
            var multi = new MultipartFormDataContent();
            foreach (var f in fields) multi.Add(new StringContent(f.Value ?? ""), f.Key);
            foreach (var (id, (name, data)) in files) multi.Add(new ByteArrayContent(data), NameOf(id), name);
            content = multi;
        }
        var action = new Uri(Url, string.IsNullOrEmpty(form.Action) ? Url.AbsolutePath : form.GetAttribute("action"));
        return Load(http.PostAsync(action, content).Result);
    }

    /// <summary>The full name of the form field whose id (last part of its name) is given.</summary>
    public string NameOf(string id)
    {
        var e = Doc.Forms[0].Elements.FirstOrDefault(x => x.GetAttribute("name") is string n && (n == id || n.EndsWith("$" + id)))
            ?? Doc.GetElementById(id) ?? Doc.All.FirstOrDefault(x => x.Id != null && x.Id.EndsWith("_" + id) && x.HasAttribute("name"));
        return e?.GetAttribute("name") ?? throw new InvalidOperationException($"no field {id} on {Url}");
    }

    /// <summary>The element whose server id is given, rendered as ..._id.</summary>
    public AngleSharp.Dom.IElement El(string id) =>
        Doc.GetElementById(id) ?? Doc.All.FirstOrDefault(x => x.Id != null && x.Id.EndsWith("_" + id));

    public string Text(string id) => El(id)?.TextContent.Trim();

    public string Value(string id) => El(id) switch
    {
        IHtmlInputElement i => i.Value,
        IHtmlSelectElement s => s.Value,
        IHtmlTextAreaElement t => t.Value,
        var e => e?.TextContent.Trim()
    };

    /// <summary>The options of a list as (value, text).</summary>
    public List<(string value, string text)> Options(string id) =>
        ((IHtmlSelectElement)El(id)).Options.Select(o => (o.Value, o.Text.Trim())).ToList();

    /// <summary>The rows of a grid, each as its cells' text.</summary>
    public List<string[]> Rows(string id) =>
        El(id)?.QuerySelectorAll("tr").Skip(1).Select(r => r.QuerySelectorAll("td").Select(c => c.TextContent.Trim()).ToArray()).ToList() ?? new();

    /// <summary>The name of the button with the caption in the grid row holding the text.</summary>
    public string RowButton(string grid, string rowText, string caption) =>
        El(grid).QuerySelectorAll("tr").First(r => r.QuerySelectorAll("td").Any(c => c.TextContent.Trim() == rowText))
            .QuerySelectorAll("input").First(i => i.GetAttribute("value") == caption).GetAttribute("name");

    WebFormsClient Load(HttpResponseMessage response)
    {
        Html = response.Content.ReadAsStringAsync().Result;
        Url = response.RequestMessage.RequestUri;
        Doc = new HtmlParser().ParseDocument(Html);
        Assert.True(response.StatusCode == HttpStatusCode.OK, $"{(int)response.StatusCode} at {Url}\n{Html}");
        return this;
    }
}

/// <summary>Where the repository's folders are, for checking files a job saved.</summary>
public static class Repo
{
    public static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
    public static readonly string Src = Path.Combine(Root, "src");
}
