<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_deliver_maillist_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>取件</title></head>
<body>
    <form id="Form2" runat="server">
        <h3><asp:Label ID="lblSubBranch" runat="server" /> <asp:Label ID="lblFromName" runat="server" /> 待取件</h3>
        <asp:Label ID="lblFromUser" runat="server" /><asp:Label ID="lblFromUserId" runat="server" Visible="false" />
        <asp:DataGrid ID="DataGrid" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateColumn HeaderText="选择"><ItemTemplate><asp:CheckBox ID="SelectCheckBox" runat="server" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="tEmsNo" HeaderText="邮件号" />
                <asp:BoundColumn DataField="tReciName" HeaderText="收件人" />
                <asp:BoundColumn DataField="tReciMobile" HeaderText="收件人手机" />
                <asp:BoundColumn DataField="tReciAddr" HeaderText="收件地址" />
                <asp:BoundColumn DataField="mPostage" HeaderText="邮费" />
            </Columns>
        </asp:DataGrid>
        <asp:Label ID="lblPassword" runat="server" Text="取件人密码" /> <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
        <div>
            <asp:Button ID="btnOK" runat="server" Text="取件" OnClick="btnOK_Click" />
            <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
        </div>
    </form>
</body>
</html>
