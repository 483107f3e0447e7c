/*
 * Lists admin users in a paged grid and lets the admin delete a user or open one in AddUser.aspx
 * for editing. The grid's delete button and name links carry the row's UserID as an attribute set
 * during data binding, and their handlers read it back. The master page's button bar reaches this
 * page through IButtonEvents: only Add does anything, opening AddUser.aspx with UID 0.
 */
using System;
using System.Data;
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


public partial class Admin_AdminUserMaster : System.Web.UI.Page, IButtonEvents
{
    AdminCommonFunctions ObjACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    protected void Page_Load(object sender, EventArgs e)
    {
        // Cleared on every request; FillGrid shows it when the grid is bound with no users.
        lblnorecord.Visible = false;
        if (!IsPostBack)
        {
            FillGrid();
        }
        

        // Runs on every request, postbacks included, so the master's heading always reads "Add
        // User".
        Label lblPHeading = Master.FindControl("lblPageHEading").FindControl("lblPageHEading") as Label;
        lblPHeading.Text = "Add User";

    }
    public void FillGrid()
    {
        // Every rebind refetches the whole user list; the grid itself pages it, ten rows at a
        // time.
        DataTable DtUsers = ObjACF.GetAdminUsers();
        Grdusershow.DataSource = DtUsers;
        Grdusershow.DataBind();
        lblnorecord.Visible = DtUsers.Rows.Count == 0;
        
    }

    protected void Grdusershow_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before FillGrid, because DataBind renders whichever page
        // PageIndex names at that moment.
        Grdusershow.PageIndex = e.NewPageIndex;
        FillGrid();
    }

    protected void btnsearch_Click(object sender, EventArgs e)
    {
         
    }

    protected void DeleteUserByID(object sender, EventArgs e)
    {
        ImageButton ImgBtn = (ImageButton)sender;
        // Convert.ToInt32 throws if the attribute is not numeric.
        int UserID = Convert.ToInt32(ImgBtn.Attributes["UserID"].ToString());

        ObjACF.DeleteUser(UserID);
        // Rebinding drops the deleted row and, on an empty list, shows the no-records label.
        FillGrid();
    }

    #region Click Events

    public bool AddButtonClicked()
    {
        // Response.Redirect ends the request by default, so the line after it does not run.
        Response.Redirect("AddUser.aspx?UID=" + 0);
        return true;
    }
    #endregion
    




    protected void showmsg(object sender, EventArgs e)
    {
         LinkButton link = (LinkButton)sender;
        int Userid = Convert.ToInt32(link.Attributes["UserID"].ToString());
        // The row's UserID goes to AddUser.aspx as UID, for example UID=7 for user 7, while Add
        // always sends 0.
        Response.Redirect("AddUser.aspx?UID="+Userid);
    }



    #region IButtonEvents Members

    /// <summary>
    /// These members satisfy IButtonEvents but do nothing, so Edit, Delete, Save and Cancel on the
    /// button bar have no effect on this page.
    /// </summary>
    public bool EditButtonClicked()
    {
        return true;
    }

    public bool DeleteButtonClicked()
    {
        return true;
    }

    public bool SaveButtonClicked()
    {
        return true;
    }

    public bool CancelButtonClicked()
    {
        return true;
    }

    #endregion
    protected void btnShowAll_Click(object sender, EventArgs e)
    {
         
    }
}
