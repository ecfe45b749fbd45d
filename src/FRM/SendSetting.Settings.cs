/*
 * Moves the messaging settings between this form's controls and stored system parameters, and
 * opens a preview of a message template. SaveSetting turns each checkbox and its optional
 * parameter and template boxes into a slash-joined string such as "1/30/text" and writes it
 * through SIGfunc. InitSetting reads the same keys back through LoadSetting, MessSetting.Parse and
 * SetTime, so a key name or segment order changed on one side must be changed on the other.
 * btnSimulateSend_Click checks the product code and database version, then uses the button's Tag
 * to find a template box through GetContainer and getControlandName, and shows that box's text in
 * SimulateSendMsgFrm. rdoMessWX_CheckedChanged shows and allows cbOnlySendWx only while rdoMessWX
 * is selected.
 */
using System;
using System.Windows.Forms;
using EVMETOR.AutoMess.JsonClass;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.UI;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.Model.Extend;
namespace EVMETOR.AutoMess.FRM
{
	public partial class SendSetting : Form
	{
		/// <summary>
		/// Opens the simulated-send preview for the template box named in the clicked button's Tag,
		/// after the product and database version checks pass.
		/// </summary>
		private void btnSimulateSend_Click(object sender, EventArgs e)
		{
			// The handler continues only when the click comes from a ButtonEx; any other sender
			// returns without doing anything.
			var buttonEx = sender as ButtonEx;
			if (buttonEx == null)
			{
				return;
			}
			// These two product codes are refused outright, before any version check is made.
			if (GlobalVar.AppCode.ToLower() == ProductInfo.ehopFS5_DB_Name.ToLower() || GlobalVar.AppCode.ToLower() == ProductInfo.ehopEBEAUTY5_DB_Name)
			{
				MessageBox.Show("服装和美丽管家产品暂不支持模拟发送");
				return;
			}
			if (GlobalVar.AppCode.ToLower() == ProductInfo.ehopYYT6_DB_Name.ToLower() || GlobalVar.AppCode.ToLower() == ProductInfo.ehopESHOP5_DB_Name.ToLower() || GlobalVar.AppCode.ToLower() == ProductInfo.ehopEWEIGHT5_DB_Name.ToLower())
			{
				// Keeps characters 3 to 10 of a version string of 11 or more characters, so
				// "XYZ20220701" becomes "20220701". A shorter string is used whole, so "2022"
				// parses to 2022 and fails the check below.
				var dbVersion = SIGfunc.GetSysParm("DataBase_Version", "");
				dbVersion = ((dbVersion.Length >= 11) ? dbVersion.Substring(3, 8) : dbVersion);
				int versionNumber = 1;
				// A version that does not parse as an int, or parses below 20220622, shows the
				// upgrade message and stops the preview.
				if (!int.TryParse(dbVersion, out versionNumber) || Convert.ToInt32(dbVersion) < 20220622)
				{
					MessageBox.Show("产品端需要升级20220622及之后版本才能使用模拟发送，请升级产品端版本");
					return;
				}
			}
			// This product uses the same extraction as above, but its cutoff is 20220628 rather
			// than 20220622.
			if (GlobalVar.AppCode.ToLower() == ProductInfo.eShopXN6_DB_Name.ToLower())
			{
				var dbVersionXn = SIGfunc.GetSysParm("DataBase_Version", "");
				dbVersionXn = ((dbVersionXn.Length >= 11) ? dbVersionXn.Substring(3, 8) : dbVersionXn);
				int versionNumberXn = 1;
				if (!int.TryParse(dbVersionXn, out versionNumberXn) || Convert.ToInt32(dbVersionXn) < 20220628)
				{
					MessageBox.Show("产品端需要升级20220628及之后版本才能使用模拟发送，请升级产品端版本");
					return;
				}
			}
			// The Tag is expected as "container|control" or "container|control|templateType".
			// Segment 0 names the panel and segment 1 names the text box inside it.
			var controlName = buttonEx.Tag.ToString().Split('|')[1];
			var containerName = buttonEx.Tag.ToString().Split('|')[0];
			// A two-segment Tag gives templateType "-1".
			var templateType = (buttonEx.Tag.ToString().Split('|').Length < 3) ? "-1" : buttonEx.Tag.ToString().Split('|')[2];
			// A container name that GetContainer does not map returns silently, with no message.
			var container = GetContainer(containerName);
			if (container == null)
			{
				return;
			}
			// Only the container's direct children are searched. The text of the first match
			// becomes the preview content.
			var controlandName = getControlandName(container, controlName);
			var getSendWords = new GetSendWords
			{
				Control = controlandName
			};
			// setTextvalue is attached so that a GetSendWords callback writes its text back into
			// the same control.
			getSendWords.CallbackEvent += setTextvalue;
			var content = controlandName.Text;
			// ShowDialog blocks until the preview form is closed.
			new SimulateSendMsgFrm(content, templateType)
			{
				StartPosition = FormStartPosition.CenterScreen
			}.ShowDialog();
		}

		/// <summary>
		/// Maps one of four fixed panel names to its panel. Any other name, including null, gives
		/// null.
		/// </summary>
		public Control GetContainer(string containername)
		{
			Control result = null;
			string text = containername;
			if (text != null)
			{
				switch (text)
				{
				case "panvipcmp":
					result = panvipcmp;
					break;
				case "panvipcare":
					result = panvipcare;
					break;
				case "panplus":
					result = panplus;
					break;
				case "panbranch":
					result = panbranch;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the callback's _messing text into the control held by the sending GetSendWords,
		/// but only when that control is a TextBox.
		/// </summary>
		protected void setTextvalue(object sender, GetSendWords.GetSendWordsEvent e)
		{
			var getSendWords = sender as GetSendWords;
			var textBox = getSendWords.Control as TextBox;
			if (textBox == null)
			{
				return;
			}
			// The exact type name is compared, so a class derived from TextBox is not written even
			// though the cast above succeeded.
			if (textBox.GetType().ToString() == "System.Windows.Forms.TextBox")
			{
				textBox.Text = e._messing;
			}
		}

		/// <summary>
		/// Returns the first control with this name among ct's direct children (searchAllChildren
		/// is false), or null when none matches.
		/// </summary>
		public Control getControlandName(Control ct, string name)
		{
			var array = ct.Controls.Find(name, false);
			if (array.Length > 0)
			{
				return array[0];
			}
			return null;
		}

		/// <summary>
		/// Writes every setting shown on the form. Most keys store "flag/template" or
		/// "flag/param/template", where flag is "1" or "0" from the checkbox. The texts are saved
		/// even when the box is unchecked, so turning a feature off keeps its template.
		/// </summary>
		private void SaveSetting()
		{
			var consumerAuto = string.Empty;
			if (cbx1.Checked)
			{
				// Example: checked, txt1 " 30 " and txtMsg1 "Hi " give "1/30/Hi " here, which
				// becomes "1/30/Hi" after the Trim below. Only the parameter is trimmed on its
				// own.
				consumerAuto = "1/" + txt1.Text.Trim() + "/" + txtMsg1.Text;
			}
			else
			{
				consumerAuto = "0/" + txt1.Text.Trim() + "/" + txtMsg1.Text;
			}
			SIGfunc.SetMessSysParm("consumer_auto", consumerAuto.Trim());
			var savecardPay = string.Empty;
			if (cbx2.Checked)
			{
				savecardPay = "1/" + txtMsg2.Text;
			}
			else
			{
				savecardPay = "0/" + txtMsg2.Text;
			}
			SIGfunc.SetMessSysParm("savecard_pay", savecardPay.Trim());
			var vipGiv3 = string.Empty;
			if (cbx3.Checked)
			{
				vipGiv3 = "1/" + txtMsg3.Text;
			}
			else
			{
				vipGiv3 = "0/" + txtMsg3.Text;
			}
			SIGfunc.SetMessSysParm("vip_giv3", vipGiv3.Trim());
			var consumerJici = string.Empty;
			if (cbx4.Checked)
			{
				consumerJici = "1/" + txt2.Text.Trim() + "/" + txtMsg4.Text;
			}
			else
			{
				consumerJici = "0/" + txt2.Text.Trim() + "/" + txtMsg4.Text;
			}
			SIGfunc.SetMessSysParm("consumer_jici", consumerJici.Trim());
			var jcSave = string.Empty;
			if (cbx5.Checked)
			{
				jcSave = "1/" + txtMsg5.Text;
			}
			else
			{
				jcSave = "0/" + txtMsg5.Text;
			}
			SIGfunc.SetMessSysParm("jc_save", jcSave.Trim());
			var qhSave = string.Empty;
			if (cbx6.Checked)
			{
				qhSave = "1/" + txtMsg6.Text;
			}
			else
			{
				qhSave = "0/" + txtMsg6.Text;
			}
			SIGfunc.SetMessSysParm("qh_save", qhSave.Trim());
			var thSave = string.Empty;
			if (cbx7.Checked)
			{
				thSave = "1/" + txtMsg7.Text;
			}
			else
			{
				thSave = "0/" + txtMsg7.Text;
			}
			SIGfunc.SetMessSysParm("th_save", thSave.Trim());
			var cardSave = string.Empty;
			if (cbx8.Checked)
			{
				cardSave = "1/" + txtMsg8.Text;
			}
			else
			{
				cardSave = "0/" + txtMsg8.Text;
			}
			SIGfunc.SetMessSysParm("card_save", cardSave.Trim());
			var giftGrant = string.Empty;
			// The third segment is always "1". LoadSetting is called with withFlag so that it
			// strips this segment on reload.
			var giftGrantFlag = "1";
			if (cbx9.Checked)
			{
				giftGrant = "1/" + txtMsg9.Text + "/" + giftGrantFlag;
			}
			else
			{
				giftGrant = "0/" + txtMsg9.Text + "/" + giftGrantFlag;
			}
			SIGfunc.SetMessSysParm("gift_grant", giftGrant.Trim());
			var giftGrantxx = string.Empty;
			var giftGrantxxFlag = "1";
			if (cbx15.Checked)
			{
				giftGrantxx = "1/" + txtMsg15.Text + "/" + giftGrantxxFlag;
			}
			else
			{
				giftGrantxx = "0/" + txtMsg15.Text + "/" + giftGrantxxFlag;
			}
			SIGfunc.SetMessSysParm("gift_grantxx", giftGrantxx.Trim());
			var fanliSave = string.Empty;
			if (cbx10.Checked)
			{
				fanliSave = "1/" + txtMsg10.Text;
			}
			else
			{
				fanliSave = "0/" + txtMsg10.Text;
			}
			SIGfunc.SetMessSysParm("fanli_save", fanliSave.Trim());
			var jiciSave = string.Empty;
			if (cbx11.Checked)
			{
				jiciSave = "1/" + txtMsg11.Text;
			}
			else
			{
				jiciSave = "0/" + txtMsg11.Text;
			}
			SIGfunc.SetMessSysParm("jici_save", jiciSave.Trim());
			var vipBonusPoints = string.Empty;
			if (cbx12.Checked)
			{
				vipBonusPoints = "1/" + txtMsg12.Text;
			}
			else
			{
				vipBonusPoints = "0/" + txtMsg12.Text;
			}
			SIGfunc.SetMessSysParm("vip_bonus_points", vipBonusPoints.Trim());
			var consumptionAndStored = string.Empty;
			// This key holds only the bare flag, with no template. InitSetting compares it to "1"
			// directly.
			if (cbx13.Checked)
			{
				consumptionAndStored = "1";
			}
			else
			{
				consumptionAndStored = "0";
			}
			SIGfunc.SetMessSysParm("ConsumptionAndStored", consumptionAndStored.Trim());
			var pkgSave = string.Empty;
			if (cbx14.Checked)
			{
				pkgSave = "1/" + txtMsg14.Text;
			}
			else
			{
				pkgSave = "0/" + txtMsg14.Text;
			}
			SIGfunc.SetMessSysParm("pkg_save", pkgSave.Trim());
			var vip = string.Empty;
			if (cbcare1.Checked)
			{
				vip = "1/" + txtcare1.Text + "/" + txtCareMsg1.Text;
			}
			else
			{
				vip = "0/" + txtcare1.Text + "/" + txtCareMsg1.Text;
			}
			SIGfunc.SetMessSysParm("vip", vip.Trim());
			// Unlike its neighbours, the parameter and template are trimmed separately, and the
			// whole string is not trimmed again.
			var remainderIntegral = txtcare2.Text.Trim() + "/" + txtCareMsg2.Text.Trim();
			if (cbcare2.Checked)
			{
				remainderIntegral = "1/" + remainderIntegral;
			}
			else
			{
				remainderIntegral = "0/" + remainderIntegral;
			}
			SIGfunc.SetMessSysParm("remainderIntegral", remainderIntegral);
			var accNum = string.Empty;
			if (cbcare3.Checked)
			{
				accNum = "1/" + txtcare3.Text + "/" + txtCareMsg3.Text;
			}
			else
			{
				accNum = "0/" + txtcare3.Text + "/" + txtCareMsg3.Text;
			}
			SIGfunc.SetMessSysParm("acc_num", accNum.Trim());
			var giftOverdate = string.Empty;
			if (cbcare4.Checked)
			{
				giftOverdate = "1/" + txtcare4.Text + "/" + txtCareMsg4.Text;
			}
			else
			{
				giftOverdate = "0/" + txtcare4.Text + "/" + txtCareMsg4.Text;
			}
			SIGfunc.SetMessSysParm("gift_overdate", giftOverdate.Trim());
			var vipNew = string.Empty;
			if (cbcare5.Checked)
			{
				vipNew = "1/" + txtCareMsg5.Text;
			}
			else
			{
				vipNew = "0/" + txtCareMsg5.Text;
			}
			SIGfunc.SetMessSysParm("vip_new", vipNew.Trim());
			var vipBabyBirthday = string.Empty;
			if (cbcare6.Checked)
			{
				vipBabyBirthday = "1/" + txtcare6.Text + "/" + txtCareMsg6.Text;
			}
			else
			{
				vipBabyBirthday = "0/" + txtcare6.Text + "/" + txtCareMsg6.Text;
			}
			SIGfunc.SetMessSysParm("vipbabybirthday", vipBabyBirthday.Trim());
			var vipGrade = string.Empty;
			if (cbcare7.Checked)
			{
				vipGrade = "1/" + txtCareMsg7.Text;
			}
			else
			{
				vipGrade = "0/" + txtCareMsg7.Text;
			}
			SIGfunc.SetMessSysParm("vip_grade", vipGrade.Trim());
			// When unchecked, this key is stored as an empty string, so the saved days and
			// template are discarded rather than kept behind a "0" flag.
			if (cbcare8.Checked)
			{
				SIGfunc.SetMessSysParm("stored_expire_warn", $"1/{txtcare8.Text}/{txtCareMsg8.Text}");
			}
			else
			{
				SIGfunc.SetMessSysParm("stored_expire_warn", "");
			}
			var cardLittle = string.Empty;
			if (cbcare9.Checked)
			{
				cardLittle = "1/" + txtcare9.Text + "/" + txtCareMsg9.Text;
			}
			else
			{
				cardLittle = "0/" + txtcare9.Text + "/" + txtCareMsg9.Text;
			}
			SIGfunc.SetMessSysParm("card_little", cardLittle.Trim());
			var vipappConfirm = string.Empty;
			if (cbcare11.Checked)
			{
				vipappConfirm = "1/" + txtCareMsg11.Text;
			}
			else
			{
				vipappConfirm = "0/" + txtCareMsg11.Text;
			}
			SIGfunc.SetMessSysParm("vipapp_confirm", vipappConfirm.Trim());
			var vipappCancel = string.Empty;
			if (cbcare12.Checked)
			{
				vipappCancel = "1/" + txtCareMsg12.Text;
			}
			else
			{
				vipappCancel = "0/" + txtCareMsg12.Text;
			}
			SIGfunc.SetMessSysParm("vipapp_cancel", vipappCancel.Trim());
			var vipitemAdvanceday = string.Empty;
			if (cbcare10.Checked)
			{
				vipitemAdvanceday = "1/" + txtcare10.Text + "/" + txtCareMsg10.Text;
			}
			else
			{
				vipitemAdvanceday = "0/" + txtcare10.Text + "/" + txtCareMsg10.Text;
			}
			SIGfunc.SetMessSysParm("vipitem_advanceday", vipitemAdvanceday.Trim());
			var vipOverdate = string.Empty;
			if (cbcare13.Checked)
			{
				vipOverdate = "1/" + txtcare11.Text + "/" + txtCareMsg13.Text;
			}
			else
			{
				vipOverdate = "0/" + txtcare11.Text + "/" + txtCareMsg13.Text;
			}
			SIGfunc.SetMessSysParm("vipoverdate", vipOverdate.Trim());
			var vipSavOverdate = string.Empty;
			if (cbcare14.Checked)
			{
				vipSavOverdate = "1/" + txtcare12.Text + "/" + txtCareMsg14.Text;
			}
			else
			{
				vipSavOverdate = "0/" + txtcare12.Text + "/" + txtCareMsg14.Text;
			}
			SIGfunc.SetMessSysParm("vip_sav_overdate", vipSavOverdate.Trim());
			var plusvipSave = string.Empty;
			if (cbplus1.Checked)
			{
				plusvipSave = "1/" + txtPlusMsg1.Text;
			}
			else
			{
				plusvipSave = "0/" + txtPlusMsg1.Text;
			}
			SIGfunc.SetMessSysParm("plusvip_save", plusvipSave.Trim());
			var plusvipOverdate = string.Empty;
			if (cbplus2.Checked)
			{
				plusvipOverdate = "1/" + txtplus2.Text + "/" + txtPlusMsg2.Text;
			}
			else
			{
				plusvipOverdate = "0/" + txtplus2.Text + "/" + txtPlusMsg2.Text;
			}
			SIGfunc.SetMessSysParm("plusvip_overdate", plusvipOverdate.Trim());
			var plusVip = string.Empty;
			if (cbplus3.Checked)
			{
				plusVip = "1/" + txtplus3.Text + "/" + txtPlusMsg3.Text;
			}
			else
			{
				plusVip = "0/" + txtplus3.Text + "/" + txtPlusMsg3.Text;
			}
			SIGfunc.SetMessSysParm("plus_vip", plusVip.Trim());
			// These four keys are written only when IsFaceFuncOn returns true; otherwise their
			// stored values stay as they were. vip_discounts and vipoften_man store a bare flag.
			if (IsFaceFuncOn())
			{
				SIGfunc.SetMessSysParm("vip_comein", string.Format("{0}/{1}", cbbranch1.Checked ? "1" : "0", txtBranchMsg1.Text.Trim()));
				SIGfunc.SetMessSysParm("vip_discounts", cbbranch2.Checked ? "1" : "0");
				SIGfunc.SetMessSysParm("vipcome_man", string.Format("{0}/{1}", cbbranch3.Checked ? "1" : "0", txtBranchMsg3.Text.Trim()));
				SIGfunc.SetMessSysParm("vipoften_man", cbbranch4.Checked ? "1" : "0");
			}
			// vip_iteminstructions and marking_send are written only when IsVafunc19on returns
			// true.
			if (IsVafunc19on())
			{
				SIGfunc.SetMessSysParm("vip_iteminstructions", string.Format("{0}/{1}", cbbranch5.Checked ? "1" : "0", txtBranchMsg5.Text));
			}
			if (IsVafunc19on())
			{
				var markingSend = string.Empty;
				if (cbbranch6.Checked)
				{
					markingSend = "1/" + txtBranchMsg6.Text;
				}
				else
				{
					markingSend = "0/" + txtBranchMsg6.Text;
				}
				SIGfunc.SetMessSysParm("marking_send", markingSend.Trim());
			}
			var vipFaplan = string.Empty;
			if (cbbranch7.Checked)
			{
				vipFaplan = "1/" + txtBranchMsg7.Text;
			}
			else
			{
				vipFaplan = "0/" + txtBranchMsg7.Text;
			}
			SIGfunc.SetMessSysParm("vip_faplan", vipFaplan.Trim());
			// onlySendWx resolves to "1" when rdoMessWX and the box are both checked, to "" when
			// rdoMessWX is checked and the box is not, and to "0" in every other mode.
			var onlySendWx = string.Empty;
			var sendType = string.Empty;
			if (cbOnlySendWx.Checked)
			{
				onlySendWx = "1";
			}
			// Saving in this mode also changes the form: it relabels label16, hides groupBox3 and
			// detaches gbxAutoSetting from its parent.
			if (rdoWeixin.Checked)
			{
				sendType = "1";
				label16.Text = "接收微信人员手机号码：";
				groupBox3.Visible = false;
				gbxAutoSetting.Parent = null;
			}
			if (rdoMessWX.Checked)
			{
				sendType = "2";
			}
			else
			{
				onlySendWx = "0";
			}
			// send_type codes are 1 for rdoWeixin, 2 for rdoMessWX, 0 for rdoMessage and 3 for
			// rdoNotSend. If no radio is checked, an empty string is saved.
			if (rdoMessage.Checked)
			{
				sendType = "0";
			}
			if (rdoNotSend.Checked)
			{
				sendType = "3";
			}
			// send_type, onlySendWx and the link_net_* connection fields go through SetSysParm,
			// not SetMessSysParm, and InitSetting reads them with the matching getter.
			SIGfunc.SetSysParm("send_type", sendType.Trim());
			SIGfunc.SetSysParm("onlySendWx", onlySendWx);
			SIGfunc.SetMessSysParm("auto_time", txtInterval.Text.Trim());
			// Start and end times are saved as "HH:mm/HH:mm". InitSetting splits them on '/' and
			// feeds each part to SetTime.
			SIGfunc.SetMessSysParm("saleSMS_sendTitem", dtpbeginTitem.Value.ToString("HH:mm") + "/" + dtpendTitem.Value.ToString("HH:mm"));
			SIGfunc.SetMessSysParm("careSMS_sendTitem", vipcarebegdate.Value.ToString("HH:mm") + "/" + vipcareenddate.Value.ToString("HH:mm"));
			SIGfunc.SetMessSysParm("allsalehh", txtallsalehh.Text.Trim());
			SIGfunc.SetMessSysParm("onlineorlinunder", txtonlineorlinunder.Text.Trim());
			var clearmsgSave = string.Empty;
			if (cbxclearmsg.Checked)
			{
				clearmsgSave = "1/" + txtdaymsg.Text.Trim();
			}
			else
			{
				clearmsgSave = "0/" + txtdaymsg.Text.Trim();
			}
			SIGfunc.SetMessSysParm("clearmsg_save", clearmsgSave.Trim());
			var vipbirthdaySave = string.Empty;
			if (cbxVipBirthday.Checked)
			{
				vipbirthdaySave = "1/" + txtvipbirthdaytime.Text.Trim();
			}
			else
			{
				vipbirthdaySave = "0/" + txtvipbirthdaytime.Text.Trim();
			}
			SIGfunc.SetMessSysParm("vipbirthday_save", vipbirthdaySave.Trim());
			SIGfunc.SetMessSysParm("daily_newcareinfo", txtdailyhh.Value.ToString("HH:mm"));
			// daysum stays an empty string when cbxisms is unchecked. It is written in every case,
			// so a disabled summary overwrites any earlier value.
			var daysum = string.Empty;
			if (cbxisms.Checked)
			{
				if (GlobalVar.AppCode.ToLower() != "eshopfs" && GlobalVar.AppCode.ToLower() != "ishopfs")
				{
					// For other product codes the value has four segments when ckbDesFlag is off,
					// for example "1/08:00:00/mobile/0". With ckbDesFlag on it has five, the last
					// being the detail flag.
					if (ckbDesFlag.Checked)
					{
						daysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMobile.Text + "/" + (ckbDesFlag.Checked ? "1" : "0") + "/" + (IsSendDetailMessageToDecisionMaker.Checked ? "1" : "0");
					}
					else
					{
						daysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMobile.Text + "/0";
					}
				}
				else if (ckbDesFlag.Checked)
				{
					daysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMobile.Text;
				}
				else
				{
					daysum = "1/" + dtpTime.Value.ToString("HH:mm:ss").Trim() + "/" + txtMobile.Text;
				}
			}
			SIGfunc.SetMessSysParm("daysum", daysum.Trim());
			SIGfunc.SetSysParm("mess_supplier", cbbSupplier.Text.Trim());
			SIGfunc.SetSysParm("link_net_ref", txtAddr.Text.Trim());
			SIGfunc.SetSysParm("link_net_user", txtUser.Text.Trim());
			SIGfunc.SetSysParm("link_net_pass", txtPass.Text.Trim());
			SIGfunc.SetSysParm("link_net_messname", txtMessName.Text.Trim());
			SIGfunc.SetSysParm("link_net_id", txtID.Text.Trim());
		}

		/// <summary>
		/// 把 SaveSetting 保存的设置读回各控件，是 SaveSetting 的逆过程
		/// </summary>
		private void InitSetting()
		{
			// Each call must pass a parameter box exactly where SaveSetting writes a middle
			// segment, and null where it writes only flag and template.
			LoadSetting("consumer_auto", cbx1, txt1, txtMsg1);
			LoadSetting("savecard_pay", cbx2, null, txtMsg2);
			LoadSetting("vip_giv3", cbx3, null, txtMsg3);
			LoadSetting("consumer_jici", cbx4, txt2, txtMsg4);
			LoadSetting("jc_save", cbx5, null, txtMsg5);
			LoadSetting("qh_save", cbx6, null, txtMsg6);
			LoadSetting("th_save", cbx7, null, txtMsg7);
			LoadSetting("card_save", cbx8, null, txtMsg8);
			LoadSetting("gift_grant", cbx9, null, txtMsg9, true);
			LoadSetting("gift_grantxx", cbx15, null, txtMsg15, true);
			LoadSetting("fanli_save", cbx10, null, txtMsg10);
			LoadSetting("jici_save", cbx11, null, txtMsg11);
			LoadSetting("vip_bonus_points", cbx12, null, txtMsg12);
			// This is a bare flag. A missing key falls back to "0" and leaves the box unchecked.
			cbx13.Checked = SIGfunc.GetMessSysParm("ConsumptionAndStored", "0") == "1";
			LoadSetting("pkg_save", cbx14, null, txtMsg14);
			LoadSetting("vip", cbcare1, txtcare1, txtCareMsg1);
			LoadSetting("remainderIntegral", cbcare2, txtcare2, txtCareMsg2);
			LoadSetting("acc_num", cbcare3, txtcare3, txtCareMsg3);
			LoadSetting("gift_overdate", cbcare4, txtcare4, txtCareMsg4);
			LoadSetting("vip_new", cbcare5, null, txtCareMsg5);
			LoadSetting("vipbabybirthday", cbcare6, txtcare6, txtCareMsg6);
			LoadSetting("vip_grade", cbcare7, null, txtCareMsg7);
			LoadSetting("stored_expire_warn", cbcare8, txtcare8, txtCareMsg8);
			LoadSetting("card_little", cbcare9, txtcare9, txtCareMsg9);
			LoadSetting("vipapp_confirm", cbcare11, null, txtCareMsg11);
			LoadSetting("vipapp_cancel", cbcare12, null, txtCareMsg12);
			LoadSetting("vipitem_advanceday", cbcare10, txtcare10, txtCareMsg10);
			LoadSetting("vipoverdate", cbcare13, txtcare11, txtCareMsg13);
			LoadSetting("vip_sav_overdate", cbcare14, txtcare12, txtCareMsg14);
			LoadSetting("plusvip_save", cbplus1, null, txtPlusMsg1);
			LoadSetting("plusvip_overdate", cbplus2, txtplus2, txtPlusMsg2);
			LoadSetting("plus_vip", cbplus3, txtplus3, txtPlusMsg3);
			// These keys are read back even when IsFaceFuncOn is false, so they show whatever was
			// last stored.
			LoadSetting("vip_comein", cbbranch1, null, txtBranchMsg1);
			cbbranch2.Checked = SIGfunc.GetMessSysParm("vip_discounts", "0") == "1";
			LoadSetting("vipcome_man", cbbranch3, null, txtBranchMsg3);
			cbbranch4.Checked = SIGfunc.GetMessSysParm("vipoften_man", "0") == "1";
			LoadSetting("vip_iteminstructions", cbbranch5, null, txtBranchMsg5);
			LoadSetting("marking_send", cbbranch6, null, txtBranchMsg6);
			LoadSetting("vip_faplan", cbbranch7, null, txtBranchMsg7);
			// 先选发送方式，rdoMessWX_CheckedChanged 会清掉其他方式下的“只发微信”
			switch (SIGfunc.GetSysParm("send_type", "0"))
			{
			case "1":
				rdoWeixin.Checked = true;
				break;
			case "2":
				rdoMessWX.Checked = true;
				break;
			case "3":
				rdoNotSend.Checked = true;
				break;
			default:
				rdoMessage.Checked = true;
				break;
			}
			// The stored onlySendWx value counts only under rdoMessWX. An empty string, as
			// SaveSetting writes for an unticked box, reads as unchecked.
			cbOnlySendWx.Checked = rdoMessWX.Checked && SIGfunc.GetSysParm("onlySendWx", "0") == "1";
			txtInterval.Text = SIGfunc.GetMessSysParm("auto_time", "");
			// A missing key falls back to "00:00/23:59". A value with no '/' sets only the start
			// picker, and the end picker keeps its current value.
			var saleTime = SIGfunc.GetMessSysParm("saleSMS_sendTitem", "00:00/23:59").Split('/');
			SetTime(dtpbeginTitem, saleTime[0]);
			SetTime(dtpendTitem, saleTime.Length > 1 ? saleTime[1] : "");
			var careTime = SIGfunc.GetMessSysParm("careSMS_sendTitem", "00:00/23:59").Split('/');
			SetTime(vipcarebegdate, careTime[0]);
			SetTime(vipcareenddate, careTime.Length > 1 ? careTime[1] : "");
			txtallsalehh.Text = SIGfunc.GetMessSysParm("allsalehh", "");
			txtonlineorlinunder.Text = SIGfunc.GetMessSysParm("onlineorlinunder", "");
			LoadSetting("clearmsg_save", cbxclearmsg, null, txtdaymsg);
			LoadSetting("vipbirthday_save", cbxVipBirthday, null, txtvipbirthdaytime);
			SetTime(txtdailyhh, SIGfunc.GetMessSysParm("daily_newcareinfo", ""));
			// daysum："1/时间/手机号/决策者标志/明细标志"，关闭时为空
			var daysum = SIGfunc.GetMessSysParm("daysum", "0").Split('/');
			// A missing key gives ["0"], which leaves cbxisms unchecked, keeps dtpTime unchanged
			// and clears the mobile box. An empty stored value behaves the same way.
			cbxisms.Checked = daysum[0] == "1";
			SetTime(dtpTime, daysum.Length > 1 ? daysum[1] : "");
			txtMobile.Text = daysum.Length > 2 ? daysum[2] : "";
			// In the three-segment form used by two product codes, both flags read as false
			// because their segments are absent.
			ckbDesFlag.Checked = daysum.Length > 3 && daysum[3] == "1";
			IsSendDetailMessageToDecisionMaker.Checked = daysum.Length > 4 && daysum[4] == "1";
			cbbSupplier.Text = SIGfunc.GetSysParm("mess_supplier", "");
			txtAddr.Text = SIGfunc.GetSysParm("link_net_ref", "");
			txtUser.Text = SIGfunc.GetSysParm("link_net_user", "");
			txtPass.Text = SIGfunc.GetSysParm("link_net_pass", "");
			txtMessName.Text = SIGfunc.GetSysParm("link_net_messname", "");
			txtID.Text = SIGfunc.GetSysParm("link_net_id", "");
		}

		/// <summary>
		/// 读回一项 "标志/模板" 或 "标志/参数/模板" 设置；withFlag 为真时值末尾另有一段固定的 "/1"（礼券发放）
		/// </summary>
		private void LoadSetting(string key, CheckBox flag, TextBox param, TextBox template, bool withFlag = false)
		{
			// A missing key reads as "0", and MessSetting.Parse splits it into flag, optional
			// parameter and template.
			var value = SIGfunc.GetMessSysParm(key, "0");
			// Strips the trailing fixed segment, so "1/hi/1" has its last '/' at index 4 and
			// becomes "1/hi". A value whose last '/' sits at index 0 or 1 is left as it is.
			if (withFlag && value.LastIndexOf('/') > 1)
			{
				value = value.Substring(0, value.LastIndexOf('/'));
			}
			// The second argument tells Parse whether a middle parameter segment is expected,
			// which is true only when a parameter box was passed in.
			var setting = MessSetting.Parse(value, param != null);
			flag.Checked = setting.Flag;
			if (param != null)
			{
				param.Text = setting.Param;
			}
			template.Text = setting.Template;
		}

		/// <summary>
		/// 把 "HH:mm" 或 "HH:mm:ss" 设到时间控件；为空时保持原值
		/// </summary>
		private static void SetTime(DateTimePicker picker, string time)
		{
			// An empty or null string leaves the picker unchanged.
			if (!string.IsNullOrEmpty(time))
			{
				// TimeSpan.Parse turns "08:30" into 8 hours 30 minutes, which is added to today's
				// date. A string it cannot parse throws.
				picker.Value = DateTime.Today.Add(TimeSpan.Parse(time));
			}
		}

		/// <summary>
		/// Handles changes of the send-mode radios. cbOnlySendWx stays visible only while rdoMessWX
		/// is the checked sender; in any other case it is hidden and unchecked, so its value cannot
		/// carry over into another mode.
		/// </summary>
		private void rdoMessWX_CheckedChanged(object sender, EventArgs e)
		{
			var radioButton = sender as RadioButton;
			if (radioButton.Checked && radioButton.Name == "rdoMessWX")
			{
				cbOnlySendWx.Visible = true;
				return;
			}
			cbOnlySendWx.Visible = false;
			cbOnlySendWx.Checked = false;
		}
	}
}
