namespace WebEMS.MobileEms
{
	public partial class ems_login_h5
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblFromName;
		protected global::System.Web.UI.WebControls.TextBox txtFromName;
		protected global::System.Web.UI.WebControls.Label lblMobile;
		protected global::System.Web.UI.WebControls.TextBox txtMobile;
		protected global::System.Web.UI.HtmlControls.HtmlTable tabPassword;
		protected global::System.Web.UI.WebControls.Label lblPassword;
		protected global::System.Web.UI.WebControls.TextBox txtPassword;
		protected global::System.Web.UI.HtmlControls.HtmlTable tabIdentify;
		protected global::System.Web.UI.WebControls.Label lblIdentifyCode;
		protected global::System.Web.UI.WebControls.TextBox txtIdentifyCode;
		protected global::System.Web.UI.WebControls.TextBox txtMobileCode;
		protected global::System.Web.UI.WebControls.Button btnSendCode;
		protected global::System.Web.UI.WebControls.Label lblPasswordNew;
		protected global::System.Web.UI.WebControls.TextBox txtPasswordNew;
		protected global::System.Web.UI.WebControls.Label lblSubbranch;
		protected global::System.Web.UI.WebControls.TextBox txtSubBranch;
		protected global::System.Web.UI.WebControls.TextBox txtSubBranchCode;
		protected global::System.Web.UI.WebControls.Label lblLoginMsg;
		protected global::System.Web.UI.WebControls.Button btnLogin;
		protected global::System.Web.UI.WebControls.Button btnLogin2;
	}
}
