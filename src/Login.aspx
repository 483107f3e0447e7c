<%-- Stand-in for the program's sign-in page, which is not part of this code. It checks no password:
     its POST puts a new AuthToken and the posted UserID and roleid in the session. --%>
<%@ Page Language="C#" %>
<script runat="server">
    void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod == "POST")
        {
            Session["AuthToken"] = Guid.NewGuid().ToString();
            Session["UserID"] = Request.Form["UserID"];
            Session["roleid"] = Request.Form["roleid"];
            Response.Redirect("~/Admin/AdminUserMaster.aspx");
        }
    }
</script>
<!DOCTYPE html>
<html>
<body>
    <form method="post">
        UserID <input name="UserID" /> roleid <input name="roleid" /> <input type="submit" value="Sign in" />
    </form>
</body>
</html>
