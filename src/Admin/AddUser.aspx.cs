using System;
using System.Data;
using MVPClassLib.DataAccess;
using AlravanMVP.General;
using AlravanMVP;

public partial class Admin_AddUser : System.Web.UI.Page, IButtonEvents
{
    AdminCommonFunctions ObjACF = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    int UserID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // UID 0 adds a new user; any other UID edits that user.
        UserID = Convert.ToInt32(Request.QueryString["UID"]);
        // Loading only on the first request keeps posted edits from being overwritten before Save
        // reads them. UID 0 keeps the form's defaults: empty names and Active checked.
        if (!IsPostBack && UserID > 0)
        {
            DataTable DtUser = ObjACF.GetAdminUserByID(UserID);
            if (DtUser.Rows.Count > 0)
            {
                txtFirstName.Text = DtUser.Rows[0]["FirstName"].ToString();
                txtLastName.Text = DtUser.Rows[0]["LastName"].ToString();
                ckActive.Checked = (bool)DtUser.Rows[0]["IsActive"];
            }
        }
    }

    #region IButtonEvents Members

    public bool AddButtonClicked()
    {
        return true;
    }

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
        // A missing UID also converts to 0 and adds a user. An unknown nonzero UID leaves the form
        // empty and its update matches no row.
        if (UserID == 0)
        {
            ObjACF.AddUser(txtFirstName.Text, txtLastName.Text, ckActive.Checked);
        }
        else
        {
            ObjACF.UpdateUser(UserID, txtFirstName.Text, txtLastName.Text, ckActive.Checked);
        }
        Response.Redirect("AdminUserMaster.aspx");
        return true;
    }

    public bool CancelButtonClicked()
    {
        Response.Redirect("AdminUserMaster.aspx");
        return true;
    }

    #endregion
}
