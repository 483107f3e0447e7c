using System.Net;
using Xunit;

/// <summary>The admin site's pages, driven over HTTP against the site that the start script serves.</summary>
public class AdminSiteTests
{
    const string List = "/Admin/AdminUserMaster.aspx";
    /// <summary>
    /// These are the posted names of controls inside the master's content placeholder. Row controls
    /// add the grid's own segment after them.
    /// </summary>
    const string Grid = "ctl00$ContentPlaceHolder1$Grdusershow$";
    const string Form = "ctl00$ContentPlaceHolder1$";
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
            // Seeded user 2 is the only inactive one.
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

    [Fact]
    public async Task DeleteRemovesJustThatRowsUser()
    {
        await SignedInList(3);
        // ctl03 is the grid's second data row (ctl01 is the header), so this deletes user 2.
        await Browser.ClickImage(Grid + "ctl03$imgbtn1");
        Assert.Empty(Browser.Row("First2"));
        Assert.NotEmpty(Browser.Row("First1"));
        Assert.NotEmpty(Browser.Row("First3"));
        Assert.Equal("1,3", Browser.Sql("SELECT string_agg(UserID::text, ',' ORDER BY UserID) FROM AdminUsers"));
    }

    [Fact]
    public async Task PagerShowsTheSecondPage()
    {
        await SignedInList(12);
        await Browser.Click("ctl00$ContentPlaceHolder1$Grdusershow", "Page$2");
        Assert.NotEmpty(Browser.Row("First11"));
        Assert.NotEmpty(Browser.Row("First12"));
        Assert.Empty(Browser.Row("First1"));
    }

    [Theory]
    [InlineData("1", true)]
    [InlineData("2", false)]
    public async Task MenuShowsTheExtraLinksToRoleOneOnly(string roleid, bool shown)
    {
        await SignedInList(1, roleid);
        foreach (string link in new[] { "lnkaddnonmvpNGO", "lnkdonorlist", "lnkEventkininformation" })
        {
            Assert.Equal(shown, Browser.Html.Contains("ctl00_wuc_MenuMaster1_" + link));
        }
    }

    [Theory]
    [InlineData("1", null)]
    [InlineData(null, "1")]
    public async Task MenuSendsASessionWithoutUserIdOrRoleToLogin(string? userId, string? roleid)
    {
        Browser.Users(1);
        await Browser.SignIn(userId, roleid);
        Assert.Equal("/Login.aspx", Location(await Browser.Get(List)));
    }

    [Fact]
    public async Task LogoutEndsTheSession()
    {
        await SignedInList(1);
        Assert.Equal(Browser.Site + "/login.aspx", Location(await Browser.Click("ctl00$lnklogout")));
        await Browser.Get("/login.aspx");
        Assert.Contains("name=\"roleid\"", Browser.Html);
        Assert.Equal("/Admin/login.aspx", Location(await Browser.Get(List)));
    }

    [Fact]
    public async Task NameLinksOpenTheRowsEditForm()
    {
        await SignedInList(3);
        foreach (string link in new[] { "lnkfirstname", "lnklastname" })
        {
            // The list is fetched again each round, so each click posts back from the list.
            await Browser.Get(List);
            Assert.Equal("/Admin/AddUser.aspx?UID=2", Location(await Browser.Click(Grid + "ctl03$" + link)));
        }
    }

    [Fact]
    public async Task AddOpensAnEmptyFormThatAddsTheUser()
    {
        await SignedInList(1);
        Assert.Equal("/Admin/AddUser.aspx?UID=0", Location(await Browser.Click("ctl00$lnkAdd")));
        await Browser.Get("/Admin/AddUser.aspx?UID=0");
        // A checkbox is posted as "on" only when it is checked.
        var response = await Browser.Click("ctl00$lnkSave", "", (Form + "txtFirstName", "Dee"), (Form + "txtLastName", "Fox"), (Form + "ckActive", "on"));
        Assert.Equal(List, Location(response));
        await Browser.Get(List);
        Assert.Contains(">Fox</a>", Browser.Row("Dee"));
    }

    [Fact]
    public async Task EditFormShowsTheUserAndSavesOrCancels()
    {
        Browser.Users(2);
        await Browser.SignIn();
        await Browser.Get("/Admin/AddUser.aspx?UID=2");
        Assert.Contains("value=\"First2\"", Browser.Html);
        Assert.Contains("value=\"Last2\"", Browser.Html);
        // User 2 is inactive, so loading must clear the box that the form checks by default.
        Assert.DoesNotContain("checked=\"checked\"", Browser.Html);

        await Browser.Get("/Admin/AddUser.aspx?UID=1");
        // Cancel posts an altered last name, but the row must keep Last1. "t" is PostgreSQL's text
        // for true.
        await Browser.Click("ctl00$lnkCancel", "", (Form + "txtFirstName", "First1"), (Form + "txtLastName", "Kept"), (Form + "ckActive", "on"));
        Assert.Equal("First1|Last1|t", Browser.Sql("SELECT FirstName, LastName, IsActive FROM AdminUsers WHERE UserID = 1"));

        await Browser.Get("/Admin/AddUser.aspx?UID=1");
        // ckActive is left out, as a browser does for an unchecked box, so the save clears
        // IsActive.
        Assert.Equal(List, Location(await Browser.Click("ctl00$lnkSave", "", (Form + "txtFirstName", "First1"), (Form + "txtLastName", "Moe"))));
        await Browser.Get(List);
        string row = Browser.Row("First1");
        Assert.Contains(">Moe</a>", row);
        Assert.DoesNotContain("checked=\"checked\"", row);
    }
}
