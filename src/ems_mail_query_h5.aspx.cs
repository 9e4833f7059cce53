/*
 * Lets a sender search their mail. The first load fills the text boxes from the session user's
 * row. Show_Table runs on every request: Fill_QueryCond copies the boxes into fields, and
 * MailList_Query uses those fields to bind the grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using WebClassOne;
namespace WebEMS.MobileEms
{
	/// <summary>
	/// ems_mail_query_h5 的摘要说明。
	/// </summary>
	public partial class ems_mail_query_h5 : System.Web.UI.Page
	{
		public WebClassOne.AboutEms ems = new WebClassOne.AboutEms();
		public string sSubBranch;
		public string sFromUserId;
		public string sFromUser;
		public string sFromName;
		public string sReciName;
		public string sReciAddr;
		public string sEmsNo;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // This page's address is stored under the route page's return key on every request.
            Session["ems_post_route_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
			if(!IsPostBack)
			{
                sFromUserId = Session["FromUserId"].ToString();
                DataSet dsUserList = ems.FromUser_List("tFromUser",sFromUserId);
                if(dsUserList.Tables[0].Rows.Count!=0)
				{
                    sFromName = dsUserList.Tables[0].Rows[0]["tFromName"].ToString();
                    sSubBranch = dsUserList.Tables[0].Rows[0]["tSubBranch"].ToString();
                    Session["FromUserId"] = sFromUserId;
                    Session["FromName"] = sFromName;
                    Session["SubBranch"] = sSubBranch;
					sFromUser = sFromName;

					txtFromUserId.Text = sFromUserId;
					txtFromUser.Text = sFromName;
					txtFromName.Text = sFromName;
					txtSubBranch.Text = sSubBranch;
                    // A manager gets an empty, editable sender-name box; anyone else has it locked
                    // to their own name.
                    if (Convert.ToBoolean(dsUserList.Tables[0].Rows[0]["bManager"]) == true)
                    {
                        txtFromName.Text = "";
                        txtFromName.ReadOnly = false;
                    }
                    else
                    {
                        txtFromName.ReadOnly = true;
                    }
				}
				tabDsp.Visible = true;
			}
			// This runs on postbacks too, so a Query click binds the grid here and again in
			// btnQuery_Click.
			Show_Table();
		}

        public void Show_Table()
		{
			// Fields start empty on every request, so they are reloaded from the text boxes, which
			// keep posted values across postbacks.
			Fill_QueryCond();
			DataSet dsMailList_Query=ems.MailList_Query("MailList",sFromUserId,sSubBranch,sFromName, sReciName, sEmsNo, sFromUser);
			DataGrid.DataSource = dsMailList_Query.Tables[0];
			DataGrid.DataBind();
		}

		public void Fill_QueryCond()
		{
			sSubBranch = txtSubBranch.Text.ToString();
			sFromUserId = txtFromUserId.Text.ToString();
			sFromUser = txtFromUser.Text.ToString();
			sFromName = txtFromName.Text.ToString();
			sReciName = txtReciName.Text.ToString();
			sEmsNo = txtEmsNo.Text.ToString();
		}

		protected void btnReturn_Click(object sender, System.EventArgs e)
		{
            // The index page stores its own address under this key.
            string sRetURL = Session["ems_mail_query_h5_RetURL"].ToString();
			Response.Redirect(sRetURL);
		}

		protected void btnQuery_Click(object sender, System.EventArgs e)
		{
			Show_Table();
		}
	}
}
