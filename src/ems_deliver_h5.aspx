<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_deliver_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>待取件</title></head>
<body>
    <form id="Form2" runat="server">
        <h3><%= Session["SubBranch"] %>待取件</h3>
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="寄件人"><ItemTemplate><a href='ems_deliver_maillist_h5.aspx?fromname=<%# Server.UrlEncode(Eval("tFromName", "{0}")) %>'><%# Eval("tFromName") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="iCount" HeaderText="待取件数" />
            </Columns>
        </asp:DataGrid>
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
