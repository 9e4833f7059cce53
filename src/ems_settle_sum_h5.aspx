<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_settle_sum_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>结算汇总</title></head>
<body>
    <form id="Form2" runat="server">
        <h3><%= Session["SubBranch"] %>结算汇总</h3>
        <asp:TextBox ID="txtMonth" runat="server" Visible="false" />
        <asp:Button ID="btnUnSettle" runat="server" Text="未结算" OnClick="btnUnSettle_Click" />
        <asp:Button ID="btnSettled" runat="server" Text="已结算" OnClick="btnSettled_Click" />
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="取件日期"><ItemTemplate><a href='ems_settle_h5.aspx?deliverdate=<%# Server.UrlEncode(Eval("tDeliverDate", "{0}")) %>&amp;month=<%# sMonth %>'><%# Eval("tDeliverDate") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:TemplateColumn HeaderText="邮件数"><ItemTemplate><a href='ems_settle_h5.aspx?deliverdate=<%# Server.UrlEncode(Eval("tDeliverDate", "{0}")) %>&amp;month=<%# sMonth %>&amp;type=1'><%# Eval("iMailCount") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="mMailMoney" HeaderText="邮费" />
                <asp:TemplateColumn HeaderText="售箱数"><ItemTemplate><a href='ems_settle_h5.aspx?deliverdate=<%# Server.UrlEncode(Eval("tDeliverDate", "{0}")) %>&amp;month=<%# sMonth %>&amp;type=2'><%# Eval("iBoxCount") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="mBoxMoney" HeaderText="售箱金额" />
            </Columns>
        </asp:DataGrid>
        <asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
            <Columns>
                <asp:TemplateColumn HeaderText="结算月份"><ItemTemplate><a href='ems_settle_sum_h5.aspx?month=<%# Server.UrlEncode(Eval("tMonth", "{0}")) %>'><%# Eval("tMonth") %></a></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="iMailCount" HeaderText="邮件数" />
                <asp:BoundColumn DataField="mMailMoney" HeaderText="邮费" />
            </Columns>
        </asp:DataGrid>
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
