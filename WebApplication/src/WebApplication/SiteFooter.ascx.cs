using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRIRIVEX;

namespace WebApplication
{
    /// <summary>
    /// Summary description for SiteFooter.
    /// </summary>
    public partial class SiteFooter : System.Web.UI.UserControl
	{
	
		#region Page Events
		/// <summary>
		/// The footer's label and image are filled from markup only.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		
		}	
		#endregion 
		
		
	}
}
