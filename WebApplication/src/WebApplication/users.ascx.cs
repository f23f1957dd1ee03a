/*
 * User list module: a GridView is filled from the user facade on first load and again in its
 * PreRender handler. Selecting or editing a row shows the certificate details view and puts that
 * row in edit mode. Changing pages moves the grid's page index.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRIRIVEX;
using BRIRIVEX.BLL.Facades;
namespace WebApplication
{
	/// <summary>
	/// Summary description for Users.
	/// </summary>
	public partial  class Users : BRIRIVEXModuleControl
	{
		private int tabIdx=0;
		private int tabId=0;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Request.Params["tabid"] !=null)
			{ 
				 tabId=int.Parse(Request.Params["tabid"]);
			}
			
			if(Request.Params["tabidx"] !=null)
			{ 
				tabIdx=int.Parse(Request.Params["tabidx"]);
			}
			
			if(!Page.IsPostBack)
			{
				BindData();
			}
		}

		protected void BindData()
		{
			IUserFacade _UserFacade=new UserFacade();
				gv_Users.DataSource =_UserFacade.GetList();
				gv_Users.DataBind ();
				
		}


		protected void gv_Users_PageIndexChanging(object sender, GridViewPageEventArgs e)
		{
			BindData();
			// The page index is set after binding; the PreRender rebind then renders the new page.
			gv_Users.PageIndex=e.NewPageIndex;
		}

		/// <summary>
		/// A select or edit command's argument is used directly as the grid's edit row index; the
		/// pager's and other commands leave the edit row alone.
		/// </summary>
		protected void gv_Users_RowCommand(object sender, GridViewCommandEventArgs e)
		{
			if(e.CommandName!="Select" && e.CommandName!="Edit")
			{
				return;
			}
			dv_UserCertificate.Visible=true;
			// Convert.ToInt32 throws a FormatException on a non-numeric argument and returns 0 for
			// a null one.
			int editId= System.Convert.ToInt32(e.CommandArgument);
			gv_Users.EditIndex=editId;
			 	
						
		}

		protected void gv_Users_RowDeleting(object sender, GridViewDeleteEventArgs e)
		{		

		}

		protected void gv_Users_RowEditing(object sender, GridViewEditEventArgs e)
		{		

		}

		protected void gv_Users_RowUpdating(object sender, GridViewUpdateEventArgs  e)
		{		
		}
		
		protected void gv_Users_SelectedIndexChanging(object sender, GridViewSelectEventArgs e)
		{
			// Select commands also raise this event, so a selection sets this message.
			lt_msg.Text="Selected";
		}

		protected void gv_Users_PreRender(object sender, System.EventArgs e)
		{
			// Binding here runs after the row and paging events, so any EditIndex or PageIndex
			// they set applies to the rendered rows.
			BindData();
		}

		protected void gv_Users_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			
		}

	
	}
}
