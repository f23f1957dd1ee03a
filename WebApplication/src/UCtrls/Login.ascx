<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="../WebApplication/login.ascx.cs" Inherits="WebApplication.Login" %>
<table>
    <tr><td>Email:</td></tr>
    <tr><td><asp:TextBox ID="email" runat="server" /></td></tr>
    <tr><td>Password:</td></tr>
    <tr><td><asp:TextBox ID="password" runat="server" TextMode="Password" /></td></tr>
    <tr><td><asp:CheckBox ID="RememberCheckbox" runat="server" Text="Remember me" /></td></tr>
    <tr>
        <td>
            <asp:ImageButton ID="ibtn_Login" runat="server" ImageUrl="~/images/signin.gif" AlternateText="Sign in" Width="60" Height="20" OnClick="ibtn_Login_Click" />
            <asp:ImageButton ID="ibtn_Register" runat="server" ImageUrl="~/images/register.gif" AlternateText="Register" Width="60" Height="20" />
        </td>
    </tr>
    <tr><td><asp:Label ID="Message" runat="server" ForeColor="Red" /></td></tr>
</table>
