using System;
using System.Collections;
using System.Web;
using System.Web.Caching;
using System.Xml;

namespace BRIRIVEX
{
	/// <summary>
	/// The site and its tabs as App_Data/BRIRIVEX.xml describes them, with the tab this request asked
	/// for. Global puts one into HttpContext.Items["BRIRIVEXSettings"] on each request.
	/// </summary>
	public class BRIRIVEXSettings
	{
		public int SiteId { get; private set; }
		public string SiteName { get; private set; }
		/// <summary>
		/// Every configured tab, TabStripDetails each, in the file's order; hidden ones too.
		/// </summary>
		public ArrayList DesktopTabs { get; private set; }
		public TabStripDetails ActiveTab { get; private set; }

		/// <summary>
		/// A tab index past the last tab gives the first tab.
		/// </summary>
		public BRIRIVEXSettings(int tabIndex)
		{
			XmlElement site = LoadSite();
			SiteId = int.Parse(site.GetAttribute("SiteId"));
			SiteName = site.GetAttribute("SiteName");
			DesktopTabs = new ArrayList();
			foreach (XmlElement tabNode in site.SelectNodes("Tab"))
			{
				TabStripDetails tab = new TabStripDetails();
				tab.TabIdx = DesktopTabs.Count;
				tab.TabId = int.Parse(tabNode.GetAttribute("TabId"));
				tab.TabName = tabNode.GetAttribute("TabName");
				tab.AuthorizedRoles = tabNode.GetAttribute("AuthorizedRoles");
				foreach (XmlElement moduleNode in tabNode.SelectNodes("Module"))
				{
					ModuleSettings module = new ModuleSettings();
					module.ModuleId = int.Parse(moduleNode.GetAttribute("ModuleId"));
					module.PaneName = moduleNode.GetAttribute("PaneName");
					module.CacheTime = int.Parse(moduleNode.GetAttribute("CacheTime"));
					module.DesktopSrc = moduleNode.GetAttribute("DesktopSrc");
					tab.Modules.Add(module);
				}
				DesktopTabs.Add(tab);
			}
			ActiveTab = (TabStripDetails)DesktopTabs[tabIndex < DesktopTabs.Count ? tabIndex : 0];
		}

		/// <summary>
		/// The file is read once and kept in the cache until it changes.
		/// </summary>
		private static XmlElement LoadSite()
		{
			string path = HttpContext.Current.Server.MapPath("~/App_Data/BRIRIVEX.xml");
			XmlDocument document = (XmlDocument)HttpRuntime.Cache[path];
			if (document == null)
			{
				document = new XmlDocument();
				document.Load(path);
				HttpRuntime.Cache.Insert(path, document, new CacheDependency(path));
			}
			return document.DocumentElement;
		}
	}

	/// <summary>
	/// A tab: what the tab strip shows and links to, the roles that may see it ("All Users" for
	/// every visitor, ";" between roles) and its modules.
	/// </summary>
	public class TabStripDetails
	{
		public int TabIdx { get; set; }
		public int TabId { get; set; }
		public string TabName { get; set; }
		public string AuthorizedRoles { get; set; }
		public ArrayList Modules { get; private set; }

		public TabStripDetails()
		{
			Modules = new ArrayList();
		}
	}

	/// <summary>
	/// A module on a tab: the pane it goes in, how many seconds its output is cached (0: not
	/// cached) and the user control that it is.
	/// </summary>
	public class ModuleSettings
	{
		public int ModuleId { get; set; }
		public string PaneName { get; set; }
		public int CacheTime { get; set; }
		public string DesktopSrc { get; set; }
	}
}
