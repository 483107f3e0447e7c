using System;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_AdminUserMaster
{
    protected Label lblnorecord;
    protected GridView Grdusershow;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        Title = "";
        MasterPageFile = "~/Admin/InnerAdminMaster.master";
        AddContentTemplate("head", new CompiledTemplateBuilder(BuildHeadContent));
        AddContentTemplate("ContentPlaceHolder1", new CompiledTemplateBuilder(BuildPageContent));
    }

    private void BuildHeadContent(Control container)
    {
        container.Controls.Add(new LiteralControl("\r\n"));
    }

    private void BuildPageContent(Control container)
    {
        container.Controls.Add(new LiteralControl("\r\n    <div align=\"center\" class=\"content\">\r\n    </div>\r\n    <div align=\"center\">\r\n        <br />\r\n        \r\n        <br />\r\n        "));

        lblnorecord = new Label();
        lblnorecord.ID = "lblnorecord";
        lblnorecord.Text = "Sorry..!! No Records Found..!!";
        lblnorecord.Visible = false;
        lblnorecord.ForeColor = Color.Red;
        container.Controls.Add(lblnorecord);

        container.Controls.Add(new LiteralControl("\r\n        <br />\r\n        <br />\r\n        "));

        Grdusershow = new GridView();
        Grdusershow.ID = "Grdusershow";
        Grdusershow.CssClass = "Gridview ";
        Grdusershow.Width = Unit.Percentage(80);
        Grdusershow.AutoGenerateColumns = false;
        Grdusershow.PageSize = 10;
        Grdusershow.AllowPaging = true;
        Grdusershow.PageIndexChanging += Grdusershow_PageIndexChanging;
        Grdusershow.Columns.Add(CreateTemplateField("Delete", BuildDeleteItem));
        Grdusershow.Columns.Add(CreateTemplateField("First Name", BuildFirstNameItem));
        Grdusershow.Columns.Add(CreateTemplateField("Last Name", BuildLastNameItem));
        Grdusershow.Columns.Add(CreateTemplateField("Act", BuildActiveItem));
        container.Controls.Add(Grdusershow);

        container.Controls.Add(new LiteralControl("\r\n        <br />\r\n    </div>\r\n"));
    }

    private static TemplateField CreateTemplateField(string headerText, BuildTemplateMethod buildItem)
    {
        TemplateField field = new TemplateField();
        field.ItemTemplate = new CompiledTemplateBuilder(buildItem);
        field.HeaderText = headerText;
        field.ItemStyle.Width = Unit.Percentage(4);
        field.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
        return field;
    }

    private static void AddTemplateItem(Control container, Control item)
    {
        container.Controls.Add(new LiteralControl("\r\n                        "));
        container.Controls.Add(item);
        container.Controls.Add(new LiteralControl("\r\n                    "));
    }

    private void BuildDeleteItem(Control container)
    {
        ImageButton imgbtn1 = new ImageButton();
        imgbtn1.ID = "imgbtn1";
        imgbtn1.ImageUrl = "~/images/ico_delete.gif";
        imgbtn1.ImageAlign = ImageAlign.Middle;
        imgbtn1.OnClientClick = "return confirm('Are you sure to delete this User?');";
        imgbtn1.DataBinding += BindDeleteItem;
        imgbtn1.Click += DeleteUserByID;
        AddTemplateItem(container, imgbtn1);
    }

    private void BuildFirstNameItem(Control container)
    {
        LinkButton lnkfirstname = new LinkButton();
        lnkfirstname.ID = "lnkfirstname";
        lnkfirstname.Width = Unit.Percentage(95);
        lnkfirstname.DataBinding += BindFirstNameItem;
        lnkfirstname.Click += showmsg;
        AddTemplateItem(container, lnkfirstname);
    }

    private void BuildLastNameItem(Control container)
    {
        LinkButton lnklastname = new LinkButton();
        lnklastname.ID = "lnklastname";
        lnklastname.Width = Unit.Percentage(95);
        lnklastname.DataBinding += BindLastNameItem;
        lnklastname.Click += showmsg;
        AddTemplateItem(container, lnklastname);
    }

    private void BuildActiveItem(Control container)
    {
        CheckBox ckAct = new CheckBox();
        ckAct.ID = "ckAct";
        ckAct.Enabled = false;
        ckAct.DataBinding += BindActiveItem;
        AddTemplateItem(container, ckAct);
    }

    private void BindDeleteItem(object sender, EventArgs e)
    {
        ImageButton imgbtn1 = (ImageButton)sender;
        imgbtn1.Attributes["UserID"] = EvalText(imgbtn1, "UserID");
    }

    private void BindFirstNameItem(object sender, EventArgs e)
    {
        LinkButton lnkfirstname = (LinkButton)sender;
        lnkfirstname.Text = EvalText(lnkfirstname, "FirstName");
        lnkfirstname.Attributes["UserID"] = EvalText(lnkfirstname, "UserID");
    }

    private void BindLastNameItem(object sender, EventArgs e)
    {
        LinkButton lnklastname = (LinkButton)sender;
        lnklastname.Text = EvalText(lnklastname, "LastName");
        lnklastname.Attributes["UserID"] = EvalText(lnklastname, "UserID");
    }

    private void BindActiveItem(object sender, EventArgs e)
    {
        CheckBox ckAct = (CheckBox)sender;
        ckAct.Checked = (bool)EvalField(ckAct, "IsActive");
    }

    private static object EvalField(Control control, string field)
    {
        return DataBinder.Eval(((IDataItemContainer)control.BindingContainer).DataItem, field);
    }

    private static string EvalText(Control control, string field)
    {
        return Convert.ToString(EvalField(control, field), CultureInfo.CurrentCulture);
    }
}
