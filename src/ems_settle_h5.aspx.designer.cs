namespace WebEMS.MobileEms
{
    public partial class ems_settle_h5
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable tabDsp;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.TextBox txtMonth;
        protected global::System.Web.UI.WebControls.TextBox txtDeliverDate;
        protected global::System.Web.UI.WebControls.TextBox txtSubBranch;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid2;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid1;
    }
}
