<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_index_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>邮件收寄</title>
    <script>function go(param) { location.href = 'ems_index_h5.aspx?id=<%= sFromUserId %>&param=' + param; }</script>
</head>
<body>
    <form id="main" runat="server">
        <div id="topbar"><div id="title"><asp:Label ID="lblTitle" runat="server" Text="邮件收寄" /></div><asp:Literal ID="ltlHome1" runat="server" /></div>
        <asp:TreeView ID="ListTreeView" runat="server" Visible="false">
            <Nodes>
                <asp:TreeNode Text="邮件查询" Value="1" SelectAction="Expand" NavigateUrl="javascript:go('1')">
                    <asp:TreeNode Text="邮件查询" Value="M11" NavigateUrl="ems_mail_query_h5.aspx" />
                </asp:TreeNode>
                <asp:TreeNode Text="取件" Value="2" SelectAction="Expand" NavigateUrl="javascript:go('2')">
                    <asp:TreeNode Text="各寄件点待取件" Value="M21" NavigateUrl="ems_deliver_sum_h5.aspx" />
                    <asp:TreeNode Text="本寄件点待取件" Value="M22" NavigateUrl="ems_deliver_h5.aspx" />
                </asp:TreeNode>
                <asp:TreeNode Text="结算" Value="3" SelectAction="Expand" NavigateUrl="javascript:go('3')">
                    <asp:TreeNode Text="结算汇总" Value="M31" NavigateUrl="ems_settle_sum_h5.aspx" />
                </asp:TreeNode>
            </Nodes>
        </asp:TreeView>
        <p><%= sFromName %>（<%= sSubBranch %>）</p>
        <ul><%= menus %></ul>
        <table id="Table1" runat="server">
            <tr><td><asp:Label ID="lblSubBranch" runat="server" /> <asp:Label ID="lblTipCode" runat="server" /></td></tr>
            <tr><td><asp:Image ID="Image1" runat="server" AlternateText="寄件点二维码" /></td></tr>
        </table>
        <table id="tabAdv" runat="server" visible="false"><tr><td><asp:Image ID="imgAdv" runat="server" AlternateText="" /></td></tr></table>
        <table id="tabMsg" runat="server" visible="false"><tr><td><asp:Image ID="imgMsg" runat="server" AlternateText="" /></td></tr></table>
        <asp:Literal ID="ltlHome2" runat="server" />
        <asp:Label ID="lblSubBranchCode" runat="server" Visible="false" />
    </form>
</body>
</html>
