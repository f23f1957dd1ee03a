<%@ Page Language="C#" MasterPageFile="~/UI/Web/BRIRIVEX.Master" AutoEventWireup="true" CodeBehind="DefaultPage.aspx.cs" Inherits="WebApplication.DefaultPage" %>
<asp:Content ContentPlaceHolderID="cph_BRIRIVEX" runat="server">
    <table width="100%" cellspacing="8">
        <tr valign="top">
            <td id="LeftPane" runat="server" visible="false" width="220"></td>
            <td id="ContentPane" runat="server" visible="false"></td>
            <td id="RightPane" runat="server" visible="false" width="300"></td>
        </tr>
    </table>
</asp:Content>
