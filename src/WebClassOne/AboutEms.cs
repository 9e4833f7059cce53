/*
 * Data access for mail collection, against PostgreSQL through Npgsql. Every public method goes
 * through one of three helpers: Fill for result sets, Scalar for a single value and Execute for
 * row counts. Each helper opens its own connection from the EmsDb connection string and binds
 * positional values through Command. UserLoginCheck is the only method that writes the public
 * sender and sub-branch fields, so they stay empty until a login succeeds. Many of the optional
 * filters treat an empty string as "match anything".
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace WebClassOne
{
    /// <summary>
    /// 邮件收寄的数据访问（PostgreSQL）。
    /// </summary>
    public class AboutEms
    {
        public string sFromUserId = "";
        public string sFromName = "";
        public string sSubBranch = "";
        public string sSubBranchCode = "";

        /// <summary>
        /// Read each time an instance is constructed; if there is no EmsDb entry, construction
        /// fails with a null reference.
        /// </summary>
        private string sConn = ConfigurationManager.ConnectionStrings["EmsDb"].ConnectionString;

        private NpgsqlCommand Command(NpgsqlConnection conn, string sSql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sSql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? "");
            return cmd;
        }

        /// <summary>
        /// The adapter opens and closes the connection itself. sTable becomes the name of the
        /// DataTable in the DataSet, and callers read it as Tables[0].
        /// </summary>
        private DataSet Fill(string sTable, string sSql, params object[] values)
        {
            DataSet ds = new DataSet();
            using (NpgsqlConnection conn = new NpgsqlConnection(sConn))
            {
                NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(Command(conn, sSql, values));
                adapter.Fill(ds, sTable);
            }
            return ds;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back; callers that
        /// use Convert.ToString turn that null into "".
        /// </summary>
        private object Scalar(string sSql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(sConn))
            {
                conn.Open();
                return Command(conn, sSql, values).ExecuteScalar();
            }
        }

        private int Execute(string sSql, params object[] values)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(sConn))
            {
                conn.Open();
                return Command(conn, sSql, values).ExecuteNonQuery();
            }
        }

        public string Get_SubBranch_Name(string sSubBranchCode)
        {
            return Convert.ToString(Scalar("select tSubBranch from tSubBranch where tSubBranchCode=@p0", sSubBranchCode));
        }

        public string Get_SubBranch_TipCode(string sSubBranchCode)
        {
            return Convert.ToString(Scalar("select tTipCode from tSubBranch where tSubBranchCode=@p0", sSubBranchCode));
        }

        /// <summary>
        /// sNew为"F"时核对密码；为"T"时（验证码已核对）新建寄件人或重设其密码。返回寄件人ID，失败返回""。
        /// </summary>
        public string UserLoginCheck(string sName, string sMobile, string sPassword, string sNew, string sSubBranchName, string sCode, string sFromUserIdCook)
        {
            // Looks the sender up by mobile when one is given, otherwise by name. If several rows
            // match, only Rows[0] is used below, and the query has no ORDER BY that decides which
            // row that is.
            DataTable dt = sMobile != ""
                ? Fill("tFromUser", "select * from tFromUser where tMobile=@p0", sMobile).Tables[0]
                : Fill("tFromUser", "select * from tFromUser where tFromName=@p0", sName).Tables[0];
            string sId = "";
            // In password mode the id is set only when a row exists and its stored password equals
            // sPassword exactly; otherwise sId stays "" and the method returns "".
            if (sNew == "F")
            {
                if (dt.Rows.Count > 0 && dt.Rows[0]["tPassword"].ToString() == sPassword)
                    sId = dt.Rows[0]["iFromUserId"].ToString();
            }
            else if (dt.Rows.Count == 0)
            {
                // Any sNew other than "F" means code mode. With no matching row, a new sender is
                // inserted, and RETURNING hands back the generated id as the scalar.
                sId = Scalar("insert into tFromUser (tFromName, tMobile, tPassword) values (@p0, @p1, @p2) returning iFromUserId", sName, sMobile, sPassword).ToString();
            }
            else
            {
                // An existing sender keeps its id and gets the new password; the id is compared as
                // text because sId is a string.
                sId = dt.Rows[0]["iFromUserId"].ToString();
                Execute("update tFromUser set tPassword=@p1 where cast(iFromUserId as varchar)=@p0", sId, sPassword);
            }
            if (sId == "")
                return "";

            // A non-empty sCode rebinds the sender to that sub-branch on every login, overwriting
            // any earlier one; with no code, the stored sub-branch is kept.
            if (!String.IsNullOrEmpty(sCode))
                Execute("update tFromUser set tSubBranch=@p1, tSubBranchCode=@p2 where cast(iFromUserId as varchar)=@p0", sId, sSubBranchName, sCode);

            // Re-reads the row after the updates, so the public fields carry the sub-branch just
            // written. Rows[0] exists because sId was either read from tFromUser or just inserted
            // into it.
            DataRow row = FromUser_List("tFromUser", sId).Tables[0].Rows[0];
            sFromUserId = sId;
            sFromName = row["tFromName"].ToString();
            sSubBranch = row["tSubBranch"].ToString();
            sSubBranchCode = row["tSubBranchCode"].ToString();
            return sId;
        }

        /// <summary>
        /// Matches the id as text, so a non-numeric sFromUserId returns an empty table instead of
        /// failing a cast.
        /// </summary>
        public DataSet FromUser_List(string sTable, string sFromUserId)
        {
            return Fill(sTable, "select * from tFromUser where cast(iFromUserId as varchar)=@p0", sFromUserId);
        }

        /// <summary>
        /// 用户可打开的菜单值，形如"|M11|M21|"。
        /// </summary>
        public string Get_UserPower(string sFromUserId)
        {
            // Returns "" when the id is unknown or tUserPower is NULL.
            return Convert.ToString(Scalar("select tUserPower from tFromUser where cast(iFromUserId as varchar)=@p0", sFromUserId));
        }

        public DataSet MailList_Query(string sTable, string sFromUserId, string sSubBranch, string sFromName, string sReciName, string sEmsNo, string sFromUser)
        {
            // The sub-branch always filters. Sender name, recipient name and mail number each
            // narrow the result only when non-empty, so "" for all three lists every mail of the
            // sub-branch in mail-number order.
            return Fill(sTable, "select tEmsNo, tFromName, tReciName, tReciMobile, tReciPhone, tReciAddr from tMailList"
                + " where tSubBranch=@p0 and (@p1='' or tFromName=@p1) and (@p2='' or tReciName=@p2) and (@p3='' or tEmsNo=@p3) order by tEmsNo",
                sSubBranch, sFromName, sReciName, sEmsNo);
        }

        public DataSet MailList_SubBranch_Sum(string sTable)
        {
            // Counts mails awaiting pickup (tDeliverNo still '') per sub-branch; a NULL tDeliverNo
            // does not compare equal to '', so those rows are not counted.
            return Fill(sTable, "select tSubBranch, count(*) as iCount from tMailList where tDeliverNo='' group by tSubBranch order by tSubBranch");
        }

        public DataSet MailList_Sum(string sTable, string sSubBranch)
        {
            return Fill(sTable, "select tFromName, count(*) as iCount from tMailList where tDeliverNo='' and tSubBranch=@p0 group by tFromName order by tFromName", sSubBranch);
        }

        /// <summary>
        /// 寄件人的邮件；sEmsNo不为空时只取该邮件，sType为"1"时只取待取件的。
        /// </summary>
        public DataSet MailList_List_FromName(string sTable, string sFromName, string sSubBranch, string sEmsNo, string sType)
        {
            // (@p3<>'1' or tDeliverNo='') keeps every mail unless sType is "1", in which case only
            // mails awaiting pickup remain. An empty sEmsNo keeps all of the sender's mails.
            return Fill(sTable, "select tEmsNo, tReciName, tReciMobile, tReciAddr, mPostage from tMailList"
                + " where tFromName=@p0 and tSubBranch=@p1 and (@p2='' or tEmsNo=@p2) and (@p3<>'1' or tDeliverNo='') order by tEmsNo",
                sFromName, sSubBranch, sEmsNo, sType);
        }

        public string Get_FromUser_FromName(string sPassword)
        {
            // Finds a manager with this password. If several share it, limit 1 takes any one of
            // them; no match returns "".
            return Convert.ToString(Scalar("select tFromName from tFromUser where bManager and tPassword=@p0 limit 1", sPassword));
        }

        public string Get_MailList_DeliverNo(string sDeliverDate)
        {
            // Batch number is the date as yyyyMMddHHmmss followed by the sequence value modulo
            // 10000, left-padded to four digits: 12345 gives suffix 2345, and 7 gives 0007.
            // DateTime.Parse throws if sDeliverDate cannot be parsed.
            return Scalar("select @p0 || lpad(cast(nextval('sDeliverNo') % 10000 as varchar), 4, '0')",
                DateTime.Parse(sDeliverDate).ToString("yyyyMMddHHmmss")).ToString();
        }

        public int MailList_Update_DeliverNo(string sEmsNo, string sDeliverNo, string sDeliverMan, string sDeliverDate)
        {
            // The tDeliverNo='' condition makes pickup one-time: a mail already picked up is left
            // alone and counts 0, so callers can add up the return values to get the number of
            // successes.
            return Execute("update tMailList set tDeliverNo=@p1, tDeliverMan=@p2, dDeliverDate=cast(@p3 as timestamp) where tEmsNo=@p0 and tDeliverNo=''",
                sEmsNo, sDeliverNo, sDeliverMan, sDeliverDate);
        }

        public DataSet MailList_DeliverDate_Sum(string sTable, string sSubBranch, string sMonth)
        {
            // Unsettled picked-up mails (count 1 plus postage) and unsettled box sales (count 1
            // plus amount) are merged into one row per day. ROLLUP adds a NULL-day total row,
            // which coalesce labels and nulls last puts at the end. An empty sMonth keeps every
            // day; otherwise only days starting with that prefix are kept.
            return Fill(sTable, "select coalesce(tDay, '合计') as tDeliverDate, sum(iMail) as iMailCount, sum(mMail) as mMailMoney, sum(iBox) as iBoxCount, sum(mBox) as mBoxMoney from ("
                + " select to_char(dDeliverDate, 'YYYY-MM-DD') as tDay, 1 as iMail, mPostage as mMail, 0 as iBox, 0 as mBox from tMailList where tSubBranch=@p0 and tDeliverNo<>'' and not bSettled"
                + " union all select to_char(dSaleDate, 'YYYY-MM-DD'), 0, 0, 1, mMoney from tBoxSale where tSubBranch=@p0 and not bSettled) d"
                + " where @p1='' or tDay like @p1 || '%' group by rollup(tDay) order by tDay nulls last", sSubBranch, sMonth);
        }

        public DataSet MailList_Settled_Sum(string sTable, string sSubBranch)
        {
            // Settled mails summed per delivery month, with the same labelled ROLLUP total; box
            // sales are not included.
            return Fill(sTable, "select coalesce(tMonth, '合计') as tMonth, count(*) as iMailCount, sum(mPostage) as mMailMoney from ("
                + " select to_char(dDeliverDate, 'YYYY-MM') as tMonth, mPostage from tMailList where tSubBranch=@p0 and bSettled) d"
                + " group by rollup(tMonth) order by tMonth nulls last", sSubBranch);
        }

        public DataSet MailList_Unsettle_List(string sTable, string sSubBranch, string sMonth, string sDeliverDate)
        {
            // A non-empty sDeliverDate selects that single day and sMonth is ignored. Otherwise
            // the month prefix applies, and an empty sMonth matches every month.
            return Fill(sTable, "select tEmsNo, tFromName, tReciName, mPostage, to_char(dDeliverDate, 'YYYY-MM-DD HH24:MI') as tDeliverDate, tDeliverMan from tMailList"
                + " where tSubBranch=@p0 and tDeliverNo<>'' and not bSettled and (case when @p2<>'' then to_char(dDeliverDate, 'YYYY-MM-DD')=@p2 else to_char(dDeliverDate, 'YYYY-MM') like @p1 || '%' end)"
                + " order by dDeliverDate, tEmsNo", sSubBranch, sMonth, sDeliverDate);
        }

        public DataSet BoxSale_Unsettle_List(string sTable, string sSubBranch, string sMonth, string sDeliverDate)
        {
            // Same day-or-month rule as the mail list, applied to the sale date.
            return Fill(sTable, "select tBoxName, mMoney, to_char(dSaleDate, 'YYYY-MM-DD HH24:MI') as tSaleDate from tBoxSale"
                + " where tSubBranch=@p0 and not bSettled and (case when @p2<>'' then to_char(dSaleDate, 'YYYY-MM-DD')=@p2 else to_char(dSaleDate, 'YYYY-MM') like @p1 || '%' end)"
                + " order by dSaleDate", sSubBranch, sMonth, sDeliverDate);
        }
    }
}
