<%@ Application Language="C#" %>
<script runat="server">
    void Application_Start(object sender, EventArgs e)
    {
        Application["SiteURL"] = System.Web.Configuration.WebConfigurationManager.AppSettings["SiteURL"];
    }
</script>
