/*
 * Builds the desktop page from the per-request settings object stored in HttpContext.Items. Each
 * module of the active tab is loaded as a control and placed in the left, content or right table
 * cell named by its settings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using BRIRIVEX;

namespace WebApplication
{
    /// <summary>
    /// Summary description for DefaultPage.
    /// </summary>
    public partial class DefaultPage : System.Web.UI.Page
	{
		/// <summary>
		/// Runs in Init so the loaded controls are in the tree before view state and postback
		/// events are processed.
		/// </summary>
		protected void Page_Init(object sender, System.EventArgs e)
		{
			BRIRIVEXSettings _Settings = (BRIRIVEXSettings)System.Web.HttpContext.Current .Items ["BRIRIVEXSettings"];
			// Anonymous users on the first tab (index 0) get the login control in the left pane
			// ahead of any modules.
			if (!Request.IsAuthenticated && _Settings .ActiveTab .TabIdx ==0)
			{
				LeftPane.Controls.Add(this.Page.LoadControl("~/UCtrls/Login.ascx"));
				LeftPane.Visible = true;
			}
			if (_Settings.ActiveTab.Modules.Count > 0) 
			{
				foreach (ModuleSettings module in  _Settings .ActiveTab .Modules )
				{
					HtmlTableCell pane =  LeftPane;

					// An unknown or empty pane name falls back to the left pane.
					switch (module.PaneName)
					{
						case "LeftPane"   : pane = LeftPane; 
							break;
						
						case "ContentPane": pane = ContentPane; 
							break;
						
						case "RightPane"  : pane = RightPane; 
							break;
						
						default:       		pane = LeftPane; 
							break;

					}

					// A cache time of zero loads the module's own control directly. Any other
					// value adds a CachedBRIRIVEXModuleControl instead, given the same site id and
					// module settings.
					if (module .CacheTime ==0) 
					{
						BRIRIVEXModuleControl moduleControl = (BRIRIVEXModuleControl)this.Page.LoadControl(module.DesktopSrc);
						moduleControl.SiteId = _Settings.SiteId;
						moduleControl.ModuleConfiguration = module;
						pane.Controls.Add(moduleControl);
					}
					else 
					{
						CachedBRIRIVEXModuleControl moduleControl = new CachedBRIRIVEXModuleControl();
						moduleControl.SiteId = _Settings.SiteId;
						moduleControl.ModuleConfiguration = module;
						pane.Controls.Add(moduleControl);
					}
					// Each module is followed by a line break, and the pane that received it is
					// made visible.
					pane.Controls.Add(new LiteralControl("<br>"));
					pane.Visible = true;
				}
			}

		}
	}
}
