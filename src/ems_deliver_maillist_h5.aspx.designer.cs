namespace WebEMS.MobileEms
{
    public partial class ems_deliver_maillist_h5
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form2;
        protected global::System.Web.UI.WebControls.Label lblFromUser;
        protected global::System.Web.UI.WebControls.Label lblFromUserId;
        protected global::System.Web.UI.WebControls.Label lblFromName;
        protected global::System.Web.UI.WebControls.Label lblSubBranch;
        protected global::System.Web.UI.WebControls.DataGrid DataGrid;
        protected global::System.Web.UI.WebControls.Label lblPassword;
        protected global::System.Web.UI.WebControls.TextBox txtPassword;
        protected global::System.Web.UI.WebControls.Label lblMsg;
        protected global::System.Web.UI.WebControls.Button btnReturn;
        protected global::System.Web.UI.WebControls.Button btnOK;
    }
}
