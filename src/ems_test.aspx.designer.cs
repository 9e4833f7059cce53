namespace WebEMS.MobileEms
{
	public partial class ems_test
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
		protected global::System.Web.UI.WebControls.Button Button1;
	}
}
