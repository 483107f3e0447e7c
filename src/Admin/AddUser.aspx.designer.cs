using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Admin_AddUser
{
    protected TextBox txtFirstName;
    protected TextBox txtLastName;
    protected CheckBox ckActive;

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        Title = "";
        MasterPageFile = "~/Admin/InnerAdminMaster.master";
        AddContentTemplate("ContentPlaceHolder1", new CompiledTemplateBuilder(BuildPageContent));
    }

    private void BuildPageContent(Control container)
    {
        container.Controls.Add(new LiteralControl("\r\n    <div align=\"center\">\r\n        First Name "));

        txtFirstName = new TextBox();
        txtFirstName.ID = "txtFirstName";
        container.Controls.Add(txtFirstName);

        container.Controls.Add(new LiteralControl("\r\n        <br />\r\n        Last Name "));

        txtLastName = new TextBox();
        txtLastName.ID = "txtLastName";
        container.Controls.Add(txtLastName);

        container.Controls.Add(new LiteralControl("\r\n        <br />\r\n        "));

        ckActive = new CheckBox();
        ckActive.ID = "ckActive";
        ckActive.Text = "Act";
        ckActive.Checked = true;
        container.Controls.Add(ckActive);

        container.Controls.Add(new LiteralControl("\r\n    </div>\r\n"));
    }
}
