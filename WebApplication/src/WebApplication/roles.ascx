<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="roles.ascx.cs" Inherits="WebApplication.Roles" %>
<%@ Register TagPrefix="cc" Namespace="BRIRIVEX.CustomWebCtrls" Assembly="BRIRIVEX.CustomWebCtrls" %>
<asp:DataList ID="dl_RoleList" runat="server" DataKeyField="RoleID" ShowFooter="true"
    OnInit="dl_RoleList_Init" OnLoad="dl_RoleList_Load" OnDataBinding="dl_RoleList_DataBinding"
    OnItemCreated="dl_RoleList_ItemCreated" OnItemDataBound="dl_RoleList_ItemDataBound" OnPreRender="dl_RoleList_PreRender"
    OnItemCommand="dl_RoleList_ItemCommand" OnEditCommand="dl_RoleList_EditCommand" OnCancelCommand="dl_RoleList_CancelCommand"
    OnDeleteCommand="dl_RoleList_DeleteCommand" OnUpdateCommand="dl_RoleList_UpdateCommand" OnUnload="dl_RoleList_Unload"
    OnDisposed="dl_RoleList_Disposed" OnSelectedIndexChanged="dl_RoleList_SelectedIndexChanged">
    <HeaderTemplate><b>Roles</b></HeaderTemplate>
    <ItemTemplate>
        <span class="RoleTitle"><%# Eval("Title") %></span>
        <asp:LinkButton ID="lbtn_Edit" runat="server" CommandName="Edit" Text="Edit" />
        <cc:CImageConfirmButton ID="ibtn_Delete" runat="server" CommandName="Delete" ImageUrl="~/images/delete.gif"
            AlternateText="Delete" Width="16" Height="16" ConfirmMessage="Delete this role?" />
    </ItemTemplate>
    <EditItemTemplate>
        <asp:TextBox ID="txt_Title" runat="server" Text='<%# Eval("Title") %>' />
        <asp:LinkButton ID="lbtn_Update" runat="server" CommandName="Update" Text="Update" />
        <asp:LinkButton ID="lbtn_Cancel" runat="server" CommandName="Cancel" Text="Cancel" />
    </EditItemTemplate>
    <FooterTemplate>
        <asp:TextBox ID="txt_RoleTitleByAdd" runat="server" />
        <asp:LinkButton ID="lbtn_Add" runat="server" CommandName="Add" Text="Add" />
    </FooterTemplate>
</asp:DataList>
<asp:Label ID="lab_msg" runat="server" />
