namespace WebEMS.MobileEms
{
	public partial class ems_deliver_sum_h5
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm Form2;
		protected global::System.Web.UI.WebControls.Button btnReturn;
		protected global::System.Web.UI.WebControls.DataGrid DataGrid;
	}
}
