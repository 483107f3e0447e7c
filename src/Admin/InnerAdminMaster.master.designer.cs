using System.Web.UI.WebControls;

public partial class InnerAdminMaster
{
    protected Image imgBanner;
    protected Label lblPageTitle;
    protected Label lblPageHEading;
}
