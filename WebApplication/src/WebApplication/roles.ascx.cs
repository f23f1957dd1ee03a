/*
 * Role administration module: a DataList shows roles from the role facade. Its command events add,
 * edit, update and delete roles through that facade, and each one rebinds the list and writes a
 * status message. The list is bound on first load and again in its PreRender handler, so every
 * response renders the list as it stands after any change. Most of the other list events only
 * write trace messages.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using BRIRIVEX;
using BRIRIVEX.BLL.BusinessObjects;
using BRIRIVEX.BLL.Facades;

namespace WebApplication
{
	/// <summary>
	/// Summary description for Roles.
	/// </summary>
	public partial class Roles : BRIRIVEXModuleControl	
	{
		private int tabIdx=0;
		private int tabId=0;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Request.Params searches the query string, form, cookies and server variables.
			// int.Parse throws if the value is not an integer.
			if(Request.Params["tabid"] !=null)
			{ 
				 tabId=int.Parse(Request.Params["tabid"]);
			}
			
			if(Request.Params["tabidx"] !=null)
			{ 
				tabIdx=int.Parse(Request.Params["tabidx"]);
			}
			
			// Binding only on the first load keeps a postback from replacing the items before
			// their command events fire.
			if(!Page.IsPostBack)
			{
				BindData();
			}
		}
		
		#region  dl_RoleList 
		
		protected void dl_RoleList_Init(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_Init");
			
		}

		protected void dl_RoleList_Load(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_Load");
		}

		
		protected void dl_RoleList_DataBinding(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_DataBinding");
			
		}

		protected void dl_RoleList_ItemCreated(object sender, DataListItemEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_ItemCreated");
		}

		protected void dl_RoleList_ItemDataBound(object sender, DataListItemEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_ItemDataBound");
		}

		/// <summary>
		/// This rebind runs after the command handlers, so the rendered list reflects any add,
		/// update or delete and the current EditItemIndex.
		/// </summary>
		protected void dl_RoleList_PreRender(object sender, System.EventArgs e)
		{
			BindData();
			this.Trace .Warn ("dl_RoleList_PreRender");
		}
		
		/// <summary>
		/// ItemCommand is raised for every command in the list, but only "Add" does any work in
		/// this handler.
		/// </summary>
		protected void dl_RoleList_ItemCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{

			IRoleFacade  _RoleFacade  =new RoleFacade();
			switch (e.CommandName)
			{
				// The new title is read from the add text box of the item that raised the command.
				// The box is cleared after saving so the text does not reappear.
				case ("Add") :  
					BRIRIVEX_Roles role=new BRIRIVEX_Roles( );
					string title=((TextBox)e.Item .FindControl ("txt_RoleTitleByAdd")).Text;
					role.Title =title;
					_RoleFacade.Add(role);
					dl_RoleList.EditItemIndex=-1;
					((TextBox)e.Item .FindControl ("txt_RoleTitleByAdd")).Text ="";
					BindData();
					break;
				
				case ("edit") : 				
					
					break;
				case ("update") : 				
					break;
				case ("Delete") : 				
					break;
				case ("Cancel") : 				
					break;
			}
			this.Trace .Warn ("dl_RoleList_ItemCommand");
		}

		/// <summary>
		/// Setting EditItemIndex to the clicked item's index makes that item render with its edit
		/// template on the rebind.
		/// </summary>
		protected void dl_RoleList_EditCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_EditCommand");
			dl_RoleList.EditItemIndex=e.Item .ItemIndex ;
			BindData();
			lab_msg.Text="Editing";
		}

		protected void dl_RoleList_CancelCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_CancelCommand");
			// Minus one leaves no item in edit mode.
			dl_RoleList.EditItemIndex=-1;
			BindData();
			 lab_msg.Text="Canceled";
		}

		protected void dl_RoleList_DeleteCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_DeleteCommand");
			// DataKeys follows the order of the bound items, so the clicked item's index selects
			// its role id. The cast requires the key to be an int.
			int roleId=(int)dl_RoleList.DataKeys[e.Item .ItemIndex ];
			IRoleFacade _RoleFacade =new RoleFacade();
			_RoleFacade .Delete (roleId);
			dl_RoleList.EditItemIndex=-1;
			BindData();
			 lab_msg.Text="Deleted";
		}

		protected void dl_RoleList_Unload(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_Unload");
		}

		protected void dl_RoleList_Disposed(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_Disposed");
		}

		protected void dl_RoleList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_SelectedIndexChanged");
		}

		protected void dl_RoleList_UpdateCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			this.Trace .Warn ("dl_RoleList_UpdateCommand");
			IRoleFacade  _RoleFacade  =new RoleFacade();
			BRIRIVEX_Roles role=new BRIRIVEX_Roles( );
			int roleId=(int)dl_RoleList.DataKeys[e.Item .ItemIndex ];
			// The new title comes from the edit template's text box. The role object passed to
			// Update carries only the id and the title.
			string title=((TextBox)e.Item .FindControl ("txt_Title")).Text;
			role.RoleID=roleId;
			role.Title =title;
			_RoleFacade .Update (role);
			dl_RoleList.EditItemIndex=-1;
			BindData();
			lab_msg.Text="Updated";
		}
		
		#endregion 
		
		/// <summary>
		/// Creates a new facade on each call and binds the list to whatever GetList returns.
		/// </summary>
		protected  internal  void BindData()
		{
			IRoleFacade _RoleFacade =new RoleFacade();
				dl_RoleList.DataSource =_RoleFacade .GetList();
				dl_RoleList.DataBind ();
				
		}	
		
	}
}
