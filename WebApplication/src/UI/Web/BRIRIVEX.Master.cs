/*
 * Code-behind for the master page that frames each page with the site header, a content
 * placeholder and the footer; its load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace UI.Web
{
    public partial class BRIRIVEX : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {

        }
    }
}
