/*
 * Shows a sub-branch mail summary: on the first load the first table returned by
 * MailList_SubBranch_Sum is bound to the grid, and the return button redirects to the address
 * stored in session under this page's return key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using WebClassOne;
namespace WebEMS.MobileEms
{
	/// <summary>
	/// ems_deliver_sum_h5 的摘要说明。
	/// </summary>
	public partial class ems_deliver_sum_h5 : System.Web.UI.Page
	{
		public WebClassOne.AboutEms ems = new WebClassOne.AboutEms();

		public string sSubBranchCode;
		public string sFromUserId;
		public string sFromName;
		public string sSubBranch;

		protected void Page_Load(object sender, System.EventArgs e)
        {
            // This page's full address goes into the deliver page's return key on every request,
            // postbacks included.
            Session["ems_deliver_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            if (!IsPostBack)
			{
                Show_Table();
			}
		}

        public void Show_Table()
		{
			sSubBranch = Session["SubBranch"].ToString();

			DataSet dsMailList=ems.MailList_SubBranch_Sum("tMailList");
			DataGrid.DataSource = dsMailList.Tables[0];			
			DataGrid.DataBind();
		}

		public void DataGrid_Page(object sender, DataGridPageChangedEventArgs e)
		{
		}

		private void ShowStats()
		{
		}

		protected void btnReturn_Click(object sender, System.EventArgs e)
		{
            // The index page rewrites this key with its own address on every load.
            string sRetURL = Session["ems_deliver_sum_h5_RetURL"].ToString();
			Response.Redirect(sRetURL);

		}
	}
}
