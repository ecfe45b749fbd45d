/*
 * Exercises the SendSetting window against a fresh product database from StandIns. The tests cover
 * saving and reloading settings, which rows the product and version enable, the template picker,
 * and simulated sending to the SMS server. Controls are reached by their private field names
 * through Field, and Get and Set read and write each one as a single value, whether it is a check
 * box, a date picker or a text box. The instance Click presses a button and, on a 50 ms timer,
 * passes each newly shown form to a callback; message boxes instead have their text recorded in
 * boxes and are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.FRM;
using Xunit;

namespace EVMETOR.AutoMess.Tests
{
    /// <summary>
    /// The send settings window (SendSetting), its template picker and simulate send, against the stand-ins.
    /// </summary>
    [Collection("stand-ins")]
    public class SendSettingTests
    {
        private readonly StandIns s;
        /// <summary>
        /// Collects message-box texts from every Click in a test, in the order they were shown, for
        /// one assertion at the end.
        /// </summary>
        private readonly List<string> boxes = new List<string>();

        public SendSettingTests(StandIns s)
        {
            this.s = s;
        }

        [Fact]
        public void SavedSettingsComeBackInANewWindow()
        {
            s.CreateDatabase("ew_set_save");
            // Each key is a private field of SendSetting. Text boxes and date pickers take
            // strings, with times written in the picker's own format such as "08:30" or
            // "21:15:00". Check and radio boxes take bools.
            var values = new Dictionary<string, object>
            {
                ["cbx1"] = true, ["txt1"] = "100", ["txtMsg1"] = "#cust消费#pay_amt元", ["cbx9"] = true, ["txtMsg9"] = "礼券/#giftcert_no",
                ["cbcare2"] = true, ["txtcare2"] = "500", ["txtCareMsg2"] = "剩余积分#point_now", ["cbbranch7"] = true, ["txtBranchMsg7"] = "返利方案",
                ["rdoMessWX"] = true, ["cbOnlySendWx"] = true, ["dtpbeginTitem"] = "08:30", ["txtInterval"] = "5",
                ["cbbSupplier"] = BLL.SendMessage.JxtSupplier, ["txtAddr"] = "http://127.0.0.1:1/sms", ["txtID"] = "9", ["txtUser"] = "u", ["txtPass"] = "p", ["txtMessName"] = "好店",
                ["cbxisms"] = true, ["dtpTime"] = "21:15:00", ["txtMobile"] = "13800000002", ["ckbDesFlag"] = true, ["IsSendDetailMessageToDecisionMaker"] = true,
            };
            using (var f = new SendSetting())
            {
                // Shown first so the controls exist and are live before the values are set.
                f.Show();
                foreach (var v in values) Set(Field(f, v.Key), v.Value);
                ((Button)Field(f, "btn_Save")).PerformClick();
                // A successful save closes the window, and closing a shown form disposes it.
                Assert.True(f.IsDisposed);
            }
            // The gift row (cbx9, txtMsg9) is stored as one slash-joined system value; the slash
            // in the message text stays inside it.
            Assert.Equal("1/礼券/#giftcert_no/1", SIGfunc.GetMessSysParm("gift_grant", ""));
            using (var g = new SendSetting())
            {
                // Reading every listed field from a new window must give back the same dictionary,
                // so each value survives the save and reload.
                Assert.Equal(values, values.ToDictionary(v => v.Key, v => Get(Field(g, v.Key))));
            }
        }

        [Fact]
        public void ProductAndVersionLockRows()
        {
            s.CreateDatabase("wt_set_rules", "eWeight5");
            s.SetSys("WeixintongVer", "20191202");
            using (var f = new SendSetting())
            {
                // With an eWeight5 database and version 20191202, both rows are disabled.
                Assert.Equal(new object[] { false, false }, new object[] { Get(Field(f, "cbx4"), "Enabled"), Get(Field(f, "cbx15"), "Enabled") });
            }
            // After switching the app code to eshop5 and the version to 20191203, both rows are
            // enabled.
            GlobalVar.AppCode = "eshop5";
            s.SetSys("WeixintongVer", "20191203");
            using (var f = new SendSetting())
            {
                Assert.Equal(new object[] { true, true }, new object[] { Get(Field(f, "cbx4"), "Enabled"), Get(Field(f, "cbx15"), "Enabled") });
            }
        }

        [Fact]
        public void ButtonExBasePropertiesRestyleTheButton()
        {
            // The font is kept so the assertion can check that BaseFont hands over this same
            // instance.
            var font = new System.Drawing.Font("微软雅黑", 12f);
            var b = new UI.ButtonEx { BaseColor = System.Drawing.Color.Red, BaseForeColor = System.Drawing.Color.Black, BaseFont = font, BaseFlat = FlatStyle.Popup };
            Assert.Equal(new object[] { System.Drawing.Color.Red, System.Drawing.Color.Black, font, FlatStyle.Popup }, new object[] { b.BackColor, b.ForeColor, b.Font, b.FlatStyle });
        }

        [Fact]
        public void TextChosenInThePickerReachesItsTemplateBox()
        {
            s.CreateDatabase("ew_set_pick");
            s.Exec("INSERT INTO t_mess_words (title, content) VALUES ('测试', '#cust生日快乐')");
            using (var f = new SendSetting())
            {
                f.Show();
                ((TabControl)Field(f, "tabControl1")).SelectedIndex = 1;
                Click((Button)Field(f, "btnCareEdit1"), picker =>
                {
                    var grid = (DataGridView)Field(picker, "dgvWords");
                    // Selects the last grid row, which is the one inserted above.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                    ((Button)Field(picker, "btnOK")).PerformClick();
                });
                // The picker's OK writes the chosen template into txtCareMsg1.
                Assert.Equal("#cust生日快乐", ((TextBox)Field(f, "txtCareMsg1")).Text);
            }
        }

        [Fact]
        public void SimulateSendFillsThePlaceholdersAndRecordsOnlyForAKnownMemberAndText()
        {
            s.CreateDatabase("ew_set_sim");
            s.SetSys("DataBase_Version", "V5.20220622");
            s.SetSys("send_type", "2");
            s.Exec("INSERT INTO t_vip_info (card_id, vip_name, vip_sex, mobile, openid) VALUES ('V009', '李四', '男', '13800000009', 'oid9')");
            using (var f = new SendSetting())
            {
                f.Show();
                ((TextBox)Field(f, "txtMsg1")).Text = "#cust#sex您好，卡号#card_id，消费#pay_amt元";
                Click((Button)Field(f, "btnsimulatesend1"), sim =>
                {
                    // Three simulated sends. A known mobile succeeds. An unknown mobile gives the
                    // empty-mobile box. A card id with the message cleared gives the empty-content
                    // box.
                    Query(sim, "13800000009");
                    Click((Button)Field(sim, "btnsimulatesend"), null);
                    Query(sim, "13900000000");
                    Click((Button)Field(sim, "btnsimulatesend"), null);
                    Query(sim, "V009");
                    ((TextBox)Field(sim, "txtMsg")).Text = "";
                    Click((Button)Field(sim, "btnsimulatesend"), null);
                    sim.Close();
                });
                ((TabControl)Field(f, "tabControl1")).SelectedIndex = 5;
                ((TextBox)Field(f, "txtNotePhone")).Text = "13800000003";
                ((TextBox)Field(f, "txtNoteContent")).Text = "测试短信";
                Click((Button)Field(f, "btnSend"), null);
            }
            // The four boxes, in order: the one successful simulation, the two refusals, then the
            // test SMS.
            Assert.Equal(new[] { "模拟信息推送成功！", "会员手机号不能为空！", "发送短息内容不能为空！", "测试短信发送成功！" }, boxes);
            // Only the successful simulation and the test SMS reached the SMS server.
            Assert.Equal(new[] { "13800000009:李四先生您好，卡号V009，消费200元", "13800000003:测试短信" }, s.Sent());
            // The successful simulation is logged twice, as S and then W, each with the filled
            // text.
            Assert.Equal("S V009 李四先生您好，卡号V009，消费200元|W V009 李四先生您好，卡号V009，消费200元",
                string.Join("|", s.Query("SELECT send_way, card_id, mess FROM t_mess_simulate ORDER BY id").Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray))));
            // Single: the simulation must leave exactly one push row.
            var push = s.Query("SELECT card_id, codes, code_values FROM t_wx_push").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("V009", push[0]);
            Assert.Contains("#cust", push[1].ToString());
            Assert.Contains("李四", push[2].ToString());
        }

        private static void Query(Form sim, string member)
        {
            ((TextBox)Field(sim, "txtVipinfo")).Text = member;
            ((Button)Field(sim, "btnQuery")).PerformClick();
        }

        /// <summary>
        /// Clicks a button; the dialog it opens goes to answer, and message boxes are read into boxes and closed (by a timer).
        /// </summary>
        private void Click(Button button, Action<Form> answer)
        {
            // Forms already open before the click go into seen, so only new forms are handled;
            // seen.Add also makes sure each new form is handled only once.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (o, e) =>
            {
                // The Visible filter waits until a form is actually shown. ToList copies the list
                // because closing a form changes OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(x => x.Visible && seen.Add(x)).ToList())
                {
                    if (open.GetType().Name != "MessageBoxForm")
                    {
                        // answer runs inside the timer tick; any nested Click inside it starts its
                        // own timer.
                        answer(open);
                        continue;
                    }
                    boxes.Add((string)Get(open, "msgbox_text"));
                    open.Close();
                }
            };
            timer.Start();
            // Returns only once the dialog the button opened has been closed.
            button.PerformClick();
            timer.Dispose();
        }

        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// A control's value as the test compares it (or the named property / private field).
        /// </summary>
        private static object Get(object c, string member = null)
        {
            // A public property is tried first, then a private field of the same name.
            if (member != null) return c.GetType().GetProperty(member)?.GetValue(c) ?? Field(c, member);
            if (c is CheckBox || c is RadioButton) return c.GetType().GetProperty("Checked").GetValue(c);
            var picker = c as DateTimePicker;
            // Date pickers compare as text in their CustomFormat, which must match the strings
            // used in the dictionary.
            return picker != null ? picker.Value.ToString(picker.CustomFormat) : (object)((Control)c).Text;
        }

        private static void Set(object c, object value)
        {
            // A date picker gets today's date plus the time of day parsed from the string; for
            // example, "21:15:00" gives today at 21:15.
            if (c is DateTimePicker) ((DateTimePicker)c).Value = DateTime.Today.Add(TimeSpan.Parse((string)value));
            else if (value is bool) c.GetType().GetProperty("Checked").SetValue(c, value);
            else ((Control)c).Text = (string)value;
        }
    }
}
