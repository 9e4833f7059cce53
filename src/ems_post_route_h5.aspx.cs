/*
 * Copies six query-string values (EMS number, sender, recipient name, mobile, phone and address)
 * into page fields and textboxes. There is no IsPostBack check, so this happens on every request.
 * The Query button therefore re-applies the same query-string values, replacing anything typed
 * since. No data is loaded or bound here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebClassOne;

namespace WebEMS.MobileEms
{
    public partial class ems_post_route_h5 : System.Web.UI.Page
    {
        public string sSubBranch;
        public string sFromName;
        public string sReciName;
        public string sReciMobile;
        public string sReciPhone;
        public string sReciAddr;
        public string sEmsNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on postbacks too, so textbox edits are reset from the query string on each
            // request.
            Show_Table();

        }

        public void Show_Table()
        {
            Fill_QueryCond();

        }

        public void Fill_QueryCond()
        {
            // A missing query key leaves the matching textbox empty, since setting TextBox.Text to
            // null shows an empty string.
            sEmsNo = Convert.ToString(Request.QueryString["emsno"]);
            sFromName = Convert.ToString(Request.QueryString["fromname"]);
            sReciName = Convert.ToString(Request.QueryString["reciname"]);
            sReciMobile = Convert.ToString(Request.QueryString["recimobile"]);
            sReciPhone = Convert.ToString(Request.QueryString["reciphone"]);
            sReciAddr = Convert.ToString(Request.QueryString["reciaddr"]);

            txtFromName.Text = sFromName;
            txtReciName.Text = sReciName;
            txtReciMobile.Text = sReciMobile;
            txtReciPhone.Text = sReciPhone;
            txtReciAddr.Text = sReciAddr;
            txtEmsNo.Text = sEmsNo;
           
        }


        protected void btnReturn_Click(object sender, EventArgs e)
        {
            // The session key must be set before Return is clicked; otherwise the call throws.
            string URL = Session["ems_post_route_h5_RetURL"].ToString();
            Response.Redirect(URL);

        }
        protected void btnQuery_Click(object sender, EventArgs e)
        {
            Show_Table();

        }
    }
}
