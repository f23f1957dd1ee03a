using System;
using System.Web.Security;

namespace WebApplication.Admin
{
	/// <summary>
	/// Signs the user out and returns to the home page.
	/// </summary>
	public class Logoff : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
			FormsAuthentication.SignOut();
			Response.Redirect(Global.GetApplicationPath(Request) + "/WebApplication/DefaultPage.aspx");
		}
	}
}
