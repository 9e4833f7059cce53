namespace WebEMS.MobileEms
{
    public partial class ems_post_route_h5
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTable tabDsp;
        protected global::System.Web.UI.WebControls.Label lblEmsNo;
        protected global::System.Web.UI.WebControls.TextBox txtEmsNo;
        protected global::System.Web.UI.WebControls.Label lblFromName;
        protected global::System.Web.UI.WebControls.TextBox txtFromName;
        protected global::System.Web.UI.WebControls.Label lblReciName;
        protected global::System.Web.UI.WebControls.TextBox txtReciName;
        protected global::System.Web.UI.WebControls.Label lblReciMobile;
        protected global::System.Web.UI.WebControls.TextBox txtReciMobile;
        protected global::System.Web.UI.WebControls.Label lblReciPhone;
        protected global::System.Web.UI.WebControls.TextBox txtReciPhone;
        protected global::System.Web.UI.WebControls.Label lblReciAddr;
        protected global::System.Web.UI.WebControls.TextBox txtReciAddr;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid;
    }
}
