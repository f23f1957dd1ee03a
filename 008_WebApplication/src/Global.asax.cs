using System;
using System.Security.Principal;
using System.Web;
using BRIRIVEX;

namespace WebApplication
{
	/// <summary>
	/// The application behind Global.asax: it puts the requested tab's BRIRIVEXSettings into
	/// Context.Items on each request, and sends a visitor who may not see that tab to AccessDenied.aspx.
	/// </summary>
	public class Global : HttpApplication
	{
		/// <summary>
		/// The application's path without a trailing "/", so that "/Admin/Logoff.aspx" can follow it.
		/// </summary>
		public static string GetApplicationPath(HttpRequest request)
		{
			return request.ApplicationPath.TrimEnd('/');
		}

		protected void Application_BeginRequest(object sender, EventArgs e)
		{
			int tabIdx = 0;
			if (Request.QueryString["tabidx"] != null)
			{
				tabIdx = int.Parse(Request.QueryString["tabidx"]);
			}
			Context.Items["BRIRIVEXSettings"] = new BRIRIVEXSettings(tabIdx);
		}

		protected void Application_AuthenticateRequest(object sender, EventArgs e)
		{
			BRIRIVEXSettings settings = (BRIRIVEXSettings)Context.Items["BRIRIVEXSettings"];
			if (!BRIRIVEXSecurity.IsInRoles(settings.ActiveTab.AuthorizedRoles))
			{
				Response.Redirect(GetApplicationPath(Request) + "/WebApplication/AccessDenied.aspx");
			}
		}
	}
}
