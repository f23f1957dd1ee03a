namespace WebApplication
{
    public partial class Roles
    {
        protected global::System.Web.UI.WebControls.DataList dl_RoleList;
        protected global::System.Web.UI.WebControls.Label lab_msg;
    }
}
