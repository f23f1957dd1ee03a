/*
 * Login module: the image button's click checks the typed email and password with forms
 * authentication. On success it signs the user in and redirects to the default page; otherwise it
 * shows a failure message.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace WebApplication
{
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;
	using System.Data.SqlClient;
	using BRIRIVEX;
	/// <summary>
	/// Summary description for login.
	/// </summary>
	public partial class Login : BRIRIVEXModuleControl
	{
		protected void ibtn_Login_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// The site's users and passwords are the forms-authentication credentials in web.config.
			if (FormsAuthentication.Authenticate(email.Text, password.Text))
			{
				// The checkbox decides whether the auth cookie persists beyond the browser
				// session.
				FormsAuthentication.SetAuthCookie(email.Text, RememberCheckbox.Checked);
				// The redirect starts a new request, which is then processed as authenticated.
				Response.Redirect(Global.GetApplicationPath(Request) + "/WebApplication/DefaultPage.aspx");
			}
			else
			{
				Message.Text = "Login failed: the email or the password is wrong.";
			}
		}
	}	
}
