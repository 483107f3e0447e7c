using System.Web.UI.WebControls;

public partial class Admin_wuc_MenuMaster
{
    protected Label lblUserDetails;
    protected HyperLink lnkaddnonmvpNGO;
    protected HyperLink lnkdonorlist;
    protected HyperLink lnkEventkininformation;
}
