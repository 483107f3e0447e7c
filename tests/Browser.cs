using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

/// <summary>
/// Talks to the served site as a browser does: keeps cookies, follows no redirects and posts back
/// the hidden fields of the last page it got.
/// </summary>
class Browser
{
    public const string Site = "http://127.0.0.1:8080";
    readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };
    string Url = "";
    public string Html = "";

    /// <summary>Runs SQL on the site's database and returns what it printed.</summary>
    public static string Sql(string sql)
    {
        var psql = Process.Start(new ProcessStartInfo("psql", ["-tAq", "postgresql://mvp:mvp@127.0.0.1/mvp", "-c", sql]) { RedirectStandardOutput = true })!;
        string output = psql.StandardOutput.ReadToEnd();
        psql.WaitForExit();
        return output.Trim();
    }

    /// <summary>Leaves AdminUsers with users 1..count named FirstN LastN, all active but user 2.</summary>
    public static void Users(int count) =>
        Sql($"TRUNCATE AdminUsers RESTART IDENTITY; INSERT INTO AdminUsers (FirstName, LastName, IsActive) SELECT 'First' || i, 'Last' || i, i <> 2 FROM generate_series(1, {count}) i");

    public async Task<HttpResponseMessage> SignIn(string? userId = "1", string? roleid = "1")
    {
        var fields = new Dictionary<string, string>();
        if (userId != null) fields["UserID"] = userId;
        if (roleid != null) fields["roleid"] = roleid;
        return await Client.PostAsync("/Login.aspx", new FormUrlEncodedContent(fields));
    }

    public async Task<HttpResponseMessage> Get(string url)
    {
        Url = url;
        var response = await Client.GetAsync(url);
        Html = await response.Content.ReadAsStringAsync();
        return response;
    }

    public async Task<HttpResponseMessage> PostBack(params (string Name, string Value)[] posted)
    {
        var fields = Regex.Matches(Html, "name=\"(__\\w+)\" id=\"\\1\" value=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        foreach (var (name, value) in posted) fields[name] = value;
        var response = await Client.PostAsync(Url, new FormUrlEncodedContent(fields));
        Html = await response.Content.ReadAsStringAsync();
        return response;
    }

    /// <summary>Posts back as a link button or the grid's pager does.</summary>
    public Task<HttpResponseMessage> Click(string target, string argument = "", params (string, string)[] posted) =>
        PostBack([("__EVENTTARGET", target), ("__EVENTARGUMENT", argument), .. posted]);

    /// <summary>Posts back as a click on an image button.</summary>
    public Task<HttpResponseMessage> ClickImage(string name) => PostBack((name + ".x", "5"), (name + ".y", "5"));

    /// <summary>The grid row whose first-name link shows the given name.</summary>
    public string Row(string firstName) => Regex.Match(Html, "<tr>(?:(?!</tr>).)*>" + firstName + "</a>.*?</tr>", RegexOptions.Singleline).Value;
}
