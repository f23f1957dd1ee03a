namespace WebApplication
{
    public partial class SiteFooter
    {
        protected global::System.Web.UI.WebControls.Label lab_Copyright;
        protected global::System.Web.UI.WebControls.Image img_PoweredBy;
    }
}
