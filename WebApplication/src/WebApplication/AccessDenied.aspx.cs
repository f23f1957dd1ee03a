/*
 * Code-behind for a page that only renders its markup; the load handler is empty, so no
 * server-side logic runs for it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


namespace WebApplication
{
	/// <summary>
	/// Summary description for AccessDenied.
	/// </summary>
	public class AccessDenied : System.Web.UI.Page
	{
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
		
		}
		
	}
}
