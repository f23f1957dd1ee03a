namespace WebApplication
{
    public partial class Users
    {
        protected global::System.Web.UI.WebControls.ObjectDataSource ods_Departments;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods_Positions;
        protected global::System.Web.UI.WebControls.GridView gv_Users;
        protected global::System.Web.UI.WebControls.DetailsView dv_UserCertificate;
        protected global::System.Web.UI.WebControls.Literal lt_msg;
    }
}
