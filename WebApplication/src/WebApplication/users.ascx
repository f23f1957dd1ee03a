<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="users.ascx.cs" Inherits="WebApplication.Users" %>
<%@ Register TagPrefix="cc" Namespace="BRIRIVEX.CustomWebCtrls" Assembly="BRIRIVEX.CustomWebCtrls" %>
<asp:ObjectDataSource ID="ods_Departments" runat="server" TypeName="VELTAVIO.BLL.Facades.ProfileFacade" SelectMethod="GetDepartmentList" />
<asp:ObjectDataSource ID="ods_Positions" runat="server" TypeName="VELTAVIO.BLL.Facades.ProfileFacade" SelectMethod="GetPositionList" />
<asp:GridView ID="gv_Users" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" DataKeyNames="UserID"
    OnPageIndexChanging="gv_Users_PageIndexChanging" OnRowCommand="gv_Users_RowCommand" OnRowDeleting="gv_Users_RowDeleting"
    OnRowEditing="gv_Users_RowEditing" OnRowUpdating="gv_Users_RowUpdating" OnSelectedIndexChanging="gv_Users_SelectedIndexChanging"
    OnPreRender="gv_Users_PreRender" OnRowDataBound="gv_Users_RowDataBound">
    <Columns>
        <asp:BoundField DataField="Fullname" HeaderText="Name" />
        <cc:CDropDownField DataField="DepartmentID" HeaderText="Department" DataSourceID="ods_Departments" DataTextField="D_Caption" DataValueField="DepartmentID" />
        <cc:CDropDownField DataField="PositionID" HeaderText="Position" DataSourceID="ods_Positions" DataTextField="P_Caption" DataValueField="PositionID" />
        <asp:CheckBoxField DataField="IsInternet" HeaderText="Internet" />
        <asp:CommandField ShowSelectButton="true" />
    </Columns>
</asp:GridView>
<asp:DetailsView ID="dv_UserCertificate" runat="server" Visible="false" />
<asp:Literal ID="lt_msg" runat="server" />
