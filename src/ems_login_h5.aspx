<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_login_h5" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>寄件人登录</title></head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" Text="寄件人登录" /></h3>
        <table>
            <tr><td><asp:Label ID="lblFromName" runat="server" Text="寄件人" /></td><td><asp:TextBox ID="txtFromName" runat="server" /></td></tr>
            <tr><td><asp:Label ID="lblMobile" runat="server" Text="手机号" /></td><td><asp:TextBox ID="txtMobile" runat="server" /></td></tr>
        </table>
        <table id="tabPassword" runat="server">
            <tr><td><asp:Label ID="lblPassword" runat="server" Text="密码" /></td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
        </table>
        <table id="tabIdentify" runat="server" visible="false">
            <tr><td><asp:Label ID="lblIdentifyCode" runat="server" Text="验证码" /></td>
                <td><asp:TextBox ID="txtIdentifyCode" runat="server" /><asp:TextBox ID="txtMobileCode" runat="server" Visible="false" />
                    <asp:Button ID="btnSendCode" runat="server" Text="发送验证码" OnClick="btnSendCode_Click" /></td></tr>
            <tr><td><asp:Label ID="lblPasswordNew" runat="server" Text="新密码" /></td><td><asp:TextBox ID="txtPasswordNew" runat="server" TextMode="Password" /></td></tr>
        </table>
        <table>
            <tr><td><asp:Label ID="lblSubbranch" runat="server" Text="寄件点" /></td>
                <td><asp:TextBox ID="txtSubBranch" runat="server" ReadOnly="true" /><asp:TextBox ID="txtSubBranchCode" runat="server" Visible="false" /></td></tr>
        </table>
        <asp:Label ID="lblLoginMsg" runat="server" />
        <asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
        <asp:Button ID="btnLogin2" runat="server" Text="验证码登录" OnClick="btnLogin2_Click" />
    </form>
</body>
</html>
