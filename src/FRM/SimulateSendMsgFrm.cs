/*
 * Builds a dialog that fills a message template's placeholder codes with sample or member values
 * and test-sends the result. The message goes by SMS, by a push written through a stored
 * procedure, or both, as system parameters decide. The constructor builds a catalogue of
 * placeholder codes (eleDic), keeps those found in the template (uselist), binds them to the grid,
 * and maps the caller's open type to the code and plan label stored with each send. A member query
 * fills the labels and overwrites the name, sex and card-id values. Sending reads codes and values
 * from the grid, replaces them longest code first, and routes by the send_type parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVMETOR;
using Newtonsoft.Json;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.XCGWX.M;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.XCGWX.V;
using EVMETOR.AutoMess.Common;
using SystemManageDAL;
using System.Data.SqlClient;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.UI;

namespace EVMETOR.AutoMess.FRM
{
    public class SimulateSendMsgFrm : Form
    {
        /// <summary>
        /// Data access object used for the member lookup and for the send records written after
        /// each successful send or push.
        /// </summary>
        DataOfSqlServer _DataBll = new DataOfSqlServer();
        /// <summary>
        /// Does the SMS sending; its SendMessageByJxt returns false and an error text when the send
        /// fails.
        /// </summary>
        SendMessage send = new SendMessage();
        /// <summary>
        /// Takes the message template and the caller's open-type code, which GetOpenType converts
        /// into the code stored with each send record.
        /// </summary>
        public SimulateSendMsgFrm(string msg, string open_type)
        {
            // Must run first: GetMsgElementSet binds its table to dgvMsgElement, which does not
            // exist until the designer code creates it.
            InitializeComponent();
            txtMsg.Text = msg;
            // Runs while eleDic is still empty, so it builds the catalogue. _msg is set only
            // afterwards, so later calls compare the text against this template.
            GetMsgElementSet(msg);
            _msg = msg;
            // Besides the returned code, this call sets plan_no through ref and may also change
            // zf_payamt and mess_type, so it must run before any send.
            _open_type = GetOpenType(open_type, ref plan_no);
            // Runs last so that a remembered mobile can be queried and its member values written
            // into the grid that is already bound.
            InitMsg();
        }
        /// <summary>
        /// Inside this class the bare name Type resolves to this string property, so the
        /// Type.GetType() calls in GetMsgElementSet return System.String. This works only while the
        /// value is not null.
        /// </summary>
        public string Type { get { return _type; } set { _type = value; } }
        /// <summary>
        /// Holds the template the form was opened with. GetMsgElementSet compares the current text
        /// with it to decide between rebinding uselist and extending it.
        /// </summary>
        public string _msg = string.Empty;
        /// <summary>
        /// Filled by the member query and passed as the `simulate` argument of every send record.
        /// It stays empty until a query succeeds.
        /// </summary>
        private string branch_no = String.Empty;
        private string _type = "";

        /// <summary>
        /// _open_type is the converted open-type code. plan_no gets a label only for the "CX", "C",
        /// "CZ" and "CD" open types and is otherwise empty.
        /// </summary>
        string _open_type = "", plan_no = "";
        /// <summary>
        /// Placeholder text shown in txtVipinfo. btnQuery_Click treats it the same as empty input.
        /// </summary>
        string notes = "录入会员ID,卡号,手机号";
        /// <summary>
        /// Passed to Eshop5InsertJugleSmlWX. It stays "2" unless GetOpenType sees "9Y" or "9N",
        /// which set it to "Y" or "N".
        /// </summary>
        private string mess_type = "2";
        private decimal zf_payamt = 0;//支付时短信中消费信息为-1时  券发放的时候利用这个标示在策略中作为异常替换
        /// <summary>
        /// 获取消息元素
        /// </summary>
        /// <param name="msg"></param>
        List<MsgElement> uselist = new List<MsgElement>();
        /// <summary>
        /// Catalogue of every known placeholder, keyed by its code. Each key equals its element's
        /// Code, and Add throws on a repeated key, so every code, including the MessageLabel
        /// fields, must be unique.
        /// </summary>
        Dictionary<string, MsgElement> eleDic = new Dictionary<string, MsgElement>();

        /// <summary>
        /// Has three modes. On the first call it fills eleDic. Later calls with the original
        /// template rebind uselist unchanged. Later calls with other text add newly matched codes
        /// to uselist but never remove any.
        /// </summary>
        private void GetMsgElementSet(string msg)
        {
            // Captured once, so every date-type default keeps the time the catalogue was built.
            string cur_time = DateTime.Now.ToString();
            if (eleDic.Count > 0)
            {
                // Same template as at construction: uselist already reflects it, so the grid is
                // rebuilt from uselist as it stands, keeping any member values written by the
                // query.
                if (msg == _msg)
                {
                    DataTable dt = new DataTable("datat");
                    dt.Columns.Add("Code", Type.GetType());
                    dt.Columns.Add("Name", Type.GetType());
                    dt.Columns.Add("DefValue", Type.GetType());
                    dt.Columns.Add("Description", Type.GetType());
                    foreach (MsgElement me in uselist)
                    {
                        dt.Rows.Add(me.Code, me.Name, me.DefValue, me.Description);
                    }
                    dgvMsgElement.DataSource = dt;
                }
                else
                {
                    // Codes already in uselist are skipped, so repeated calls do not add duplicate
                    // rows.
                    var codeList = uselist.Select(c => c.Code).ToList();
                    foreach (KeyValuePair<string, MsgElement> item in eleDic)
                    {
                        // Matching is by substring. A template containing "#save_amt" also matches
                        // "#save", so both rows appear.
                        if (!string.IsNullOrEmpty(msg) && msg.Contains(item.Key))
                        {
                            if (!codeList.Contains(item.Key))
                            {
                                uselist.Add(item.Value);
                            }
                        }
                    }

                    // The grid is bound to a new table of copies, so later edits in the grid
                    // change this table, not the MsgElement objects in uselist.
                    DataTable dt = new DataTable("datat");
                    dt.Columns.Add("Code", Type.GetType());
                    dt.Columns.Add("Name", Type.GetType());
                    dt.Columns.Add("DefValue", Type.GetType());
                    dt.Columns.Add("Description", Type.GetType());
                    foreach (MsgElement me in uselist)
                    {
                        dt.Rows.Add(me.Code, me.Name, me.DefValue, me.Description);
                    }
                    dgvMsgElement.DataSource = dt;
                }
            }
            else
            {
                eleDic.Add("#cust", new MsgElement() { Code = "#cust", Name = "姓名", DefValue = "", Description = "" });
                eleDic.Add("#card_id", new MsgElement() { Code = "#card_id", Name = "会员Id", DefValue = "00001", Description = "" });
                eleDic.Add("#sex", new MsgElement() { Code = "#sex", Name = "性别", DefValue = "先生/女士", Description = "先生/女士" });
                eleDic.Add("#point_this", new MsgElement() { Code = "#point_this", Name = "本次消费积分", DefValue = "100", Description = "" });
                eleDic.Add("#point_use", new MsgElement() { Code = "#point_use", Name = "本次使用积分", DefValue = "100", Description = "" });
                eleDic.Add("#point_now", new MsgElement() { Code = "#point_now", Name = "剩余积分", DefValue = "500", Description = "" });
                eleDic.Add("#cumulative_acc", new MsgElement() { Code = "#cumulative_acc", Name = "累计积分", DefValue = "1000", Description = "" });
                eleDic.Add("#save_this", new MsgElement() { Code = "#save_this", Name = "本次储值卡消费金额", DefValue = "200", Description = "" });
                eleDic.Add("#save", new MsgElement() { Code = "#save", Name = "储值卡余额", DefValue = "2000", Description = "" });
                // The seven stored-value, membership and package placeholders are added only when
                // the application code equals one of these two product database names.
                if (GlobalVar.AppCode == ProductInfo.ehopYYT6_DB_Name || GlobalVar.AppCode == ProductInfo.ehopFS5_DB_Name)
                {
                    eleDic.Add("#save_type", new MsgElement() { Code = "#save_type", Name = "储值卡类型", DefValue = "", Description = "" });
                    eleDic.Add("#plus_name", new MsgElement() { Code = "#plus_name", Name = "PLUS会员方案名称", DefValue = "", Description = "" });
                    eleDic.Add("#plus_oper_date", new MsgElement() { Code = "#plus_oper_date", Name = "PLUS会员购买时间", DefValue = "", Description = "" });
                    eleDic.Add("#plus_end_date", new MsgElement() { Code = "#plus_end_date", Name = "PLUS会员截止时间", DefValue = "", Description = "" });
                    eleDic.Add("#package_name", new MsgElement() { Code = "#package_name", Name = "计次套餐名称", DefValue = "", Description = "" });
                    eleDic.Add("#package_type", new MsgElement() { Code = "#package_type", Name = "套餐消费类型", DefValue = "", Description = "" });
                    eleDic.Add("#package_oper_date", new MsgElement() { Code = "#package_oper_date", Name = "计次套餐充值时间", DefValue = "", Description = "" });
                }
                eleDic.Add("#save_amt", new MsgElement() { Code = "#save_amt", Name = "充值金额", DefValue = "500", Description = "" });
                eleDic.Add("#pay_amt", new MsgElement() { Code = "#pay_amt", Name = "消费金额", DefValue = "200", Description = "" });
                eleDic.Add("#send_amt", new MsgElement() { Code = "#send_amt", Name = "赠送金额", DefValue = "100", Description = "本次储值卡充值赠送金额" });
                eleDic.Add("#phoneNum", new MsgElement() { Code = "#phoneNum", Name = "分店电话", DefValue = "0755-12345678", Description = "会员当前销售的分店电话" });
                eleDic.Add("#address", new MsgElement() { Code = "#address", Name = "分店地址", DefValue = "深圳南山区粤海大道", Description = "会员当前销售的分店地址" });
                eleDic.Add("#branch_name", new MsgElement() { Code = "#branch_name", Name = "分店名称", DefValue = "深圳南山店", Description = "会员当前销售的分店名称" });
                eleDic.Add("#date", new MsgElement() { Code = "#date", Name = "当前日期", DefValue = cur_time, Description = "" });
                eleDic.Add("#sale_date", new MsgElement() { Code = "#sale_date", Name = "销售日期", DefValue = cur_time, Description = "会员当前销售的时间" });
                eleDic.Add("#point_send", new MsgElement() { Code = "#point_send", Name = "奖励积分", DefValue = "200", Description = "批量积分奖励的短信可使用" });
                eleDic.Add("#giftcert_no", new MsgElement() { Code = "#giftcert_no", Name = "礼券", DefValue = "20220001", Description = "赠送会员的礼券号码" });
                eleDic.Add("#gift_money", new MsgElement() { Code = "#gift_money", Name = "礼券面值", DefValue = "50", Description = "赠送会员的礼券面值" });
                eleDic.Add("#gift_begin_date", new MsgElement() { Code = "#gift_begin_date", Name = "礼券使用开始日期", DefValue = cur_time, Description = "礼券使用期限开始日期" });
                eleDic.Add("#gift_end_date", new MsgElement() { Code = "#gift_end_date", Name = "礼券使用结束日期", DefValue = cur_time, Description = "礼券使用期限结束日期" });
                eleDic.Add("#gift_type", new MsgElement() { Code = "#gift_type", Name = "礼券类型", DefValue = "测试券", Description = "礼券类型" });
                eleDic.Add("#gift_memo", new MsgElement() { Code = "#gift_memo", Name = "礼券描述", DefValue = "测试使用券", Description = "礼券描述" });
                eleDic.Add("#market_send_amt", new MsgElement() { Code = "#market_send_amt", Name = "赠送储值金额", DefValue = "50", Description = "营销赠送储值金额" });
                eleDic.Add("#market_send_point", new MsgElement() { Code = "#market_send_point", Name = "赠送积分", DefValue = "100", Description = "营销赠送积分" });
                eleDic.Add("#market_send_items", new MsgElement() { Code = "#market_send_items", Name = "赠送商品", DefValue = "模拟商品A", Description = "营销赠送商品" });
                eleDic.Add("#jici_use", new MsgElement() { Code = "#jici_use", Name = "本次计次消费", DefValue = "10", Description = "" });
                eleDic.Add("#jici_name", new MsgElement() { Code = "#jici_name", Name = "服务项目", DefValue = "计次服务项目", Description = "" });
                eleDic.Add("#jici_remain", new MsgElement() { Code = "#jici_remain", Name = "剩余次数", DefValue = "68", Description = "" });
                eleDic.Add("#jici_cz", new MsgElement() { Code = "#jici_cz", Name = "充值次数", DefValue = "10", Description = "" });
                eleDic.Add("#jici_amt", new MsgElement() { Code = "#jici_amt", Name = "计次实收金额", DefValue = "500", Description = "" });
                eleDic.Add("#fanli_sum", new MsgElement() { Code = "#fanli_sum", Name = "返利总期数", DefValue = "3", Description = "" });
                eleDic.Add("#fanli_cishu", new MsgElement() { Code = "#fanli_cishu", Name = "返利第X期", DefValue = "1", Description = "" });
                eleDic.Add("#fanli_amt", new MsgElement() { Code = "#fanli_amt", Name = "返利每期金额", DefValue = "100", Description = "" });
                eleDic.Add("#use_item", new MsgElement() { Code = "#use_item", Name = "商品信息", DefValue = "模拟商品A请注意使用", Description = "品名(货号)(使用范围[会员商品提醒通知])" });
                eleDic.Add("#use_day", new MsgElement() { Code = "#use_day", Name = "商品使用天数", DefValue = "可使用剩余天数30天", Description = "会员商品可用天数" });
                eleDic.Add("#jc_num", new MsgElement() { Code = "#jc_num", Name = "寄存数量", DefValue = "5", Description = "寄存数量" });
                eleDic.Add("#qh_num", new MsgElement() { Code = "#qh_num", Name = "取货数量", DefValue = "2", Description = "取货数量" });
                eleDic.Add("#sy_num", new MsgElement() { Code = "#sy_num", Name = "剩余数量", DefValue = "3", Description = "剩余数量" });
                eleDic.Add("#vip_grade", new MsgElement() { Code = "#vip_grade", Name = "会员等级", DefValue = "铂金会员", Description = "会员等级" });
                eleDic.Add("#jc_detail", new MsgElement() { Code = "#jc_detail", Name = "寄存明细", DefValue = "模拟测试", Description = "寄存明细包含：寄存商品名称、寄存数量、剩余数量" });
                eleDic.Add("#qh_detail", new MsgElement() { Code = "#qh_detail", Name = "取货明细", DefValue = "模拟测试", Description = "取货明细包含：取货商品名称、取货数量、剩余数量" });
                eleDic.Add("#royalty_amt", new MsgElement() { Code = "#royalty_amt", Name = "提成金额", DefValue = "100", Description = "精准营销中会员分销提成计算后，推荐人获得的提成金额" });
                // These four entries take their code, name and description from MessageLabel and
                // supply only the sample default here.
                eleDic.Add(MessageLabel.StoredName.Field, new MsgElement() { Code = MessageLabel.StoredName.Field, Name = MessageLabel.StoredName.Name, DefValue = "宝宝护理项目", Description = MessageLabel.StoredName.Description });
                eleDic.Add(MessageLabel.StoredExpireTime.Field, new MsgElement() { Code = MessageLabel.StoredExpireTime.Field, Name = MessageLabel.StoredExpireTime.Name, DefValue = cur_time, Description = MessageLabel.StoredExpireTime.Description });
                eleDic.Add(MessageLabel.StoredSheetNo.Field, new MsgElement() { Code = MessageLabel.StoredSheetNo.Field, Name = MessageLabel.StoredSheetNo.Name, DefValue = "XC0002200000001", Description = MessageLabel.StoredSheetNo.Description });
                eleDic.Add(MessageLabel.StoredGiftcert.Field, new MsgElement() { Code = MessageLabel.StoredGiftcert.Field, Name = MessageLabel.StoredGiftcert.Name, DefValue = "6", Description = MessageLabel.StoredGiftcert.Description });

                // First build: every catalogue code that occurs in the template goes into uselist.
                // For example, "余额#save，姓名#cust" yields the rows "#save" and "#cust".
                foreach (KeyValuePair<string, MsgElement> item in eleDic)
                {
                    if (!string.IsNullOrEmpty(msg) && msg.Contains(item.Key))
                    {
                        uselist.Add(item.Value);
                    }
                }

                DataTable dt = new DataTable("datat");
                dt.Columns.Add("Code", Type.GetType());
                dt.Columns.Add("Name", Type.GetType());
                dt.Columns.Add("DefValue", Type.GetType());
                dt.Columns.Add("Description", Type.GetType());
                foreach (MsgElement me in uselist)
                {
                    dt.Rows.Add(me.Code, me.Name, me.DefValue, me.Description);
                }
                dgvMsgElement.DataSource = dt;
            }
        }

        /// <summary>
        /// 初始化短信查询的条件
        /// </summary>
        private void InitMsg()
        {
            // A value other than the default "0" is the mobile of the last member queried by hand,
            // which btnQuery_Click stores.
            string smluselatelymobile = SIGfunc.GetMessSysParm("smluselatelymobile", "0");
            if (smluselatelymobile != "0")
            {
                txtVipinfo.Text = smluselatelymobile;
                // The null sender tells btnQuery_Click not to write the parameter back, so this
                // automatic lookup does not change the remembered mobile.
                btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// 获取所有短息参数设置
        /// </summary>
        private DataTable GetMsgElementSetAll()
        {
            // Builds one row for every catalogue entry, whether or not the template uses it. This
            // is the table shown while "show all" is checked.
            DataTable table = new DataTable();
            table.Columns.Add("Code", System.Type.GetType("System.String"));
            table.Columns.Add("Name", System.Type.GetType("System.String"));
            table.Columns.Add("DefValue", System.Type.GetType("System.String"));
            table.Columns.Add("Description", System.Type.GetType("System.String"));
            foreach (KeyValuePair<string, MsgElement> item in eleDic)
            {
                table.Rows.Add(new object[] { 
                    item.Value.Code, item.Value.Name, item.Value.DefValue, item.Value.Description
                });
            }
            return table;
        }
        /// <summary>
        /// Checked shows the whole catalogue; unchecked goes back to the rows matched against the
        /// current message text.
        /// </summary>
        private void chbGetAll_Click(object sender, EventArgs e)
        {
            if (chbGetAll.Checked)
            {
                dgvMsgElement.DataSource = GetMsgElementSetAll();
            }
            else
            {
                // This rebuilds from uselist, so values edited in the all-entries table are not
                // carried over.
                GetMsgElementSet(txtMsg.Text);
            }
        }

        /// <summary>
        /// Puts the gray placeholder back when the box is left empty.
        /// </summary>
        private void txtVipinfo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtVipinfo.Text))
            {
                txtVipinfo.ForeColor = System.Drawing.Color.DarkGray;
                txtVipinfo.Text = notes;
            }
        }
        /// <summary>
        /// Clears the placeholder on entry so the user types into an empty, black box. Text the
        /// user typed is left alone.
        /// </summary>
        private void txtVipinfo_Enter(object sender, EventArgs e)
        {
            if (txtVipinfo.Text == notes)
            {
                txtVipinfo.ForeColor = System.Drawing.Color.Black;
                txtVipinfo.Text = "";
            }
        }

        /// <summary>
        /// Converts the caller's open type into the code stored with the send records. Unknown
        /// codes pass through unchanged. For example, "CZ" gives "C" and sets plan_no to "计次充值",
        /// while "9N" gives "9" and sets mess_type to "N".
        /// </summary>
        private string GetOpenType(string open_type, ref string plan_no)
        {
            string rOpenType = string.Empty;
            switch (open_type)
            {
                case "CX":
                    rOpenType = "C";
                    plan_no = "计次消费";
                    break;
                case "C":
                    rOpenType = "C";
                    plan_no = "计次充值";
                    break;
                case "CZ":
                    rOpenType = "C";
                    plan_no = "计次充值";
                    break;
                case "CD":
                    rOpenType = "C";
                    plan_no = "计次到期";
                    break;
                case "GS":
                    rOpenType = "G";
                    break;
                case "00":
                    rOpenType = "0";
                    // Stays -1 for the life of the form. The send then replaces the grid's
                    // #pay_amt value with -1.
                    zf_payamt = -1;   //支付时消费金额为-1说明是指示券发放
                    break;
                case "9Y":
                    rOpenType = "9";
                    mess_type = "Y";
                    break;
                case "9N":
                    rOpenType = "9";
                    mess_type = "N";
                    break;
                default:
                    rOpenType = open_type;
                    break;
            }
            return rOpenType;
        }

        private void dgvMsgElement_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
        /// <summary>
        /// Draws the one-based row number, right-aligned and vertically centered, in the row
        /// header. Row 0 shows "1"; the width is cut by 4 pixels to leave a margin.
        /// </summary>
        private void dgvMsgElement_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle r = e.RowBounds;
            Point p = r.Location;
            Rectangle rectangle = new Rectangle(p.X, e.RowBounds.Location.Y, dgvMsgElement.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            dgvMsgElement.RowHeadersDefaultCellStyle.Font,
            rectangle,
            dgvMsgElement.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        /// <summary>
        /// 获取屏蔽字符串中的汉字金额数字相加
        /// </summary>
        /// <param name="details"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private string GetQTSum(string details, string flag)
        {
            string strReturn = string.Empty;
            try
            {
                int i = 0, fIndex = -1;
                decimal num = 0, num2 = 0;
                string[] strArr = details.Split(new char[] { ',' });
                for (i = 0; i < strArr.Length; i++)
                {
                    fIndex = details.IndexOf(flag);
                    if (fIndex == -1)
                    {
                        return strReturn;
                    }
                    string sNum = details.Substring(fIndex + 1);
                    if (decimal.TryParse(sNum, out num))
                    {
                        num2 += num;
                    }
                }
                return num2.ToString();

            }
            catch (System.Exception)
            {

            }
            return "0";
        }

        /// <summary>
        /// 模拟发送按钮点击时间
        /// </summary>
        private void btnSimulateSend_Click(object sender, EventArgs e)
        {
            bool result = true;
            try
            {
                string errmsg = string.Empty;
                // These come from the labels the member query fills, so nothing can be sent before
                // a successful query: the mobile check just below stops it.
                string vip_mobile = labmobile.Text;
                string vip_card_id = labCardId.Text;
                string cust_name = labName.Text;
                DateTime sale_date = DateTime.Now;
                string msgStr = txtMsg.Text;
                // The branch number of the queried member goes into the send records.
                string simulate = branch_no;
                string remind = "模拟信息推送成功！";
                if (string.IsNullOrEmpty(vip_mobile))
                {
                    MessageBox.Show("会员手机号不能为空！");
                    return;
                }
                if (string.IsNullOrEmpty(msgStr) || string.IsNullOrEmpty(msgStr.Trim()))
                {
                    MessageBox.Show("发送短息内容不能为空！");
                    return;
                }

                string smsg = txtMsg.Text;
                decimal payamt = 0;
                string saleItem = string.Empty, saleDetail = string.Empty;
                string codes = string.Empty, codeValues = string.Empty;
                List<MsgElement> newList = new List<MsgElement>();
                List<string> selectCodes = new List<string>();
                //获取选择的短信参数值
                for (int i = 0; i < dgvMsgElement.Rows.Count; i++)
                {
                    // Rows whose code cell is empty are skipped. Each remaining row gives its code
                    // and its current, possibly edited, default value.
                    if (dgvMsgElement.Rows[i].Cells["Code"] != null && dgvMsgElement.Rows[i].Cells["Code"].Value != null)
                    {
                        string code = dgvMsgElement.Rows[i].Cells["Code"].Value.ToString();
                        string value = dgvMsgElement.Rows[i].Cells["DefValue"].Value.ToString();
                        if (code == "#pay_amt")
                        {
                            // #pay_amt is also parsed as a number for the push record. Text that
                            // does not parse counts as 0.
                            if (!decimal.TryParse(dgvMsgElement.Rows[i].Cells["DefValue"].Value.ToString(), out payamt))
                            {
                                payamt = 0;
                            }
                        }
                        newList.Add(new MsgElement { Code = code, DefValue = value });
                        selectCodes.Add(code);
                    }
                }
                // When only matched rows are shown, the rest of the catalogue is added with its
                // stored defaults. Every code then has a value even if it is missing from the
                // grid.
                if (!chbGetAll.Checked)
                {
                    foreach (KeyValuePair<string, MsgElement> kvp in eleDic)
                    {
                        if (!selectCodes.Contains(kvp.Key))
                        {
                            newList.Add(new MsgElement { Code = kvp.Key, DefValue = kvp.Value.DefValue });
                        }
                    }
                }
                // Longest codes first, so that a code that is a prefix of another cannot break it.
                // With "#save" first, "#save_amt" would become "2000_amt"; in this order
                // "#save_amt" becomes "500" before "#save" is replaced.
                newList = newList.OrderByDescending(c => c.Code.Length).ToList();
                foreach (MsgElement item in newList)
                {
                    if (smsg.Contains(item.Code))
                    {
                        smsg = smsg.Replace(item.Code, item.DefValue);
                    }
                    // Every element is listed, whether or not it occurs in the message, and in the
                    // same length order for both strings.
                    codes += item.Code + ",";
                    codeValues += item.DefValue + "$";
                }


                payamt = zf_payamt == -1 ? -1 : payamt;
                // Drops the trailing separator. For example, "#save_amt,#cust," becomes
                // "#save_amt,#cust", and "500$" becomes "500". Empty lists stay empty.
                codes = codes.Length > 0 ? codes.Substring(0, codes.Length - 1) : codes;
                codeValues = codeValues.Length > 0 ? codeValues.Substring(0, codeValues.Length - 1) : codeValues;
                msgStr = smsg;
                string sys_set = SIGfunc.GetSysParm("send_type", "0");//判断是短信推送还是微信推送短信为（1及有微信）
                string wxFirst = SIGfunc.GetSysParm("onlySendWx", "0");
                // Any value other than "0" turns on push-only mode, which the "2" branch checks
                // through `onlySendWx == result`, with result always true.
                bool onlySendWx = wxFirst == "0" ? false : true;

                //添加微信优先，微信没有发短信  添加判断短信成功的赋值条件
                if (sys_set == "0")
                {
                    // SMS-only mode also requires a card id. Without one nothing is sent and no
                    // message appears.
                    if (!string.IsNullOrEmpty(vip_card_id))
                    {
                        if (send.SendMessageByJxt(msgStr, vip_mobile, out errmsg))
                        {
                            // The SMS send record and the log entry are written only after a
                            // successful send.
                            _DataBll.Eshop5InsertJugleDuanXin(vip_card_id, _open_type, msgStr, simulate, sale_date);
                            _DataBll.InsertLog(msgStr, vip_mobile, "模拟短信发送", cust_name);
                            MessageBox.Show(remind);
                        }
                        else
                        {
                            if (errmsg.Contains("未找到对应短信接口"))  //设置原因异常终止短信发送
                            {
                                errmsg = "短信运营商设置未设置或设置有误，请检查。";
                            }
                            MessageBox.Show("模拟推送失败：" + errmsg);
                        }
                    }
                }
                else if (sys_set == "1")
                {
                    if (!string.IsNullOrEmpty(vip_card_id) && labWxVip.Text == "是")
                    {
                        // A "GX" open type leaves silently, after validation but before anything
                        // is written or pushed.
                        if (_open_type == "GX")//微信绑卡在储值管理之前会调用此句。
                        {
                            return;
                        }
                        SqlParameter[] weChatmsg = new SqlParameter[]{
                                            new SqlParameter("@codes",SqlDbType.VarChar,4000),
                                             new SqlParameter("@codeValues",SqlDbType.VarChar,4000)};
                        weChatmsg[0].Value = codes;
                        weChatmsg[1].Value = codeValues;
                        //因SIMULATE仅是会员优惠券等策略的测试，此处无需再作策略过滤判断。因此插一笔空记录以方便存储过程调用
                        _DataBll.Eshop5InsertJugleSmlWX(mess_type, vip_card_id, _open_type, payamt, msgStr, simulate, plan_no);

                        SqlHelper.RunProcedure("pr_wxsf_write_push_simulate_msg", weChatmsg);//微信推送

                        MessageBox.Show(remind);
                    }
                }
                else if (sys_set == "2")//  20190119  添加微信优先(先微信后短信)和微否则，微信没有发短信
                {
                    int isSend = 0;
                    // Not push-only: the SMS always goes, because the mobile was checked above,
                    // and is recorded with the fixed open type "K". Members with an openid also
                    // get a push.
                    if (onlySendWx == false)
                    {
                        if (!string.IsNullOrEmpty(vip_mobile))
                        {
                            if (send.SendMessageByJxt(msgStr, vip_mobile, out errmsg))
                            {
                                _DataBll.Eshop5InsertJugleDuanXin(vip_card_id, "K", msgStr, simulate, sale_date);
                                _DataBll.InsertLog(msgStr, vip_mobile, "模拟短信发送", cust_name);
                            }
                            else
                            {
                                // Only the outcome is noted here; the error text is reported once
                                // both channels have been tried.
                                isSend = 1;
                            }
                        }
                        if (labWxVip.Text == "是")
                        {
                            _DataBll.Eshop5InsertJugleSmlWX(mess_type, vip_card_id, _open_type, payamt, msgStr, simulate, plan_no);
                            SqlParameter[] weChatmsg = new SqlParameter[]{
                                            new SqlParameter("@codes",SqlDbType.VarChar,4000),
                                             new SqlParameter("@codeValues",SqlDbType.VarChar,4000)};
                            weChatmsg[0].Value = codes;
                            weChatmsg[1].Value = codeValues;
                            SqlHelper.RunProcedure("pr_wxsf_write_push_simulate_msg", weChatmsg); //微信推送
                        }
                    }
                    else if (onlySendWx == result)
                    {
                        // Push-only mode: members with an openid get only the push, and everyone
                        // else gets an SMS recorded with the real open type.
                        if (labWxVip.Text == "是")
                        {
                            SqlParameter[] weChatmsg = new SqlParameter[]{
                                            new SqlParameter("@codes",SqlDbType.VarChar,4000),
                                             new SqlParameter("@codeValues",SqlDbType.VarChar,4000)};
                            weChatmsg[0].Value = codes;
                            weChatmsg[1].Value = codeValues;
                            _DataBll.Eshop5InsertJugleSmlWX(mess_type, vip_card_id, _open_type, payamt, msgStr, simulate, plan_no);
                            SqlHelper.RunProcedure("pr_wxsf_write_push_simulate_msg", weChatmsg); //微信推送
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(vip_mobile))
                            {
                                if (send.SendMessageByJxt(msgStr, vip_mobile, out errmsg))
                                {
                                    _DataBll.Eshop5InsertJugleDuanXin(vip_card_id, _open_type, msgStr, simulate, sale_date);
                                    _DataBll.InsertLog(msgStr, vip_mobile, "模拟短信发送", cust_name);
                                }
                                else
                                {
                                    isSend = 1;
                                }
                            }
                        }
                    }
                    if (isSend == 1)
                    {
                        if (errmsg.Contains("未找到对应短信接口"))
                        {
                            errmsg = "短信运营商设置未设置或设置有误，请检查。";
                        }
                    }
                    // An SMS failure replaces the success text with a message that carries the SMS
                    // error.
                    remind = (isSend == 1 ? "模拟信息推送微信成功，短信失败：" + errmsg : remind);
                    MessageBox.Show(remind);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("模拟信息推送失败，请检查网络连接是否通畅！" + ex.Message);
            }
        }

        private void dgvMsgElement_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            string vipInfo = txtVipinfo.Text;
            if (string.IsNullOrEmpty(vipInfo) || vipInfo == notes)
            {
                MessageBox.Show("请输入需要模拟发送的会员信息!");
                return;
            }
            // If nothing is found, all labels are cleared. That blocks sending, which needs the
            // mobile label.
            DataTable dt = _DataBll.GetVipInfo(vipInfo);
            if (dt != null && dt.Rows.Count > 0)
            {
                labCardId.Text = dt.Rows[0]["card_id"].ToString();
                labName.Text = dt.Rows[0]["vip_name"].ToString();
                labmobile.Text = dt.Rows[0]["mobile"].ToString();
                labnum.Text = dt.Rows[0]["now_acc_num"].ToString();
                labStoreValue.Text = dt.Rows[0]["residual_amt"].ToString();
                // A non-empty openid marks the member as able to receive the push; the send
                // branches check this label for "是".
                labWxVip.Text = (string.IsNullOrEmpty(dt.Rows[0]["openid"].ToString())) ? "否" : "是";
                branch_no = dt.Rows[0]["branch_no"].ToString();
                // i starts at 1 and grows once for each of the three codes found, so the loop
                // stops when i reaches 4, once all three are written.
                int i = 1;
                for (int ii = 0; ii < dgvMsgElement.Rows.Count; ii++)
                {
                    if (dgvMsgElement.Rows[ii].Cells[0].Value != null && dgvMsgElement.Rows[ii].Cells[0].Value.ToString() == "#cust")
                    {
                        i++;
                        dgvMsgElement.Rows[ii].Cells["DefValue"].Value = labName.Text;
                    }
                    if (dgvMsgElement.Rows[ii].Cells[0].Value != null && dgvMsgElement.Rows[ii].Cells[0].Value.ToString() == "#sex")
                    {
                        i++;
                        // Only "男" maps to "先生"; any other stored sex, including empty, gives
                        // "女士".
                        dgvMsgElement.Rows[ii].Cells["DefValue"].Value = (dt.Rows[0]["vip_sex"].ToString() == "男") ? "先生" : "女士";
                    }
                    if (dgvMsgElement.Rows[ii].Cells[0].Value != null && dgvMsgElement.Rows[ii].Cells[0].Value.ToString() == "#card_id")
                    {
                        i++;
                        dgvMsgElement.Rows[ii].Cells["DefValue"].Value = labCardId.Text;
                    }
                    if (i >= 4) break;
                }
                // The grid edit changes only the bound table, so uselist is updated as well for
                // GetMsgElementSet to reuse.
                foreach (MsgElement item in uselist)
                {
                    if (item.Code == "#cust")
                    {
                        item.DefValue = labName.Text;
                    }
                    if (item.Code == "#card_id")
                    {
                        item.DefValue = labCardId.Text;
                    }
                    if (item.Code == "#sex")
                    {
                        item.DefValue = (dt.Rows[0]["vip_sex"].ToString() == "男") ? "先生" : "女士";
                    }
                }
                // Only a click by the user (non-null sender) remembers this mobile for InitMsg to
                // reload when the form next opens.
                if (sender != null)
                    SIGfunc.SetMessSysParm("smluselatelymobile", labmobile.Text);
            }
            else
            {
                labCardId.Text = "";
                labName.Text = "";
                labmobile.Text = "";
                labnum.Text = "";
                labStoreValue.Text = "";
                labWxVip.Text = "";
            }
        }

        /// <summary>
        /// dgv单元格数据更改时
        /// </summary>
        private void dgvMsgElement_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int index = dgvMsgElement.CurrentCell.RowIndex;
            string code = dgvMsgElement.Rows[index].Cells["Code"].Value.ToString();
            txtMsg.Text = txtMsg.Text.Replace(code, dgvMsgElement.CurrentCell.Value.ToString());
        }

        /// <summary>
        /// Container for designer components such as the two ButtonEx instances; it is released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labVipMsg;
        private TextBox txtVipinfo;
        private ButtonEx btnQuery;
        private ButtonEx btnsimulatesend;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label labMsg;
        private TextBox txtMsg;
        private DataGridView dgvMsgElement;
        private CheckBox chbGetAll;
        private Label labmobile;
        private Label labCardId;
        private Label labName;
        private Label labnum;
        private Label labStoreValue;
        private Label labWxVip;
        /// <summary>
        /// The four grid columns bind by DataPropertyName to the Code, Name, DefValue and
        /// Description columns of the tables that GetMsgElementSet and GetMsgElementSetAll build.
        /// The send reads cells by these column names.
        /// </summary>
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Name;
        private DataGridViewTextBoxColumn DefValue;
        private DataGridViewTextBoxColumn Description;
        private Label labMemo;

        /// <summary>
        /// Releases the designer container only when disposing explicitly, then lets Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the event handlers. AllowUserToAddRows is
        /// false, so the grid's Rows.Count counts only bound rows. The "show all" checkbox is
        /// created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimulateSendMsgFrm));
            this.labVipMsg = new Label();
            this.txtVipinfo = new TextBox();
            this.btnQuery = new ButtonEx(this.components);
            this.btnsimulatesend = new ButtonEx(this.components);
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.labMsg = new Label();
            this.txtMsg = new TextBox();
            this.dgvMsgElement = new DataGridView();
            this.Code = new DataGridViewTextBoxColumn();
            this.Name = new DataGridViewTextBoxColumn();
            this.DefValue = new DataGridViewTextBoxColumn();
            this.Description = new DataGridViewTextBoxColumn();
            this.chbGetAll = new CheckBox();
            this.labmobile = new Label();
            this.labCardId = new Label();
            this.labName = new Label();
            this.labnum = new Label();
            this.labStoreValue = new Label();
            this.labWxVip = new Label();
            this.labMemo = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgElement)).BeginInit();
            this.SuspendLayout();
            // 
            // labVipMsg
            // 
            this.labVipMsg.AutoSize = true;
            this.labVipMsg.Location = new Point(33, 30);
            this.labVipMsg.Name = "labVipMsg";
            this.labVipMsg.Size = new Size(89, 12);
            this.labVipMsg.TabIndex = 1;
            this.labVipMsg.Text = "模拟发送会员：";
            // 
            // txtVipinfo
            // 
            this.txtVipinfo.Location = new Point(128, 27);
            this.txtVipinfo.Name = "txtVipinfo";
            this.txtVipinfo.Size = new Size(270, 21);
            this.txtVipinfo.TabIndex = 2;
            this.txtVipinfo.Enter += new EventHandler(this.txtVipinfo_Enter);
            this.txtVipinfo.Leave += new EventHandler(this.txtVipinfo_Leave);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = Color.FromArgb(0, 168, 240);
            this.btnQuery.BaseFont = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnQuery.FlatStyle = FlatStyle.Flat;
            this.btnQuery.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnQuery.ForeColor = Color.White;
            this.btnQuery.Location = new Point(418, 21);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(75, 31);
            this.btnQuery.TabIndex = 188;
            this.btnQuery.Tag = "";
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // btnsimulatesend
            // 
            this.btnsimulatesend.BackColor = Color.FromArgb(255, 128, 128);
            this.btnsimulatesend.BaseFont = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnsimulatesend.FlatStyle = FlatStyle.Flat;
            this.btnsimulatesend.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnsimulatesend.ForeColor = Color.White;
            this.btnsimulatesend.Location = new Point(647, 21);
            this.btnsimulatesend.Name = "btnsimulatesend";
            this.btnsimulatesend.Size = new Size(75, 31);
            this.btnsimulatesend.TabIndex = 276;
            this.btnsimulatesend.Tag = "";
            this.btnsimulatesend.Text = "发 送";
            this.btnsimulatesend.UseVisualStyleBackColor = false;
            this.btnsimulatesend.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(56, 71);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 277;
            this.label2.Text = "会员卡号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(277, 71);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 278;
            this.label3.Text = "姓名：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(451, 71);
            this.label4.Name = "label4";
            this.label4.Size = new Size(77, 12);
            this.label4.TabIndex = 279;
            this.label4.Text = "会员手机号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(80, 109);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 280;
            this.label5.Text = "积分：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(279, 109);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 12);
            this.label6.TabIndex = 281;
            this.label6.Text = "储值：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(472, 109);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 282;
            this.label7.Text = "微会员：";
            // 
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.Location = new Point(57, 146);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new Size(65, 12);
            this.labMsg.TabIndex = 283;
            this.labMsg.Text = "短信内容：";
            // 
            // txtMsg
            // 
            this.txtMsg.Location = new Point(128, 143);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.Size = new Size(594, 63);
            this.txtMsg.TabIndex = 284;
            // 
            // dgvMsgElement
            // 
            this.dgvMsgElement.AllowUserToAddRows = false;
            this.dgvMsgElement.AllowUserToDeleteRows = false;
            this.dgvMsgElement.AllowUserToResizeRows = false;
            this.dgvMsgElement.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMsgElement.Columns.AddRange(new DataGridViewColumn[] {
            this.Code,
            this.Name,
            this.DefValue,
            this.Description});
            this.dgvMsgElement.Location = new Point(1, 252);
            this.dgvMsgElement.Name = "dgvMsgElement";
            this.dgvMsgElement.RowTemplate.Height = 23;
            this.dgvMsgElement.Size = new Size(783, 307);
            this.dgvMsgElement.TabIndex = 285;
            this.dgvMsgElement.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvMsgElement_RowPostPaint);
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "编码";
            this.Code.Name = "Code";
            this.Code.Width = 160;
            // 
            // Name
            // 
            this.Name.DataPropertyName = "Name";
            this.Name.HeaderText = "名称";
            this.Name.Name = "Name";
            this.Name.Width = 210;
            // 
            // DefValue
            // 
            this.DefValue.DataPropertyName = "DefValue";
            this.DefValue.HeaderText = "默认值";
            this.DefValue.Name = "DefValue";
            this.DefValue.Width = 180;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Description";
            this.Description.HeaderText = "描述";
            this.Description.Name = "Description";
            this.Description.Width = 190;
            // 
            // chbGetAll
            // 
            this.chbGetAll.AutoSize = true;
            this.chbGetAll.Location = new Point(12, 227);
            this.chbGetAll.Name = "chbGetAll";
            this.chbGetAll.Size = new Size(96, 16);
            this.chbGetAll.TabIndex = 286;
            this.chbGetAll.Text = "显示全部参数";
            this.chbGetAll.UseVisualStyleBackColor = true;
            this.chbGetAll.Visible = false;
            this.chbGetAll.Click += new EventHandler(this.chbGetAll_Click);
            // 
            // labmobile
            // 
            this.labmobile.AutoSize = true;
            this.labmobile.Location = new Point(535, 71);
            this.labmobile.Name = "labmobile";
            this.labmobile.Size = new Size(0, 12);
            this.labmobile.TabIndex = 287;
            // 
            // labCardId
            // 
            this.labCardId.AutoSize = true;
            this.labCardId.Location = new Point(121, 71);
            this.labCardId.Name = "labCardId";
            this.labCardId.Size = new Size(0, 12);
            this.labCardId.TabIndex = 288;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new Point(319, 71);
            this.labName.Name = "labName";
            this.labName.Size = new Size(0, 12);
            this.labName.TabIndex = 289;
            // 
            // labnum
            // 
            this.labnum.AutoSize = true;
            this.labnum.Location = new Point(128, 109);
            this.labnum.Name = "labnum";
            this.labnum.Size = new Size(0, 12);
            this.labnum.TabIndex = 290;
            // 
            // labStoreValue
            // 
            this.labStoreValue.AutoSize = true;
            this.labStoreValue.Location = new Point(319, 109);
            this.labStoreValue.Name = "labStoreValue";
            this.labStoreValue.Size = new Size(0, 12);
            this.labStoreValue.TabIndex = 291;
            // 
            // labWxVip
            // 
            this.labWxVip.AutoSize = true;
            this.labWxVip.Location = new Point(535, 109);
            this.labWxVip.Name = "labWxVip";
            this.labWxVip.Size = new Size(0, 12);
            this.labWxVip.TabIndex = 292;
            // 
            // labMemo
            // 
            this.labMemo.AutoSize = true;
            this.labMemo.ForeColor = Color.Red;
            this.labMemo.Location = new Point(51, 226);
            this.labMemo.Name = "labMemo";
            this.labMemo.Size = new Size(641, 12);
            this.labMemo.TabIndex = 293;
            this.labMemo.Text = "说明：模拟发送不需要勾选外面的设置也能进行发送；模拟发送参数取列表的默认值，若不设置，则取系统指定默认值。";
            // 
            // SimulateSendMsgFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(784, 562);
            this.Controls.Add(this.labMemo);
            this.Controls.Add(this.labWxVip);
            this.Controls.Add(this.labStoreValue);
            this.Controls.Add(this.labnum);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labCardId);
            this.Controls.Add(this.labmobile);
            this.Controls.Add(this.chbGetAll);
            this.Controls.Add(this.dgvMsgElement);
            this.Controls.Add(this.txtMsg);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnsimulatesend);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtVipinfo);
            this.Controls.Add(this.labVipMsg);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Text = "模拟发送";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsgElement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
