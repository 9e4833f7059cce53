/*
 * Lists the mail for one sender (the query-string fromname) in the session's sub-branch, with
 * every row pre-ticked. OK checks a pickup password and resolves it to a user id. It then stamps
 * every ticked row with one shared delivery number, date and user, reports the count and rebinds.
 * The sender and sub-branch are kept in labels, because page fields reset on each request and
 * btnOK reads them back from there.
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
    public partial class ems_deliver_maillist_h5 : System.Web.UI.Page
    {
        public AboutEms ems = new AboutEms();

        public string sFromUserId;
        public string sFromName;
        public string sSubBranch; 

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                sFromName = Convert.ToString(Request.QueryString["fromname"]);
                sSubBranch = Session["SubBranch"].ToString();
                lblFromName.Text = HttpUtility.HtmlEncode(sFromName);
                lblSubBranch.Text = sSubBranch;
                Show_Table();

            }
        }

        public void Show_Table()
        {
            sFromName = Convert.ToString(Request.QueryString["fromname"]);
            sSubBranch = Session["SubBranch"].ToString();

            DataSet ds=ems.MailList_List_FromName("MailList", sFromName, sSubBranch,"", "1");

            DataGrid.DataSource = ds.Tables[0];
            DataGrid.DataBind();

            // Every row starts checked, so OK collects all the listed mail unless the user unticks
            // some.
            foreach (DataGridItem Item in this.DataGrid.Items)
            {
                CheckBox Chk = (CheckBox)(Item.FindControl("SelectCheckBox"));
                Chk.Checked = true;  
            }

        }

        protected void btnReturn_Click(object sender, EventArgs e)
        {
            string URL = Session["ems_deliver_maillist_h5_RetURL"].ToString();
            Response.Redirect(URL);

        }
        protected void btnOK_Click(object sender, EventArgs e)
        {
            sFromName = lblFromName.Text.ToString();
            sSubBranch = lblSubBranch.Text.ToString();
            string sPassword = txtPassword.Text.ToString();
            string sUserId = "";

            // One second-precision timestamp and the delivery number derived from it are shared by
            // every row updated in this click.
            string sDeliverDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string sDeliverNo = ems.Get_MailList_DeliverNo(sDeliverDate);

            string sMsg = "";

            // The password is required. A non-empty password that maps to no user id gives a
            // mismatch message instead, and no rows are updated.
            if (sPassword == "")
                sMsg += "请输入取件人密码！";
            else
            {
                sUserId = ems.Get_FromUser_FromName(sPassword);
                if (sUserId == "")
                    sMsg += "取件人密码不符，请重新输入！";
            }

            if(sMsg=="")
            {
                int iResult = 0;

                foreach (DataGridItem Item in this.DataGrid.Items)
                {
                    // The per-row results are summed; with three rows, two ticked and each update
                    // returning 1, the alert reads 2.
                    iResult += Add_Selection(Item, sUserId, sDeliverDate, sDeliverNo);
                }

                sMsg = "成功取件" + iResult.ToString() +"封！";

                Response.Write("<script>alert('" + sMsg + "')</script>");
                // The grid is rebound so the list reflects the rows just updated.
                Show_Table();
            }
            else
            {
                lblMsg.Text = sMsg;

            }

        }

        /// <summary>
        /// Returns 0 for a row with no checkbox or an unticked one; otherwise it returns the
        /// update's result. Cell 1 must hold the EMS number.
        /// </summary>
        private int Add_Selection(DataGridItem item, string sDeliverMan, string sDeliverDate, string sDeliverNo)
        {
            int iResult = 0;
            string sEmsNo = "";

            CheckBox Chk = (CheckBox)(item.FindControl("SelectCheckBox"));
             if (Chk != null)
            {
                if (Chk.Checked == true)
                {
                    sEmsNo = item.Cells[1].Text;  // EMS No.

                    iResult = ems.MailList_Update_DeliverNo(sEmsNo, sDeliverNo, sDeliverMan, sDeliverDate);
                }

            }

            return iResult;
        }

    }
}
