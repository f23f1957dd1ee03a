namespace WebApplication
{
    public partial class DefaultPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableCell LeftPane;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell ContentPane;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell RightPane;
    }
}
