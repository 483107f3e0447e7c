using System.Net;
using Xunit;

/// <summary>The admin site's jobs, driven over HTTP against the site that the start script serves.</summary>
public class AdminSiteTests
{
    const string List = "/Admin/AdminUserMaster.aspx";
    readonly Browser Browser = new();

    static string? Location(HttpResponseMessage response) => response.Headers.Location?.OriginalString;

    async Task SignedInList(int users, string roleid = "1")
    {
        Browser.Users(users);
        await Browser.SignIn(roleid: roleid);
        await Browser.Get(List);
    }

    [Fact]
    public async Task ListShowsEveryUserUnderTheHeading()
    {
        await SignedInList(3);
        Assert.Contains("<span id=\"ctl00_lblPageHEading\">Add User</span>", Browser.Html);
        for (int i = 1; i <= 3; i++)
        {
            string row = Browser.Row("First" + i);
            Assert.Contains(">Last" + i + "</a>", row);
            Assert.Equal(i != 2, row.Contains("checked=\"checked\""));
        }
    }

    [Fact]
    public async Task ListWithoutSignInRedirectsToSignIn()
    {
        var response = await Browser.Get(List);
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal("/Admin/login.aspx", Location(response));
        await Browser.Get("/Admin/login.aspx");
        Assert.Contains("name=\"roleid\"", Browser.Html);
    }
}
