/*
 * Checks the pickup pages against the seeded data. It covers the counts of mails awaiting pickup
 * per sub-branch and per sender, and pickup of only the ticked mails of one sender once the
 * password is given. It also checks that an empty or wrong password picks up nothing.
 */
using System.Text.RegularExpressions;

namespace EmsTests;

public class DeliverTests
{
    [Fact]
    public void SumsBySubBranchAndBySender()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_deliver_sum_h5.aspx");
        Assert.Contains("城南营业部|3", staff.Rows("DataGrid"));
        staff.Follow("ems_deliver_h5.aspx");
        Assert.Equal(new[] { "寄件人|待取件数", "张三|2", "赵六|1" }, staff.Rows("DataGrid"));
        staff.Post("btnReturn");
        Assert.EndsWith("ems_deliver_sum_h5.aspx", staff.Url.AbsoluteUri);
    }

    [Fact]
    public void PickupOfTickedMailsLeavesUnticked()
    {
        var staff = Browser.Login("管理员", "ems2026", "04");
        staff.Get("ems_deliver_h5.aspx");
        staff.Follow("fromname=%e5%ad%99%e5%85%ab");
        // Every mail of this sender starts ticked. Passing null drops the third box from the
        // posted form, as an unticked box would be, so only two mails are picked up.
        Assert.Equal(3, Regex.Matches(staff.Html, "type=\"checkbox\"[^>]*checked").Count);
        var third = Regex.Matches(staff.Html, "name=\"([^\"]*SelectCheckBox)\"")[2].Groups[1].Value;
        staff.Post("btnOK", ("txtPassword", "ems2026"), (third, null));
        Assert.Contains("alert('成功取件2封！')", staff.Html);
        // Header plus one row: only the unticked mail still awaits pickup.
        Assert.Equal("EW003", staff.Rows("DataGrid")[1].Split('|')[1]);
        Assert.Equal(2, staff.Rows("DataGrid").Count);
        staff.Post("btnReturn");
        Assert.Equal(new[] { "寄件人|待取件数", "孙八|1" }, staff.Rows("DataGrid"));
    }

    [Fact]
    public void EmptyOrWrongPasswordPicksNothing()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_deliver_maillist_h5.aspx?fromname=%e5%bc%a0%e4%b8%89");
        staff.Post("btnOK");
        Assert.Contains("请输入取件人密码！", staff.Html);
        // A wrong password is refused too, and the count checked next shows that neither attempt
        // picked up a mail.
        staff.Post("btnOK", ("txtPassword", "zs123"));
        Assert.Contains("取件人密码不符，请重新输入！", staff.Html);
        staff.Get("ems_deliver_h5.aspx");
        Assert.Contains("张三|2", staff.Rows("DataGrid"));

        // The query name carries angle brackets, and the page must show them HTML-encoded.
        staff.Get("ems_deliver_maillist_h5.aspx?fromname=%3c%e5%bc%a0%e4%b8%89%3e");
        Assert.Contains("&lt;张三&gt;", staff.Html);
    }
}
