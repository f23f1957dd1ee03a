namespace UI.Web
{
    public partial class BRIRIVEX
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::WebApplication.SiteHeader SiteHeader1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder cph_BRIRIVEX;
        protected global::WebApplication.SiteFooter SiteFooter1;
    }
}
