/*
 * Provides the shared layout for admin pages: it sends any request without an AuthToken in session
 * to the login page, and lets content pages set the banner, title and heading. The property
 * setters copy only ImageUrl or Text from the control passed in, while the getters return the
 * master's own label. Logout ends the session, and the button bar forwards its commands to the
 * content page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using MVPClassLib;
using MVPClassLib.DataAccess;
using AlravanMVP.General;
using AlravanMVP;


public partial class InnerAdminMaster : System.Web.UI.MasterPage
{
    #region Properities
    public Image BannerImage
    {
        set
        {
            imgBanner.ImageUrl = value.ImageUrl;
        }
    }
    public Label PageTitle
    {
        get
        {
            return lblPageTitle;
        }
        set
        {
            lblPageTitle.Text = value.Text;
        }
    }//PageTitle

    public  Label PageHEading
    {
        get
        {
            return lblPageHEading;
        }
        set
        {
            lblPageHEading.Text = value.Text;
        }
    }//PageHEADING
    #endregion


    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Session["AuthToken"] == null)
        {
            Response.Redirect("login.aspx");
        }
    }

    protected void lnklogout_Click(object sender, EventArgs e)
    {
        // Abandon only takes effect when the request ends, so Clear and RemoveAll also empty the
        // session for the rest of this request.
        Session.Abandon();
        Session.Clear();
        Session.RemoveAll();
        // The login address is built from the application-level SiteURL value, not from the
        // current page's path.
        Response.Redirect(Application["SiteURL"] + "/login.aspx");
    }

    /// <summary>
    /// The button bar's Add, Edit, Delete, Save and Cancel call the matching member of the content page.
    /// </summary>
    protected void ButtonBar_Command(object sender, CommandEventArgs e)
    {
        // Throws InvalidCastException if the content page does not implement IButtonEvents.
        IButtonEvents Events = (IButtonEvents)Page;
        // Unknown command names are ignored, and the bool each member returns is discarded.
        switch (e.CommandName)
        {
            case "Add": Events.AddButtonClicked(); break;
            case "Edit": Events.EditButtonClicked(); break;
            case "Delete": Events.DeleteButtonClicked(); break;
            case "Save": Events.SaveButtonClicked(); break;
            case "Cancel": Events.CancelButtonClicked(); break;
        }
    }
}
