<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_settle_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>结算查询</title></head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <table id="tabDsp" runat="server" visible="false">
            <tr><td><asp:TextBox ID="txtMonth" runat="server" Visible="false" /><asp:TextBox ID="txtDeliverDate" runat="server" Visible="false" />
                <asp:TextBox ID="txtSubBranch" runat="server" Visible="false" /><%= txtDeliverDate.Text %> <%= txtMonth.Text %></td></tr>
        </table>
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false" Caption="邮件">
            <Columns>
                <asp:BoundColumn DataField="tEmsNo" HeaderText="邮件号" />
                <asp:BoundColumn DataField="tFromName" HeaderText="寄件人" />
                <asp:BoundColumn DataField="tReciName" HeaderText="收件人" />
                <asp:BoundColumn DataField="mPostage" HeaderText="邮费" />
                <asp:BoundColumn DataField="tDeliverDate" HeaderText="取件时间" />
                <asp:BoundColumn DataField="tDeliverMan" HeaderText="取件人" />
            </Columns>
        </asp:DataGrid>
        <asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="false" Caption="售箱">
            <Columns>
                <asp:BoundColumn DataField="tBoxName" HeaderText="箱子" />
                <asp:BoundColumn DataField="mMoney" HeaderText="金额" />
                <asp:BoundColumn DataField="tSaleDate" HeaderText="售出时间" />
            </Columns>
        </asp:DataGrid>
        <asp:DataGrid ID="DataGrid1" runat="server" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
