namespace WebEMS.MobileEms
{
	public partial class ems_index_h5
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm main;
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Literal ltlHome1;
		protected global::System.Web.UI.WebControls.TreeView ListTreeView;
		protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
		protected global::System.Web.UI.WebControls.Label lblSubBranch;
		protected global::System.Web.UI.WebControls.Label lblTipCode;
		protected global::System.Web.UI.WebControls.Image Image1;
		protected global::System.Web.UI.HtmlControls.HtmlTable tabAdv;
		protected global::System.Web.UI.WebControls.Image imgAdv;
		protected global::System.Web.UI.HtmlControls.HtmlTable tabMsg;
		protected global::System.Web.UI.WebControls.Image imgMsg;
		protected global::System.Web.UI.WebControls.Literal ltlHome2;
		protected global::System.Web.UI.WebControls.Label lblSubBranchCode;
	}
}
