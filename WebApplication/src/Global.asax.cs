using System;
using System.Security.Principal;
using System.Web;
using BRIRIVEX;
using BRIRIVEX.BLL.Facades;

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

		/// <summary>
		/// A signed-in user holds the roles that BRIRIVEX's RoleFacade gives the user's email.
		/// </summary>
		protected void Application_AuthenticateRequest(object sender, EventArgs e)
		{
			if (Request.IsAuthenticated)
			{
				Context.User = new GenericPrincipal(Context.User.Identity, new RoleFacade().GetByUser(Context.User.Identity.Name));
			}
			BRIRIVEXSettings settings = (BRIRIVEXSettings)Context.Items["BRIRIVEXSettings"];
			if (!BRIRIVEXSecurity.IsInRoles(settings.ActiveTab.AuthorizedRoles))
			{
				Response.Redirect(GetApplicationPath(Request) + "/WebApplication/AccessDenied.aspx");
			}
		}
	}
}
