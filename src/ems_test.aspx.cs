/*
 * Test page whose button sends the browser to the login page with sub-branch code 03, which fills
 * that page's sub-branch boxes.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;

namespace WebEMS.MobileEms
{
	/// <summary>
	/// ems_test 的摘要说明。
	/// </summary>
	public partial class ems_test : System.Web.UI.Page
	{
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            string sRedirectUrl = "ems_login_h5.aspx?code=03";
            Response.Redirect(sRedirectUrl);
        }
	}
}
