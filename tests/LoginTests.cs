/*
 * Covers the login page in its two modes. Password login must land on the home page showing the
 * sender and sub-branch. In code login, a one-time code is sent by SMS and a new password is set.
 * The SMS is read back from the outbox file the running site writes, where each line is the
 * mobile, a tab, then the message.
 */
namespace EmsTests;

public class LoginTests
{
    [Fact]
    public void TestPageButtonLeadsToLogin()
    {
        var browser = new Browser();
        browser.Get("ems_test.aspx");
        browser.Post("Button1");
        Assert.EndsWith("ems_login_h5.aspx?code=03", browser.Url.AbsoluteUri);
        Assert.Contains("城南营业部", browser.Html);
    }

    [Fact]
    public void PasswordLoginOpensHome()
    {
        var browser = Browser.Login("张三", "zs123");
        Assert.Contains("张三（城南营业部）", browser.Html);
        Assert.Contains("寄件点代码:3100003", browser.Html);
    }

    [Fact]
    public void WrongPasswordAndShortMobileAreRefused()
    {
        var browser = new Browser();
        browser.Get("ems_login_h5.aspx?code=03");
        browser.Post("btnLogin", ("txtFromName", "张三"), ("txtPassword", "wrong"));
        Assert.Contains("alert('用户名与密码不匹配，请重新输入！')", browser.Html);
        // A mobile shorter than 11 digits is refused even with the correct password, and the
        // browser stays on the login page.
        browser.Post("btnLogin", ("txtMobile", "1380000"), ("txtPassword", "zs123"));
        Assert.Contains("alert('寄件人手机号必须是11位！')", browser.Html);
        Assert.Contains("ems_login_h5.aspx", browser.Url.AbsoluteUri);
    }

    [Fact]
    public void CodeLoginRegistersSenderWithNewPassword()
    {
        var browser = new Browser();
        browser.Get("ems_login_h5.aspx?code=03");
        browser.Post("btnLogin2");
        Assert.Contains("txtIdentifyCode", browser.Html);
        // Logging in before any code has been sent must leave the browser on the login page.
        browser.Post("btnLogin", ("txtFromName", "钱七"), ("txtMobile", "13800000009"), ("txtPasswordNew", "qq789"));
        Assert.Contains("ems_login_h5.aspx", browser.Url.AbsoluteUri);
        browser.Post("btnSendCode", ("txtFromName", "钱七"), ("txtMobile", "13800000009"));
        Assert.StartsWith("1", browser.Html);
        // Takes the last matching line, so a code sent earlier to the same number is not used.
        var sms = File.ReadAllLines("/tmp/ems-sms-outbox.txt").Last(l => l.StartsWith("13800000009\t"));
        var code = System.Text.RegularExpressions.Regex.Match(sms.Split('\t')[1], "\\d{4}").Value;
        // Name and mobile are not posted again; they stay in the form's text inputs from the
        // previous post.
        browser.Post("btnLogin", ("txtIdentifyCode", code), ("txtPasswordNew", "qq789"));
        Assert.Contains("钱七（城南营业部）", browser.Html);

        // The new password must then work for plain password login.
        Browser.Login("钱七", "qq789");
    }

    [Fact]
    public void CodeGoesToTheMobileAsTyped()
    {
        var browser = new Browser();
        browser.Get("ems_login_h5.aspx?code=03");
        browser.Post("btnLogin2");
        // The number is used exactly as typed, country prefix included.
        browser.Post("btnSendCode", ("txtMobile", "+8613800000008"));
        Assert.Contains(File.ReadAllLines("/tmp/ems-sms-outbox.txt"), l => l.StartsWith("+8613800000008\t您的验证码是："));
    }
}
