/*
 * Checks the home menu: which groups each account can open, and that a group page lists only its
 * own pages and links home with the same id. It also checks that a missing id, an unknown one, or
 * id=1 from a sender's session redirects to login.
 */
namespace EmsTests;

public class MenuTests
{
    [Fact]
    public void SenderSeesOnlyMailQueryStaffSeeAll()
    {
        var sender = Browser.Login("张三", "zs123");
        Assert.Contains("go('1')", sender.Html);
        Assert.DoesNotContain("go('2')", sender.Html);
        Assert.DoesNotContain("go('3')", sender.Html);

        var staff = Browser.Login("管理员", "ems2026");
        Assert.Contains("go('1')", staff.Html);
        Assert.Contains("go('2')", staff.Html);
        Assert.Contains("go('3')", staff.Html);
    }

    [Fact]
    public void GroupListsItsPagesAndHomeKeepsId()
    {
        var staff = Browser.Login("管理员", "ems2026");
        // Url.Query keeps the leading '?', so appending "&param=2" adds a second parameter.
        var id = staff.Url.Query;
        staff.Get("ems_index_h5.aspx" + id + "&param=2");
        Assert.Contains("href=\"ems_deliver_sum_h5.aspx\"", staff.Html);
        Assert.Contains("href=\"ems_deliver_h5.aspx\"", staff.Html);
        Assert.DoesNotContain("ems_mail_query_h5.aspx", staff.Html);
        staff.Follow("ems_index_h5.aspx" + id);
        Assert.Contains("go('3')", staff.Html);
    }

    [Fact]
    public void UnknownUserGoesToLogin()
    {
        var browser = new Browser();
        browser.Get("ems_index_h5.aspx?id=999999");
        Assert.EndsWith("ems_login_h5.aspx", browser.Url.AbsoluteUri);
        browser.Get("ems_index_h5.aspx");
        Assert.EndsWith("ems_login_h5.aspx", browser.Url.AbsoluteUri);

        var sender = Browser.Login("张三", "zs123");
        sender.Get("ems_index_h5.aspx?id=1");
        Assert.EndsWith("ems_login_h5.aspx", sender.Url.AbsoluteUri);
    }
}
