/*
 * Shows unsettled mail totals per delivery date for the session's sub-branch and an optional
 * month. The Settled button swaps in a settled summary in DataGrid1. Each load stores this page's
 * URL under ems_settle_h5_RetURL, so the detail page's Return button comes back here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebClassOne;

namespace WebEMS.MobileEms
{
    public partial class ems_settle_sum_h5 : System.Web.UI.Page
    {
        public AboutEms ems = new AboutEms();

        public string sDeliverDate; 
        public string sFromUserId;
        public string sFromName;
        public string sSubBranch; 
        public string sMonth; 
       
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["ems_settle_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();

            if (!this.IsPostBack)
            {
                sMonth = Convert.ToString(Request.QueryString["month"]);
                // A month of "合计" (the total row) becomes an empty filter.
                if (sMonth == "合计")
                    sMonth = "";
                txtMonth.Text = sMonth;
                Show_Table();

            }
        }

        /// <summary>
        /// Re-reads the filters, binds the unsettled totals and hides the settled grid, so
        /// Unsettled undoes a Settled view.
        /// </summary>
        public void Show_Table()
        {
            Fill_QueryCond();

            DataSet ds = ems.MailList_DeliverDate_Sum("tMailList", sSubBranch, sMonth);

            DataGrid.DataSource = ds.Tables[0];
            DataGrid.DataBind();
            DataGrid.Visible = true;

            DataGrid1.Visible =false;
           
        }
        public void Fill_QueryCond()
        {
            // Unlike ems_settle_h5, the sub-branch is not trimmed here.
            sSubBranch = Session["SubBranch"].ToString();
            sMonth = txtMonth.Text.ToString();

        }

        public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
        {}

        private void ShowStats()
        {}

        protected void btnReturn_Click(object sender, EventArgs e)
        {
            // The key must already be in session, or the redirect throws.
            string URL = Session["ems_settle_sum_h5_RetURL"].ToString();
            Response.Redirect(URL);

        }
        protected void btnUnSettle_Click(object sender, EventArgs e)
        {
            Show_Table();
        }
        protected void btnSettled_Click(object sender, EventArgs e)
        {
            Fill_QueryCond();

            // Only the sub-branch is passed, so the settled summary ignores the month in txtMonth.
            DataSet ds = ems.MailList_Settled_Sum("MailList", sSubBranch);

            DataGrid1.DataSource = ds.Tables[0];
            DataGrid1.DataBind();
           
            DataGrid.Visible = false;
            DataGrid1.Visible = true;

        }

        protected void DataGrid1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }

}
