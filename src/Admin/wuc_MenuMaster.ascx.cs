/*
 * Shows the admin menu, with three extra links visible only to role "1". A request with no UserID
 * or no roleid in session is sent to the login page. Any other role gets those links hidden.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using MVPClassLib;
using MVPClassLib.DataAccess;
using AlravanMVP.General;

using AlravanMVP;

public partial class Admin_wuc_MenuMaster : System.Web.UI.UserControl
{
    public Label UserDetails
    {
        get
        {
            return lblUserDetails;
        }
        set
        {
            lblUserDetails.Text = value.Text;
        }
    }//UserDetails
    protected void Page_Load(object sender, EventArgs e)
    {
        if (this.Session["UserID"] == null)
        {
            Response.Redirect("~/Login.aspx");
        }

        if (this.Session["roleid"] != null)
        {
            // The role is compared as text, so only the exact string "1" counts as super admin.
            string roleid = Session["roleid"].ToString();

            if (roleid == "1")
            {
                lnkaddnonmvpNGO.Visible = true;//add non mvp ngo

                lnkdonorlist.Visible = true;//donors list
                lnkEventkininformation.Visible = true;//event information.
            }// superadmin

            else
            {
                lnkaddnonmvpNGO.Visible = false;

                lnkdonorlist.Visible = false;
                lnkEventkininformation.Visible = false;
            }
        }// not null
        else
        {
           
            // The links are hidden even though the redirect below ends the request.
            lnkaddnonmvpNGO.Visible = false;
      

            lnkdonorlist.Visible = false;
            lnkEventkininformation.Visible = false;


            Response.Redirect("~/Login.aspx");
        }
    }

}
