/*
 * Checks who can query what. A sender gets the name field locked to themselves and sees only their
 * own mails, while staff get an editable field and every mail of the sub-branch. It also checks
 * that queries narrow by sender, recipient or mail number, and that a row opens the route page,
 * whose return button goes back to the query.
 */
namespace EmsTests;

public class MailQueryTests
{
    /// <summary>
    /// Joins the first cell of each data row after the header, giving for example "A,B" for two
    /// rows.
    /// </summary>
    private static string Mails(Browser browser) => string.Join(",", browser.Rows("DataGrid").Skip(1).Select(r => r.Split('|')[0]));

    [Fact]
    public void SenderSeesOwnMailsStaffSeeSubBranch()
    {
        var sender = Browser.Login("张三", "zs123");
        sender.Get("ems_mail_query_h5.aspx");
        Assert.Contains("value=\"张三\" readonly=\"ReadOnly\" name=\"txtFromName\"", sender.Html);
        Assert.Equal("EA001,EA002,ES001,ES004,ET001", Mails(sender));

        var staff = Browser.Login("管理员", "ems2026");
        var home = staff.Url.AbsoluteUri;
        staff.Get("ems_mail_query_h5.aspx");
        Assert.Contains("<input type=\"text\" name=\"txtFromName\"", staff.Html);
        Assert.Equal("EA001,EA002,EB001,ES001,ES002,ES003,ES004,ET001,ET002,ET003", Mails(staff));
        staff.Post("btnReturn");
        Assert.Equal(home, staff.Url.AbsoluteUri);
    }

    [Fact]
    public void QueryNarrowsAndRowOpensRoute()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_mail_query_h5.aspx");
        staff.Post("btnQuery", ("txtFromName", "张三"), ("txtReciName", "王五"));
        Assert.Equal("EA002", Mails(staff));
        // Blank fields are posted on purpose, because the previous values would otherwise stay in
        // the form.
        staff.Post("btnQuery", ("txtFromName", ""), ("txtReciName", ""), ("txtEmsNo", "EB001"));
        Assert.Equal("EB001", Mails(staff));

        var query = staff.Url.AbsoluteUri;
        staff.Follow("ems_post_route_h5.aspx?emsno=EB001");
        Assert.Contains("value=\"赵六\"", staff.Html);
        Assert.Contains("value=\"宁波市中山路3号\"", staff.Html);
        Assert.Contains("value=\"13700000003\"", staff.Html);
        staff.Post("btnReturn");
        Assert.Equal(query, staff.Url.AbsoluteUri);
    }
}
