namespace WebEMS.MobileEms
{
	public partial class ems_mail_query_h5
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.HtmlControls.HtmlTable tabDsp;
		protected global::System.Web.UI.WebControls.Label lblSubBranch;
		protected global::System.Web.UI.WebControls.TextBox txtSubBranch;
		protected global::System.Web.UI.WebControls.TextBox txtFromUserId;
		protected global::System.Web.UI.WebControls.TextBox txtFromUser;
		protected global::System.Web.UI.WebControls.Label lblFromName;
		protected global::System.Web.UI.WebControls.TextBox txtFromName;
		protected global::System.Web.UI.WebControls.Label lblReciName;
		protected global::System.Web.UI.WebControls.TextBox txtReciName;
		protected global::System.Web.UI.WebControls.Label lblEmsNo;
		protected global::System.Web.UI.WebControls.TextBox txtEmsNo;
		protected global::System.Web.UI.WebControls.Button btnReturn;
		protected global::System.Web.UI.WebControls.Button btnQuery;
		protected global::System.Web.UI.WebControls.DataGrid DataGrid;
	}
}
