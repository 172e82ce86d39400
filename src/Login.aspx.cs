// A plain stand-in for the program's sign-in service, which can't be had: it takes any user name,
// signs it in with forms authentication and keeps the name and the read-only choice in the session.
using System;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace zentatro
{
	public class Login : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
	{
		protected TextBox txtUserName;
		protected CheckBox chkReadOnly;
		protected Button btnEnter;
		protected Label lblMessage;

		protected override void InitializeCulture()
		{
			Utility.SetThreadCulture();
		}

		protected void btnEnter_Click(object sender, EventArgs e)
		{
			string name = txtUserName.Text.Trim();
			if (name.Length == 0)
			{
				lblMessage.Text = "Informe o nome do usuário.";
				return;
			}
			FormsAuthentication.SetAuthCookie(name, false);
			EnvironmentVariable.LoggedNameUser = name;
			EnvironmentVariable.ReadOnlyUser = chkReadOnly.Checked;
			Response.Redirect("Default.aspx");
		}
	}
}
