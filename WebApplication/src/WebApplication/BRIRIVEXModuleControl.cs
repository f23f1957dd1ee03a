using System;
using System.IO;
using System.Web.Caching;
using System.Web.UI;

namespace BRIRIVEX
{
	/// <summary>
	/// The base of every module: DefaultPage hands it the site and the module's settings.
	/// </summary>
	public class BRIRIVEXModuleControl : UserControl
	{
		public int SiteId { get; set; }
		public ModuleSettings ModuleConfiguration { get; set; }
	}

	/// <summary>
	/// Stands for a module whose CacheTime is not 0: it loads the module's DesktopSrc control only
	/// when the cache holds no output for the module, and serves the output it rendered from the
	/// cache for CacheTime seconds.
	/// </summary>
	public class CachedBRIRIVEXModuleControl : Control
	{
		public int SiteId { get; set; }
		public ModuleSettings ModuleConfiguration { get; set; }

		private string cachedOutput;

		private string CacheKey
		{
			get { return "BRIRIVEX_Module_" + ModuleConfiguration.ModuleId; }
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			cachedOutput = (string)Context.Cache[CacheKey];
			if (cachedOutput == null)
			{
				BRIRIVEXModuleControl module = (BRIRIVEXModuleControl)Page.LoadControl(ModuleConfiguration.DesktopSrc);
				module.SiteId = SiteId;
				module.ModuleConfiguration = ModuleConfiguration;
				Controls.Add(module);
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (cachedOutput == null)
			{
				StringWriter output = new StringWriter();
				base.Render(new HtmlTextWriter(output));
				cachedOutput = output.ToString();
				Context.Cache.Insert(CacheKey, cachedOutput, null, DateTime.Now.AddSeconds(ModuleConfiguration.CacheTime), Cache.NoSlidingExpiration);
			}
			writer.Write(cachedOutput);
		}
	}
}
