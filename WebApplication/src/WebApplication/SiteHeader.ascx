<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SiteHeader.ascx.cs" Inherits="WebApplication.SiteHeader" %>
<table width="100%">
    <tr>
        <td><h1><asp:Label ID="lab_SiteName" runat="server" /></h1></td>
        <td align="right"><%= LogOffLink %></td>
    </tr>
    <tr>
        <td colspan="2">
            <asp:DataList ID="tabs" runat="server" RepeatDirection="Horizontal">
                <ItemTemplate>
                    <a class="TabLink" href='DefaultPage.aspx?tabidx=<%# Eval("TabIdx") %>&amp;tabid=<%# Eval("TabId") %>'><%# Eval("TabName") %></a>
                </ItemTemplate>
                <SelectedItemTemplate>
                    <b class="SelectedTab"><a class="TabLink" href='DefaultPage.aspx?tabidx=<%# Eval("TabIdx") %>&amp;tabid=<%# Eval("TabId") %>'><%# Eval("TabName") %></a></b>
                </SelectedItemTemplate>
            </asp:DataList>
        </td>
    </tr>
</table>
<hr />
