/*
 * Shows a mail summary for the sub-branch held in session. It records its own URL in session so
 * that the mail-list detail page's Return button can come back here.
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
    public partial class ems_deliver_h5 : System.Web.UI.Page
    {
        public AboutEms ems = new AboutEms();

        public string sSubBranchCode;
        public string sFromUserId;
        public string sFromName;
        public string sSubBranch; 
       
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs on every request, postbacks included, under the key that
            // ems_deliver_maillist_h5 reads for its Return button.
            Session["ems_deliver_maillist_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            if (!this.IsPostBack)
            {
                Show_Table();
                
            }
        }

        public void Show_Table()
        {
            // Session["SubBranch"] must already be set; if it is missing, ToString throws.
            sSubBranch = Session["SubBranch"].ToString();

            DataSet ds=ems.MailList_Sum("tMailList", sSubBranch);

            DataGrid.DataSource = ds.Tables[0];
            DataGrid.DataBind();
           
        }

        public void DataGrid_Page(Object sender, DataGridPageChangedEventArgs e)
        {}

        private void ShowStats()
        {}

        protected void btnReturn_Click(object sender, EventArgs e)
        {
            // If this session key is absent, the redirect fails with a null reference.
            string URL = Session["ems_deliver_h5_RetURL"].ToString();
            Response.Redirect(URL);

        }

    }
}
