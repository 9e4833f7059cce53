/*
 * Checks the settlement pages. These are the daily sums of unsettled mail and box sales ending in
 * a total row, and the monthly sums of settled mail. Also covered are the month filter, including
 * going from the total row back to all days, and the unsettled lists for one day or a month, with
 * mails and box sales in separate grids.
 */
namespace EmsTests;

public class SettleTests
{
    private static string Column(Browser browser, string table) => string.Join(",", browser.Rows(table).Skip(1).Select(r => r.Split('|')[0]));

    [Fact]
    public void DaySumsEndInTotalAndSettledSumsByMonth()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_settle_sum_h5.aspx");
        Assert.Equal(new[] { "取件日期|邮件数|邮费|售箱数|售箱金额", "2026-10-20|1|7.00|0|0", "2026-11-02|2|25.00|1|5.00",
            "2026-11-05|1|20.00|0|0", "2026-11-06|0|0|1|8.00", "合计|4|52.00|2|13.00" }, staff.Rows("DataGrid"));

        // The settled view fills DataGrid1 and leaves DataGrid with no rows.
        staff.Post("btnSettled");
        Assert.Equal(new[] { "结算月份|邮件数|邮费", "2026-09|2|17.00", "2026-10|1|11.00", "合计|3|28.00" }, staff.Rows("DataGrid1"));
        Assert.Empty(staff.Rows("DataGrid"));

        // A month link narrows the day sums to that month; switching to the settled view and back
        // keeps the filter.
        staff.Follow("month=2026-10");
        Assert.Equal(new[] { "2026-10-20|1|7.00|0|0", "合计|1|7.00|0|0" }, staff.Rows("DataGrid").Skip(1));
        staff.Post("btnSettled");
        staff.Post("btnUnSettle");
        Assert.Equal("2026-10-20,合计", Column(staff, "DataGrid"));
        staff.Post("btnSettled");
        // The total row links with its own label as the month, and that brings every day back.
        staff.Follow("month=%e5%90%88%e8%ae%a1");
        Assert.Equal("2026-10-20,2026-11-02,2026-11-05,2026-11-06,合计", Column(staff, "DataGrid"));
    }

    [Fact]
    public void UnsettledListsOfADayByType()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_settle_sum_h5.aspx");
        var sums = staff.Url.AbsoluteUri;
        staff.Follow("deliverdate=2026-11-02&month=&type=1");
        Assert.Equal("ES001,ES002", Column(staff, "DataGrid"));
        // type=1 shows only mails and leaves the box-sale grid empty; type=2 does the reverse, and
        // with no type both grids are filled.
        Assert.Empty(staff.Rows("DataGrid2"));
        staff.Post("btnReturn");
        Assert.Equal(sums, staff.Url.AbsoluteUri);

        staff.Follow("deliverdate=2026-11-02&month=&type=2");
        Assert.Empty(staff.Rows("DataGrid"));
        Assert.Equal("纸箱3号", Column(staff, "DataGrid2"));

        staff.Get("ems_settle_h5.aspx?deliverdate=2026-11-02&month=");
        Assert.Equal("ES001,ES002", Column(staff, "DataGrid"));
        Assert.Equal("纸箱3号", Column(staff, "DataGrid2"));
    }

    [Fact]
    public void TotalRowListsTheMonth()
    {
        var staff = Browser.Login("管理员", "ems2026");
        staff.Get("ems_settle_sum_h5.aspx?month=2026-11");
        // The total row lists the whole month. With an empty month it lists every unsettled item,
        // ordered by pickup time rather than by mail number.
        staff.Follow("deliverdate=%e5%90%88%e8%ae%a1&month=2026-11&type=1");
        Assert.Equal("ES001,ES002,ES003", Column(staff, "DataGrid"));
        staff.Get("ems_settle_h5.aspx?deliverdate=%e5%90%88%e8%ae%a1&month=");
        Assert.Equal("ES004,ES001,ES002,ES003", Column(staff, "DataGrid"));
        Assert.Equal("纸箱3号,纸箱5号", Column(staff, "DataGrid2"));
    }
}
