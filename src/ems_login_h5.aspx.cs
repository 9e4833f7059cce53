/*
 * Signs a sender in, either by password or by a four-digit code sent by SMS. The first load fills
 * the sub-branch boxes from the code query value and reads a saved user id. btnLogin2 switches
 * which input table is visible, and that visibility decides the login mode. btnSendCode stores the
 * mobile number and code in session before posting the SMS, and btnLogin compares against that
 * value. A successful login writes session values and a long-lived cookie, then redirects to the
 * index page with the user id.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;

using WebClassOne;

namespace WebEMS.MobileEms
{
	/// <summary>
	/// ems_login_h5 的摘要说明。
	/// </summary>
	public partial class ems_login_h5 : System.Web.UI.Page
	{
        public WebClassOne.AboutEms ems = new WebClassOne.AboutEms();
        public string sFromUserId;
        public string sFromName;
        public string sSubBranchCode;
        public string sSubBranch;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
                sFromUserId = "";
                // A present, non-empty code value fills both sub-branch boxes. The user id then
                // comes from session first and from the EmsFromUserCook cookie second.
                if (Request.QueryString["code"] != "" && Request.QueryString["code"] != null)
                {
                    sSubBranchCode = Request.QueryString["code"].ToString() ?? "";
                    sSubBranch = ems.Get_SubBranch_Name(sSubBranchCode);
                    txtSubBranch.Text = sSubBranch;
                    txtSubBranchCode.Text = sSubBranchCode;
                    if (Session["FromUserId"] != null)
                    {
                        sFromUserId = Session["FromUserId"].ToString();
                    }
                    else
                    {
                        if (Request.Cookies["EmsFromUserCook"] != null)
                        {
                            sFromUserId = Request.Cookies["EmsFromUserCook"]["fromuserid"].ToString();
                        }
                    }
                }
                else
                {
                    // Without a code, only the cookie supplies the saved user id.
                    if (Request.Cookies["EmsFromUserCook"] != null)
                    {
                        sFromUserId = Request.Cookies["EmsFromUserCook"]["fromuserid"].ToString();
                    }
                }
			}
		}

		protected void btnLogin_Click(object sender, System.EventArgs e)
		{
            string sUserId = "";
            string sFromUserId = "";
            string sFromUserName = txtFromName.Text.ToString();
            string sMobile = txtMobile.Text.ToString().Trim();
            string sPassword = txtPassword.Text.ToString();
            string sPasswordNew = txtPasswordNew.Text.ToString();
            string sSubBranchName = txtSubBranch.Text.ToString();
            string sSubBranchCode = txtSubBranchCode.Text.ToString();
            string sErr = "";
            // An empty mobile number is accepted alongside an 11-character one. Any other length
            // only shows the alert at the end.
            if (sMobile.Length == 11 || sMobile.Length == 0)
            {
                if (Request.Cookies["EmsFromUserCook"] != null)
                {
                    // The id saved by an earlier login's cookie is passed to UserLoginCheck;
                    // without the cookie it stays empty.
                    sFromUserId = Request.Cookies["EmsFromUserCook"]["fromuserid"].ToString();
                }
                // A hidden code table means password mode: the check gets txtPassword and the flag
                // F.
                if (tabIdentify.Visible == false)
                {
                    sUserId = ems.UserLoginCheck(sFromUserName, sMobile, sPassword, "F", sSubBranchName, sSubBranchCode, sFromUserId);
                    if (sUserId == "")
                    {
                        sErr = "用户名与密码不匹配，请重新输入！";
                        //注册脚本
                        Response.Write("<script>alert('" + sErr + "')</script>");
                    }
                    else
                    {
                        // Session values are read from the ems object's fields after a successful
                        // check. They must be set before the redirect, because the index page
                        // keeps its query id only when it equals Session FromUserId.
                        Session["FromUserId"] = ems.sFromUserId;
                        Session["FromName"] = ems.sFromName;
                        Session["SubBranch"] = ems.sSubBranch;
                        Session["SubBranchCode"] = ems.sSubBranchCode;

                        HttpCookie aCookie;
                        aCookie = new HttpCookie("EmsFromUserCook");
                        // The cookie lasts 1000 days from now and carries the same four values as
                        // the session.
                        aCookie.Expires = System.DateTime.Now.AddDays(1000);
                        aCookie.Values.Add("fromuserid", ems.sFromUserId);
                        aCookie.Values.Add("fromname", ems.sFromName);
                        aCookie.Values.Add("subbranch", ems.sSubBranch);
                        aCookie.Values.Add("subbranchcode", ems.sSubBranchCode);
                        Response.AppendCookie(aCookie);

                        string sRetURL = "ems_index_h5.aspx?id=" + ems.sFromUserId;
                        Session["ems_login_h5_RetURL"] = sRetURL;
                        Response.Redirect(sRetURL);
                    }
                }
                else
                {
                    // The stored value is mobile:code, so both must match what btnSendCode used.
                    // E.g. code 4821 sent to 12345678901 is stored as 12345678901:4821, and the
                    // right code entered with a changed number fails.
                    if (Convert.ToString(Session["MobileCode"]) == sMobile + ":" + txtIdentifyCode.Text.ToString())
                    {
                        // Code mode passes txtPasswordNew and the flag T to the same check.
                        sUserId = ems.UserLoginCheck(sFromUserName, sMobile, sPasswordNew, "T", sSubBranchName, sSubBranchCode, sFromUserId);
                        if (sUserId == "")
                        {
                            sErr = "用户名与密码不匹配，请重新输入！";
                            //注册脚本
                            Response.Write("<script>alert('" + sErr + "')</script>");
                        }
                        else
                        {
                            Session["FromUserId"] = ems.sFromUserId;
                            Session["FromName"] = ems.sFromName;
                            Session["SubBranch"] = ems.sSubBranch;
                            Session["SubBranchCode"] = ems.sSubBranchCode;

                            HttpCookie aCookie;
                            aCookie = new HttpCookie("EmsFromUserCook");
                            aCookie.Expires = System.DateTime.Now.AddDays(1000);
                            aCookie.Values.Add("fromuserid", ems.sFromUserId);
                            aCookie.Values.Add("fromname", ems.sFromName);
                            aCookie.Values.Add("subbranch", ems.sSubBranch);
                            aCookie.Values.Add("subbranchcode", ems.sSubBranchCode);
                            Response.AppendCookie(aCookie);

                            string sRetURL = "ems_index_h5.aspx?id=" + ems.sFromUserId;
                            Session["ems_login_h5_RetURL"] = sRetURL;
                            Response.Redirect(sRetURL);
                        }
                    }
                    else
                    {
                        sErr = "验证码不正确，请重新输入！";
                        Response.Write("<script>alert('" + sErr + "')</script>");
                    }
                }
            }
            else
            {
                sErr = "寄件人手机号必须是11位！";
                Response.Write("<script>alert('" + sErr + "')</script>");
            }
		}

        /// <summary>
        /// The button text names the mode it switches to. While it reads 密码登录, a click shows the
        /// password table and hides the code table; otherwise it does the reverse.
        /// </summary>
        protected void btnLogin2_Click(object sender, System.EventArgs e)
        {
            if (btnLogin2.Text.ToString() == "密码登录")
            {
                btnLogin2.Text = "验证码登录";
                tabPassword.Visible = true;
                tabIdentify.Visible = false;
            }
            else
            {
                btnLogin2.Text = "密码登录";
                tabPassword.Visible = false;
                tabIdentify.Visible = true;
            }
        }
        /// <summary>
        /// 模拟POST请求
        /// </summary>
        /// <param name="posturl"></param>
        /// <param name="postData"></param>
        /// <returns></returns>
        public static String PostData(string posturl, string postData)
        {
            // Sends postData as a UTF-8 form POST to posturl and returns the response body, also
            // read as UTF-8.
            Stream outstream = null;
            Stream instream = null;
            StreamReader sr = null;
            HttpWebResponse response = null;
            HttpWebRequest request = null;
            Encoding encoding = System.Text.Encoding.UTF8;
            byte[] data = encoding.GetBytes(postData);
            // 准备请求...
            try
            {
                // 设置参数
                request = WebRequest.Create(posturl) as HttpWebRequest;
                // A new container on each call means no cookies carry over between posts.
                CookieContainer cookieContainer = new CookieContainer();
                request.CookieContainer = cookieContainer;
                request.AllowAutoRedirect = true;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The length is the UTF-8 byte count and must be set before the request stream is
                // opened.
                request.ContentLength = data.Length;
                outstream = request.GetRequestStream();
                outstream.Write(data, 0, data.Length);
                outstream.Close();
                //发送请求并获取相应回应数据
                response = request.GetResponse() as HttpWebResponse;
                //直到request.GetResponse()程序才开始向目标网页发送Post请求
                instream = response.GetResponseStream();
                sr = new StreamReader(instream, encoding);
                //返回结果网页（html）代码
                string content = sr.ReadToEnd();
                return content;
            }
            catch (Exception ex)
            {
                // Any failure returns the exception message in place of a body, so callers get
                // text either way.
                return ex.Message;
            }
            finally
            {
                // Closing the reader also closes the response stream it wraps. The request stream
                // was already closed after writing.
                if (sr != null) sr.Close();
                if (response != null) response.Close();
            }
        }

        protected void btnSendCode_Click(object sender, System.EventArgs e)
        {
            string sUid = "YOUR_SMS_UID";
            string sKey = "YOUR_SMS_KEY";
            string sMobile = txtMobile.Text.ToString().Trim();
            byte[] rb = new byte[4];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(rb);
            }
            // Four random bytes read as an unsigned integer, taken modulo 9000 and offset by 1000,
            // give a code from 1000 to 9999. E.g. 123456 % 9000 = 6456, giving 7456.
            int iValue = 1000 + (int)(BitConverter.ToUInt32(rb, 0) % 9000);
            // Storing the number with the code ties the code to this mobile. A later send
            // overwrites it.
            Session["MobileCode"] = sMobile + ":" + iValue.ToString().Trim();
            string sSmsText = "您的验证码是：" + iValue + "。请不要把验证验泄露给其他人。";
            // The gateway address comes from the SmsPostUrl application setting, and all four form
            // values are URL-encoded before formatting.
            string posturl = System.Configuration.ConfigurationManager.AppSettings["SmsPostUrl"];
            string postData = "Uid={0}&key={1}&smsMob={2}&smsText={3}";
            postData = string.Format(postData, HttpUtility.UrlEncode(sUid), HttpUtility.UrlEncode(sKey), HttpUtility.UrlEncode(sMobile), HttpUtility.UrlEncode(sSmsText));
            // Whatever PostData returns, gateway reply or exception message, is written straight
            // into the page output.
            Response.Write(PostData(posturl, postData));
            // Hiding the button stops further sends from this page view.
            btnSendCode.Visible = false;
        }
	}
}
