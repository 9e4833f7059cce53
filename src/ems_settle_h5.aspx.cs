/*
 * Lists unsettled records for a sub-branch, month and delivery date taken from the query string
 * and session. Type "1" shows mail only in DataGrid, type "2" shows box sales only in DataGrid2,
 * and any other value shows both. The filters are parked in textboxes, and Show_Table reads them
 * back through Fill_QueryCond.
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
    public partial class ems_settle_h5 : System.Web.UI.Page
    {
        public AboutEms ems = new AboutEms();
        
        public string sSubBranch;
        public string sType;
        public string sMonth;
        public string sDeliverDate;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                sType =  Convert.ToString(Request.QueryString["type"]);
                sMonth =  Convert.ToString(Request.QueryString["month"]);
                txtMonth.Text = sMonth;
                
                sDeliverDate= Convert.ToString(Request.QueryString["deliverdate"]);
                // The total row's label "合计" becomes an empty date filter rather than being passed
                // on as text.
                if (sDeliverDate == "合计")
                    sDeliverDate = "";
                txtDeliverDate.Text = sDeliverDate;

                txtMonth.Text = sMonth;

                // Trimmed here, so the textbox and the title carry the sub-branch without
                // surrounding spaces.
                sSubBranch = Session["SubBranch"].ToString().Trim();
                txtSubBranch.Text = sSubBranch;

                lblTitle.Text = sSubBranch + "结算查询";
                tabDsp.Visible = true;

                Show_Table();
            }
        }

        public void Show_Table()
        {
            // This overwrites the fields from the textboxes, so the textboxes are the real source
            // of the filters. sType is not kept in any control, so it is only set on the first
            // request.
            Fill_QueryCond();

            DataSet ds;
            DataSet ds1;

            if (sType == "1")
            {
                ds = ems.MailList_Unsettle_List("MailList", sSubBranch, sMonth, sDeliverDate);
                DataGrid.DataSource = ds.Tables[0];
                DataGrid.DataBind();
                DataGrid.Visible = true;
                DataGrid2.Visible = false;
            }
            else if (sType == "2")
            {
                ds1 = ems.BoxSale_Unsettle_List("BoxSale", sSubBranch, sMonth, sDeliverDate);
                DataGrid2.DataSource = ds1.Tables[0];
                DataGrid2.DataBind();
                DataGrid.Visible = false;
                DataGrid2.Visible = true;
            }
            else
            {
                ds = ems.MailList_Unsettle_List("MailList", sSubBranch, sMonth, sDeliverDate);
                DataGrid.DataSource = ds.Tables[0];
                DataGrid.DataBind();

                ds1 = ems.BoxSale_Unsettle_List("BoxSale", sSubBranch, sMonth, sDeliverDate);
                DataGrid2.DataSource = ds1.Tables[0];
                DataGrid2.DataBind();
                DataGrid.Visible = true;
                DataGrid2.Visible = true;
            }


            // DataGrid1 is hidden regardless of type.
            DataGrid1.Visible =false;

        }

        public void Fill_QueryCond()
        {
            sSubBranch = txtSubBranch.Text.ToString();
            sMonth = txtMonth.Text.ToString();
            sDeliverDate = txtDeliverDate.Text.ToString();

        }


        protected void btnReturn_Click(object sender, EventArgs e)
        {
            // ems_settle_sum_h5 stores this key on each load, so Return goes back to the summary
            // page that opened this one.
            string URL = Session["ems_settle_h5_RetURL"].ToString();
            Response.Redirect(URL);

        }
    }

}
