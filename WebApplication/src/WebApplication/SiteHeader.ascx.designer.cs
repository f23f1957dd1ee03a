namespace WebApplication
{
    public partial class SiteHeader
    {
        protected global::System.Web.UI.WebControls.Label lab_SiteName;
        protected global::System.Web.UI.WebControls.DataList tabs;
    }
}
