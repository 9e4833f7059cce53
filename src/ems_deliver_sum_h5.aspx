<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_deliver_sum_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>各寄件点待取件</title></head>
<body>
    <form id="Form2" runat="server">
        <h3>各寄件点待取件</h3>
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:HyperLinkColumn DataTextField="tSubBranch" NavigateUrl="ems_deliver_h5.aspx" HeaderText="寄件点" />
                <asp:BoundColumn DataField="iCount" HeaderText="待取件数" />
            </Columns>
        </asp:DataGrid>
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
