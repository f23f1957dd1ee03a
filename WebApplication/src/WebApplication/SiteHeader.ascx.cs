using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRIRIVEX;

namespace WebApplication
{
    /// <summary>
    /// Summary description for SiteHeader.
    /// </summary>
    public partial class SiteHeader : System.Web.UI.UserControl
	{
		/// <summary>
		/// Set from the active tab on each load when tabs are shown.
		/// </summary>
		public	int tabIdx;
		public    bool ShowTabs=true;
		protected string LogOffLink="";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			BRIRIVEXSettings _Settings =(BRIRIVEXSettings)System.Web.HttpContext.Current .Items  ["BRIRIVEXSettings"];
			
			lab_SiteName.Text = _Settings.SiteName;
				
			// The logoff link is built only for users signed in through forms authentication.
			if (Request .IsAuthenticated && this.Context .User .Identity .AuthenticationType =="Forms")
			{
				LogOffLink = "<span class=\"Accent\">|</span>\n<a href=" + 
					Global.GetApplicationPath(Request) + "/Admin/Logoff.aspx class=SiteLink> Logoff</a>";
			}


			if (ShowTabs)	
			{
				this.tabIdx = _Settings .ActiveTab.TabIdx;

				
				ArrayList al =new ArrayList();
				for (int i =0; i < _Settings .DesktopTabs  .Count;i++)
				{
					TabStripDetails tab= (TabStripDetails)_Settings.DesktopTabs[i];
					// Only tabs whose authorized roles include the current user are bound to the
					// strip.
					if (BRIRIVEXSecurity.IsInRoles (tab .AuthorizedRoles)==true)
					{
                        al.Add(tab);
					}				
					// The selected index is the active tab's place among the tabs bound to the
					// strip (Global sends a user who cannot see the active tab to AccessDenied).
					if (i == tabIdx) 
					{
						tabs.SelectedIndex = al.Count - 1;
					}
				}
				tabs.DataSource = al;
				tabs.DataBind();

			}

		}
	}
}
