<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebEMS.MobileEms.ems_test" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><meta name="viewport" content="width=device-width, initial-scale=1" /><title>测试</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="Button1" runat="server" Text="进入寄件登录" OnClick="Button1_Click" />
    </form>
</body>
</html>
