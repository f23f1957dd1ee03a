namespace WebApplication
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.TextBox email;
        protected global::System.Web.UI.WebControls.TextBox password;
        protected global::System.Web.UI.WebControls.CheckBox RememberCheckbox;
        protected global::System.Web.UI.WebControls.ImageButton ibtn_Login;
        protected global::System.Web.UI.WebControls.ImageButton ibtn_Register;
        protected global::System.Web.UI.WebControls.Label Message;
    }
}
