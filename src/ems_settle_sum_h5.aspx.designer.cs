namespace WebEMS.MobileEms
{
    public partial class ems_settle_sum_h5
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form2;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.TextBox txtMonth;
        protected global::System.Web.UI.WebControls.Button btnUnSettle;
        protected global::System.Web.UI.WebControls.Button btnSettled;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
    }
}
