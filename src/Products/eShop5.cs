/*
 * Sends a daily turnover summary to decision makers during the one minute that matches a
 * configured time. Both classes read a slash-separated settings string from GetMessageInfoAuto and
 * choose recipients by GlobalVar.SendType. For each recipient's branch scope they build a text of
 * sales amount, cost and gross profit. They then queue a WeChat message or send an SMS according
 * to the send_type system parameter, logging each SMS result. eShop5 takes the same steps as
 * eShopfs5, using early returns instead of nesting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using EVMETOR.AutoMess.DAL;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.BLL;

namespace EVMETOR.AutoMess.Products
{
    public class eShopfs5
    {
        #region===发送营业额===
        /// <summary>
        /// 发送营业额
        /// </summary>
        public void SendDetailMessageToDecisionMaker()
        {
            EVMETOR.AutoMess.BLL.DataOfSqlServer dosMaster = new EVMETOR.AutoMess.BLL.DataOfSqlServer();
            DataTable dt = dosMaster.GetMessageInfoAuto();
            // daysum is split on '/' into the fields used below. Field 0 turns sending off when it
            // is "0", and "1" also allows the extra SMS; field 1 is the send time; field 2 is a
            // mobile number for an all-branch summary; field 3 turns on per-recipient sending when
            // it is "1". For example, "1/08:30//1" sends per-recipient summaries at 08:30 and no
            // all-branch summary. An empty settings table throws at Rows[0], and fewer than four
            // fields throws when field 3 is read.
            string daysum = dt.Rows[0]["daysum"].ToString();
            string[] daynum = daysum.Split(new char[] { '/' });

            if (daynum[0] == "0")
            {
                return;
            }

            if (string.IsNullOrEmpty(daysum))
            {
                return;
            }

            if ((daynum.Length == 0) || string.IsNullOrEmpty(daynum[0]))
            {
                return;
            }
            // Only the hour and minute of the configured time are compared, and the date part is
            // ignored; with 08:30 configured the body runs on calls made between 08:30:00 and
            // 08:30:59 local time.
            DateTime time = Convert.ToDateTime(daynum[1].Trim());
            string h = time.ToString("HH");
            string mi = time.ToString("mm");
            DateTime nowTime = System.DateTime.Now;

            if (Convert.ToInt32(h) == nowTime.Hour && Convert.ToInt32(mi) == nowTime.Minute)
            {

                ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + nowTime.ToString() + "\r\n");
                //每个总店人员
                DataTable dtMaster = new DataTable();

                // SendType values "0", "1" and "2" each choose a different recipient query; any
                // other value leaves dtMaster with no rows, so no per-recipient message goes out.
                if (GlobalVar.SendType == "0")
                {
                    dtMaster = dosMaster.GetNoteRmp();
                }
                else if (GlobalVar.SendType == "1")
                {
                    dtMaster = dosMaster.GetWxrmp();
                }
                else if (GlobalVar.SendType == "2")
                {
                    dtMaster = dosMaster.GetWxAndSmsrmp();
                }
                //判断该买家是否存在开启发送营业额
                if (daynum[3] == "1")//
                {
                    // lst holds one recipient's branch scope and is cleared at the end of each
                    // pass; every continue below happens before anything has been added, so no
                    // scope carries over to the next recipient.
                    List<string> lst = new List<string>();
                    // Recipient columns as used here: 0 is the level, 1 and 5 are SMS numbers, 2
                    // is the area, 3 is the branch, and 4 is the id passed to the WeChat calls.
                    foreach (DataRow dr in dtMaster.Rows)
                    {
                        //根据地区
                        dt = new DataTable();
                        // Headquarters rows get the "ALL" scope. Area rows expand to every branch
                        // GetBranchByArea returns for column 2, and are skipped when the area is
                        // blank or has no branches. Any other row uses its own branch from column
                        // 3 and is skipped when that is blank.
                        if (dr[0].ToString().Equals("总部"))
                        {
                            lst.Add("ALL");
                        }
                        else if (dr[0].ToString().Equals("区域"))
                        {

                            if (string.IsNullOrEmpty(dr[2].ToString()))
                            {
                                continue;
                            }
                            //根据地区获取下面的门店
                            DataTable dtTemp = dosMaster.GetBranchByArea(dr[2].ToString());
                            if (dtTemp == null || dtTemp.Rows.Count <= 0)
                            {
                                continue;
                            }
                            foreach (DataRow item in dtTemp.Rows)
                            {
                                lst.Add(item[0].ToString());
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(dr[3].ToString()))
                            {
                                continue;
                            }
                            lst.Add(dr[3].ToString());

                        }
                        // A null or empty sales result becomes the no-business text; otherwise
                        // each row adds one amount, cost and profit sentence, with no separator
                        // between rows.
                        dt = dosMaster.GetSaleData(lst);
                        string Jugleinfo = "";
                        if (dt == null || dt.Rows.Count < 1)
                        {
                            Jugleinfo = "今天没有营业。";
                        }
                        else
                        {
                            for (int kk = 0; kk <= dt.Rows.Count - 1; kk++)
                            {
                                Jugleinfo = Jugleinfo + "总销售金额为：" + dt.Rows[kk][0].ToString() + "，总销售成本为：" + dt.Rows[kk][1].ToString() + "，总销售毛利为：" + dt.Rows[kk][2].ToString();
                            }
                        }

                        // send_type is read from the system parameters on each check, separately
                        // from GlobalVar.SendType. The WeChat message is queued only when
                        // send_type is not "0" and IsSendWeiXin returns false for column 4 at
                        // nowTime.
                        if (SIGfunc.GetSysParm("send_type", "0") != "0" && !dosMaster.IsSendWeiXin(nowTime, dr[4].ToString()))
                        {
                            //微信
                            dosMaster.Eshop5InsertJugleWX(dr[4].ToString(), "K", Jugleinfo, dr[3].ToString());
                        }

                        // SMS goes out unless send_type is "1". The number comes from column 1
                        // when send_type is "0" and from column 5 otherwise, but the log always
                        // records column 1. A send exception is logged with its text, and the loop
                        // goes on to the next recipient.
                        if (SIGfunc.GetSysParm("send_type", "0") != "1")
                        {
                            try
                            {
                                //短信发送 
                                EVMETOR.AutoMess.BLL.SendMessage se = new SendMessage();
                                string backjsonstr = string.Empty;
                                if (se.SendMessageByJxt(Jugleinfo, SIGfunc.GetSysParm("send_type", "0") == "0" ? dr[1].ToString() : dr[5].ToString(), out backjsonstr))
                                {
                                    dosMaster.InsertLog(Jugleinfo, dr[1].ToString(), "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception exmms)
                            {
                                dosMaster.InsertLog(Jugleinfo + "错误" + exmms.ToString(), dr[1].ToString(), "每日营业情况自动发送", "决策者");
                            }
                        }
                        lst.Clear();
                    }
                }

                #region 关闭发送客户经理营业额，客户经理账号和决策者相同不执行第二次，减少判断
                //判断管辖自己门店营业额
                if (!string.IsNullOrEmpty(daynum[2]))
                {
                    //查询昨日营业情况
                    List<string> lst = new List<string>();
                    // When field 2 holds a number, a summary over the "ALL" scope is sent to it as
                    // well, whatever field 3 and the recipient table say.
                    lst.Add("ALL");
                    dt = dosMaster.GetSaleData(lst);
                    string Jugleinfo = "";
                    if (dt == null || dt.Rows.Count < 1)
                    {
                        Jugleinfo = "今天没有营业。";
                    }
                    else
                    {
                        for (int kk = 0; kk <= dt.Rows.Count - 1; kk++)
                        {
                            Jugleinfo = Jugleinfo + "总销售金额为：" + dt.Rows[kk][0].ToString() + "，总销售成本为：" + dt.Rows[kk][1].ToString() + "，总销售毛利为：" + dt.Rows[kk][2].ToString();
                        }
                    }
                    if (SIGfunc.GetSysParm("send_type", "0") != "0")
                    {
                        //微信
                        string icid = SIGfunc.GetCardIDByMobile(daynum[2]);
                        // The WeChat target is the card id that GetCardIDByMobile returns for the
                        // field-2 number.
                        if (!dosMaster.IsSendWeiXin(nowTime, icid))
                        {
                            dosMaster.Eshop5InsertJugleWX(icid, "K", Jugleinfo);
                        }
                    }

                    // This SMS needs both send_type other than "1" and field 0 equal to "1"; a
                    // field 0 value such as "2" gets past the first check but never sends this
                    // SMS.
                    if (SIGfunc.GetSysParm("send_type", "0") != "1")
                    {
                        //如果是短信，并且是管辖
                        if (daynum[0].Equals("1"))
                        {
                            try
                            {
                                //短信发送 
                                EVMETOR.AutoMess.BLL.SendMessage se = new SendMessage();
                                string backjsonstr = string.Empty;
                                if (se.SendMessageByJxt(Jugleinfo, daynum[2], out backjsonstr))
                                {
                                    dosMaster.InsertLog(Jugleinfo, daynum[2], "每日营业情况自动发送", "决策者");
                                }
                            }
                            catch (Exception exmms)
                            {
                                dosMaster.InsertLog(Jugleinfo + "错误" + exmms.ToString(), daynum[2], "每日营业情况自动发送", "决策者");
                            }
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
    }

    /// <summary>
    /// Same daily summary as eShopfs5; eShopXN6 inherits this method unchanged.
    /// </summary>
    public class eShop5
    {
        #region===发送营业额===
        /// <summary>
        /// 发送营业额
        /// </summary>
        public void SendDetailMessageToDecisionMaker()
        {
            EVMETOR.AutoMess.BLL.DataOfSqlServer dosMaster = new EVMETOR.AutoMess.BLL.DataOfSqlServer();
            DataTable dtInfo = dosMaster.GetMessageInfoAuto();
            // An empty settings table throws at Rows[0] before any of the checks below.
            string daysum = dtInfo.Rows[0]["daysum"].ToString();
            string[] daynum = daysum.Split(new char[] { '/' });

            if (daynum[0] == "0")
            {
                return;
            }

            if (string.IsNullOrEmpty(daysum))
            {
                return;
            }

            if ((daynum.Length == 0) || string.IsNullOrEmpty(daynum[0]))
            {
                return;
            }
            DateTime sendTime = Convert.ToDateTime(daynum[1].Trim());
            string hour = sendTime.ToString("HH");
            string minute = sendTime.ToString("mm");
            DateTime nowTime = System.DateTime.Now;

            // Returns unless both the local hour and minute equal the configured ones; for
            // example, configured 21:05 and a call at 21:06 exits here.
            if (Convert.ToInt32(hour) != Convert.ToInt32(nowTime.Hour) || Convert.ToInt32(minute) != Convert.ToInt32(nowTime.Minute))
            {
                return;
            }

            ErrorLog.WriteOtherLog("JugleInfo", "执行时间：" + nowTime.ToString() + "\r\n");
            //每个总店人员
            DataTable dtMaster = new DataTable();
            if (GlobalVar.SendType == "0")
            {
                dtMaster = dosMaster.GetNoteRmp();
            }
            else if (GlobalVar.SendType == "1")
            {
                dtMaster = dosMaster.GetWxrmp();
            }
            else if (GlobalVar.SendType == "2")
            {
                dtMaster = dosMaster.GetWxAndSmsrmp();
            }

            //判断该买家是否存在开启发送营业额
            if (daynum[3] == "1")
            {
                // branches is shared across recipients and cleared after each one; each continue
                // below comes before any add, so the list is already empty when a recipient is
                // skipped.
                List<string> branches = new List<string>();
                foreach (DataRow dr in dtMaster.Rows)
                {
                    DataTable dtSale = new DataTable();
                    // Headquarters rows get "ALL", area rows expand to the branches of their area
                    // in column 2, and other rows use their column 3 branch; a blank value or an
                    // area with no branches skips the recipient.
                    if (dr[0].ToString().Equals("总部"))
                    {
                        branches.Add("ALL");
                    }
                    else if (dr[0].ToString().Equals("区域"))
                    {
                        if (string.IsNullOrEmpty(dr[2].ToString()))
                        {
                            continue;
                        }
                        //根据地区获取下面的门店
                        DataTable dtArea = dosMaster.GetBranchByArea(dr[2].ToString());
                        if (dtArea == null || dtArea.Rows.Count <= 0)
                        {
                            continue;
                        }
                        foreach (DataRow branchRow in dtArea.Rows)
                        {
                            branches.Add(branchRow[0].ToString());
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(dr[3].ToString()))
                        {
                            continue;
                        }
                        branches.Add(dr[3].ToString());
                    }

                    dtSale = dosMaster.GetSaleData(branches);
                    string saleInfo = "";
                    if (dtSale == null || dtSale.Rows.Count < 1)
                    {
                        saleInfo = "今天没有营业。";
                    }
                    else
                    {
                        // Each sales row appends its own sentence, so three rows yield three
                        // sentences run together in one message.
                        for (int row = 0; row <= dtSale.Rows.Count - 1; row++)
                        {
                            saleInfo = saleInfo + "总销售金额为：" + dtSale.Rows[row][0].ToString() + "，总销售成本为：" + dtSale.Rows[row][1].ToString() + "，总销售毛利为：" + dtSale.Rows[row][2].ToString();
                        }
                    }

                    // The WeChat message needs send_type other than "0" and IsSendWeiXin returning
                    // false for the column-4 id at nowTime.
                    if (SIGfunc.GetSysParm("send_type", "0") != "0" && !dosMaster.IsSendWeiXin(nowTime, dr[4].ToString()))
                    {
                        //微信
                        dosMaster.Eshop5InsertJugleWX(dr[4].ToString(), "K", saleInfo, dr[3].ToString());
                    }

                    if (SIGfunc.GetSysParm("send_type", "0") != "1")
                    {
                        try
                        {
                            //短信发送
                            EVMETOR.AutoMess.BLL.SendMessage sender = new SendMessage();
                            string backJson = string.Empty;
                            // Column 1 is used when send_type is "0" and column 5 otherwise, while
                            // both the success log and the failure log record column 1.
                            string mobile = SIGfunc.GetSysParm("send_type", "0") == "0" ? dr[1].ToString() : dr[5].ToString();
                            if (sender.SendMessageByJxt(saleInfo, mobile, out backJson))
                            {
                                dosMaster.InsertLog(saleInfo, dr[1].ToString(), "每日营业情况自动发送", "决策者");
                            }
                        }
                        catch (Exception exSend)
                        {
                            // A failed send is logged with the exception text and does not stop
                            // the remaining recipients.
                            dosMaster.InsertLog(saleInfo + "错误" + exSend.ToString(), dr[1].ToString(), "每日营业情况自动发送", "决策者");
                        }
                    }
                    branches.Clear();
                }
            }

            //判断管辖自己门店营业额
            if (!string.IsNullOrEmpty(daynum[2]))
            {
                List<string> allBranches = new List<string>();
                // The field-2 summary always uses the "ALL" scope, so it covers every branch
                // regardless of the recipient rows.
                allBranches.Add("ALL");
                DataTable dtAll = dosMaster.GetSaleData(allBranches);
                string allInfo = "";
                if (dtAll == null || dtAll.Rows.Count < 1)
                {
                    allInfo = "今天没有营业。";
                }
                else
                {
                    for (int row = 0; row <= dtAll.Rows.Count - 1; row++)
                    {
                        allInfo = allInfo + "总销售金额为：" + dtAll.Rows[row][0].ToString() + "，总销售成本为：" + dtAll.Rows[row][1].ToString() + "，总销售毛利为：" + dtAll.Rows[row][2].ToString();
                    }
                }

                if (SIGfunc.GetSysParm("send_type", "0") != "0")
                {
                    //微信
                    string cardId = SIGfunc.GetCardIDByMobile(daynum[2]);
                    if (!dosMaster.IsSendWeiXin(nowTime, cardId))
                    {
                        dosMaster.Eshop5InsertJugleWX(cardId, "K", allInfo);
                    }
                }

                //如果是短信，并且是管辖
                if (SIGfunc.GetSysParm("send_type", "0") != "1" && daynum[0].Equals("1"))
                {
                    try
                    {
                        //短信发送
                        EVMETOR.AutoMess.BLL.SendMessage sender = new SendMessage();
                        string backJson = string.Empty;
                        if (sender.SendMessageByJxt(allInfo, daynum[2], out backJson))
                        {
                            dosMaster.InsertLog(allInfo, daynum[2], "每日营业情况自动发送", "决策者");
                        }
                    }
                    catch (Exception exSend)
                    {
                        dosMaster.InsertLog(allInfo + "错误" + exSend.ToString(), daynum[2], "每日营业情况自动发送", "决策者");
                    }
                }
            }
        }
        #endregion
    }
}
