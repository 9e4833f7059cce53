<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_mail_query_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>邮件查询</title></head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" Text="邮件查询" /></h3>
        <table id="tabDsp" runat="server" visible="false">
            <tr><td><asp:Label ID="lblSubBranch" runat="server" Text="寄件点" /></td>
                <td><asp:TextBox ID="txtSubBranch" runat="server" ReadOnly="true" />
                    <asp:TextBox ID="txtFromUserId" runat="server" Visible="false" /><asp:TextBox ID="txtFromUser" runat="server" Visible="false" /></td></tr>
            <tr><td><asp:Label ID="lblFromName" runat="server" Text="寄件人" /></td><td><asp:TextBox ID="txtFromName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblReciName" runat="server" Text="收件人" /></td><td><asp:TextBox ID="txtReciName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblEmsNo" runat="server" Text="邮件号" /></td><td><asp:TextBox ID="txtEmsNo" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="邮件号"><ItemTemplate><a href='ems_post_route_h5.aspx?emsno=<%# Server.UrlEncode(Eval("tEmsNo", "{0}")) %>&amp;fromname=<%# Server.UrlEncode(Eval("tFromName", "{0}")) %>&amp;reciname=<%# Server.UrlEncode(Eval("tReciName", "{0}")) %>&amp;recimobile=<%# Server.UrlEncode(Eval("tReciMobile", "{0}")) %>&amp;reciphone=<%# Server.UrlEncode(Eval("tReciPhone", "{0}")) %>&amp;reciaddr=<%# Server.UrlEncode(Eval("tReciAddr", "{0}")) %>'><%# Eval("tEmsNo") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="tFromName" HeaderText="寄件人" />
                <asp:BoundColumn DataField="tReciName" HeaderText="收件人" />
                <asp:BoundColumn DataField="tReciAddr" HeaderText="收件地址" />
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
