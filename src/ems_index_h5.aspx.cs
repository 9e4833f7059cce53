/*
 * Builds the signed-in sender's home menu. On first load it accepts the query id only if it
 * matches the session user, loads that user's row into session and labels, and prunes the menu
 * tree with SetQuanXian. The pruned tree then becomes HTML in menus, chosen by param: the top
 * level by default, a top-level node's children, or a second-level node's children.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;

using WebClassOne;

namespace WebEMS.MobileEms
{
	/// <summary>
	/// ems_index_h5 的摘要说明
	/// </summary>
	public partial class ems_index_h5 : System.Web.UI.Page
	{
		public WebClassOne.AboutEms ems = new WebClassOne.AboutEms();
        public string menus = "";
		public string shome = "";
		public string sFromUserId="0";
		public string sFromName="";
		public string sSubBranch="";
		public string sSubBranchCode="";
		public string sUserPower="";
		

		protected void Page_Load(object sender, EventArgs e)
        {
            // Each of these keys gets this page's full address on every load, postbacks included,
            // so a page redirecting to any of them comes back here.
            Session["ems_login_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            Session["ems_mail_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            Session["ems_mail_query_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();

            Session["ems_settle_sum_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            Session["ems_settle_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();

            Session["ems_deliver_sum_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();
            Session["ems_deliver_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();

            Session["ems_subbranch_change_h5_RetURL"] = Request.Url.AbsoluteUri.ToString();

			if (!Page.IsPostBack)
			{
				// The id is kept only when it equals the user id already in session, otherwise it
				// is blanked before the lookup. The login page sets that session value before
				// redirecting here with the same id.
				sFromUserId = Request.QueryString["id"] ?? "";
				if (sFromUserId != Convert.ToString(Session["FromUserId"])) sFromUserId = "";
				DataSet dsUserList = ems.FromUser_List("tFromUser",sFromUserId);
				// No user row sends the browser to the login page. Response.Redirect ends the
				// request here, so nothing below runs.
				if (dsUserList.Tables[0].Rows.Count==0)
				{
					Response.Redirect("ems_login_h5.aspx");
				}
				else
				{
					sFromName = dsUserList.Tables[0].Rows[0]["tFromName"].ToString();
					sSubBranch = dsUserList.Tables[0].Rows[0]["tSubBranch"].ToString();
					sSubBranchCode = dsUserList.Tables[0].Rows[0]["tSubBranchCode"].ToString();
					Session["FromUserId"] = sFromUserId;
					Session["FromName"] = sFromName;
					Session["SubBranch"] = sSubBranch;
					Session["SubBranchCode"] = sSubBranchCode;

                    lblSubBranch.Text = sSubBranch ?? "";
                    lblTipCode.Text ="寄件点代码:"+ems.Get_SubBranch_TipCode(sSubBranchCode);
                    lblSubBranchCode.Text = sSubBranchCode;

                    // The picture path is built from the sub-branch code, e.g. code 03 gives
                    // ~/images/two03.png.
                    Image1.ImageUrl = "~/images/two" + sSubBranchCode + ".png";

                    tabAdv.Visible = true;
                    // The message table is visible only when the user's bManager column is true.
                    if (Convert.ToBoolean(dsUserList.Tables[0].Rows[0]["bManager"]) == true) tabMsg.Visible = true; else tabMsg.Visible = false;

					// Permissions must be loaded before SetQuanXian prunes the tree, and pruning
					// happens before any menu HTML is built below.
					sUserPower = ems.Get_UserPower(sFromUserId);
					SetQuanXian();
				}
                string param = Request.Params["param"];
				if (!String.IsNullOrEmpty(param))
				{
					// A param containing the letter M is matched against second-level nodes. Any
					// other non-empty param is matched against top-level nodes, and that branch
					// also writes two home links carrying the user id.
					if(param.Contains("M"))
					{
						menus = GetChild2(param);
					}
					else
					{
						shome="";
						shome+="              <div id=\"leftnav\">";
						shome+="                  <a href=\"ems_index_h5.aspx?id="+sFromUserId+"\">";
						shome+="                      <img alt=\"home\" src=\"../Style/Mobile/images/home.png\" /></a>";
						shome+="              </div>";
						ltlHome1.Text=shome;

						shome="";
						shome+="       <div id=\"topbar1\">";
						shome+="          <div id=\"title1\"></div>";
						shome+="          <div id=\"leftnav1\">";
						shome+="              <a href=\"ems_index_h5.aspx?id="+sFromUserId+"\">";
						shome+="                  <img alt=\"home\" src=\"../Style/Mobile/images/home.png\" /></a>";
						shome+="          </div>";
						shome+="       </div>";
						ltlHome2.Text=shome;

						menus = GetChild1(param);
					}
				}
				else
				{
					Render();
				}
			}
		}

		/// <summary>
		/// Removes tree nodes the user may not see by searching sUserPower for each node value
		/// wrapped in pipes. Third-level nodes go when absent. A second- or top-level node whose
		/// SelectAction is Expand goes once it has no children left, and any other such node goes
		/// when its own value is absent.
		/// </summary>
		public void SetQuanXian()
		{
			for (int i = 0; i < ListTreeView.Nodes.Count; i++)
			{
				for (int j = 0; j < ListTreeView.Nodes[i].ChildNodes.Count; j++)
				{
					for (int k = 0; k < ListTreeView.Nodes[i].ChildNodes[j].ChildNodes.Count; k++)
					{
						// Example: with power |A|B| a node valued A stays and one valued C is
						// removed, since |C| is not found.
						if (sUserPower.IndexOf("|"+ListTreeView.Nodes[i].ChildNodes[j].ChildNodes[k].Value.ToString()+"|") == -1)
						{
							ListTreeView.Nodes[i].ChildNodes[j].ChildNodes.Remove(ListTreeView.Nodes[i].ChildNodes[j].ChildNodes[k]);
							// Removing shifts later nodes down one index. Resetting to -1 makes
							// the loop restart at 0, so no node is skipped. Nodes already kept are
							// checked again and pass again.
							k = -1;
						}
					}
					if (ListTreeView.Nodes[i].ChildNodes[j].SelectAction == TreeNodeSelectAction.Expand)
					{
						if (ListTreeView.Nodes[i].ChildNodes[j].ChildNodes.Count <= 0)
						{
							ListTreeView.Nodes[i].ChildNodes.Remove(ListTreeView.Nodes[i].ChildNodes[j]);
							// Same restart one level up. A folder is judged only after its own
							// children were pruned, so a folder whose children were all removed is
							// removed too.
							j = -1;
						}
					}
					else
					{
						if (sUserPower.IndexOf("|"+ListTreeView.Nodes[i].ChildNodes[j].Value+"|") == -1)
						{
							ListTreeView.Nodes[i].ChildNodes.Remove(ListTreeView.Nodes[i].ChildNodes[j]);
							j = -1;
						}
					}
				}
				if (ListTreeView.Nodes[i].SelectAction == TreeNodeSelectAction.Expand)
				{
					if (ListTreeView.Nodes[i].ChildNodes.Count <= 0)
					{
						ListTreeView.Nodes.Remove(ListTreeView.Nodes[i]);
						i = -1;
					}
				}
				else
				{
					if (sUserPower.IndexOf("|"+ListTreeView.Nodes[i].Value+"|") == -1)
					{
						ListTreeView.Nodes.Remove(ListTreeView.Nodes[i]);
						i = -1;
					}
				}
			}
		}

        /// <summary>
        /// Finds the first top-level node whose value equals param, puts its text in the title
        /// label and renders its children through RenderChild2. No match returns an empty string.
        /// </summary>
        private string GetChild1(string param)
        {
            var menuChildBuilde = new StringBuilder();
            foreach (TreeNode node in ListTreeView.Nodes)
            {
                if (node.Value.ToString() == param)
                {
                    lblTitle.Text = node.Text.ToString();
                    if (node.ChildNodes.Count > 0)
                    {
                        menuChildBuilde.Append(RenderChild2(node.ChildNodes));
                    }
                    break;
                }
            }
            return menuChildBuilde.ToString();
        }

        /// <summary>
        /// Searches only second-level nodes and returns at the first match, with its children
        /// rendered through RenderChild3. The title label is left unchanged, and no match gives an
        /// empty string.
        /// </summary>
        private string GetChild2(string param)
        {
            var menuChildBuilde = new StringBuilder();
            foreach (TreeNode node1 in ListTreeView.Nodes)
            {
                foreach (TreeNode node2 in node1.ChildNodes)
                {
                    if (node2.Value.ToString() == param)
                    {
                        if (node2.ChildNodes.Count > 0)
                        {
                            menuChildBuilde.Append(RenderChild3(node2.ChildNodes));
                        }
                        return menuChildBuilde.ToString();
                    }
                }
            }

            return menuChildBuilde.ToString();
        }

        /// <summary>
		/// 创建主菜单
		/// </summary>
		protected void Render()
		{
			var menuBuilde = new StringBuilder();
			// Only the top level is rendered here; deeper levels are rendered only when Page_Load
			// receives a param.
			menuBuilde.Append(RenderChild1(ListTreeView.Nodes));
			menus = menuBuilde.ToString();
		}

        /// <summary>
        /// Emits one list item per node with its link, its value as element id, its icon and its
        /// text. Child nodes are not visited.
        /// </summary>
        private string RenderChild1(TreeNodeCollection nodes)
        {
            var builder = new StringBuilder();
            foreach (TreeNode node in nodes)
            {
                builder.Append("<li class=\"menu\">");
                builder.Append("<a href=\"" + node.NavigateUrl + "\" id=\"" + node.Value + "\">");
                builder.Append("<img  src=\"" + node.ImageUrl + "\"/><span  class=\"name\">" + node.Text + "</span><span class=\"arrow\"></span>");
                builder.Append("</a>");
                builder.Append("</li>");
            }
            return builder.ToString();

        }

        private string RenderChild2(TreeNodeCollection nodes)
		{
			var builder = new StringBuilder();
			foreach (TreeNode node in nodes)
			{
				if (node.ChildNodes.Count == 0)
				{
					builder.Append("<li class=\"menu\">");
					builder.Append("<a href=\"" + node.NavigateUrl + "\" id=\"" + node.Value + "\">");
					builder.Append("<img  src=\"" + node.ImageUrl + "\"/><span  class=\"name\">" + node.Text + "</span><span class=\"arrow\"></span>");
					builder.Append("</a>");
					builder.Append("</li>");
				}
				else
				{
					builder.Append("<li class=\"menu\">");
					builder.Append("<a href=\"" + node.NavigateUrl + "\" id=\"" + node.Value + "\">");
					builder.Append("<img  src=\"" + node.ImageUrl + "\"/><span  class=\"name\">" + node.Text + "</span><span class=\"arrow\"></span>");
					builder.Append("</a>");
					builder.Append("</li>");
					// A node with children also gets a hidden list of them whose id wraps the
					// value in f and d, e.g. value 12 gives f12d.
					builder.Append("<ul id=\"f" + node.Value + "d\" style=\"display: none;\" >\n");
					builder.Append(RenderChild3(node.ChildNodes));
					builder.Append("</ul>\n");
				}

			}
			return builder.ToString();
		}

		/// <summary>
		/// Flat rendering of the deepest shown level, with the same item markup as RenderChild1.
		/// </summary>
		private string RenderChild3(TreeNodeCollection nodes)
		{
			var builder = new StringBuilder();
			foreach (TreeNode node in nodes)
			{
                builder.Append("<li class=\"menu\">");
                builder.Append("<a href=\"" + node.NavigateUrl + "\" id=\"" + node.Value + "\">");
                builder.Append("<img  src=\"" + node.ImageUrl + "\"/><span  class=\"name\">" + node.Text + "</span><span class=\"arrow\"></span>");
                builder.Append("</a>");
                builder.Append("</li>");
			}

			return builder.ToString();
		}
	}
}
