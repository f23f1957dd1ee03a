<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SiteFooter.ascx.cs" Inherits="WebApplication.SiteFooter" %>
<hr />
<asp:Label ID="lab_Copyright" runat="server" Text="Copyright &copy; Enterprise applications" />
<asp:Image ID="img_PoweredBy" runat="server" ImageUrl="~/images/poweredby.gif" AlternateText="Powered by Mono" Width="88" Height="31" />
