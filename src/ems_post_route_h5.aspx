<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_post_route_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>邮件路由</title></head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" Text="邮件路由" /></h3>
        <table id="tabDsp" runat="server">
            <tr><td><asp:Label ID="lblEmsNo" runat="server" Text="邮件号" /></td><td><asp:TextBox ID="txtEmsNo" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><asp:Label ID="lblFromName" runat="server" Text="寄件人" /></td><td><asp:TextBox ID="txtFromName" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><asp:Label ID="lblReciName" runat="server" Text="收件人" /></td><td><asp:TextBox ID="txtReciName" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><asp:Label ID="lblReciMobile" runat="server" Text="收件人手机" /></td><td><asp:TextBox ID="txtReciMobile" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><asp:Label ID="lblReciPhone" runat="server" Text="收件人电话" /></td><td><asp:TextBox ID="txtReciPhone" runat="server" ReadOnly="true" /></td></tr>
            <tr><td><asp:Label ID="lblReciAddr" runat="server" Text="收件地址" /></td><td><asp:TextBox ID="txtReciAddr" runat="server" ReadOnly="true" /></td></tr>
        </table>
        <asp:DataGrid ID="DataGrid" runat="server" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
