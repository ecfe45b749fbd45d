/*
 * Builds a settings dialog for automatic message sending. The constructor creates the controls,
 * then InitControl switches off rows according to two feature parameters and the product code in
 * GlobalVar.AppCode, InitSetting runs, and VersionControl disables or hides more rows according to
 * two further system parameters. Edit buttons open frmSelectMsg modally, passing a GetSendWords
 * object that points at a target text box found from the button's Tag, with setTextvalue as its
 * callback. A test button sends one message through SendMessage and reports the result, Save calls
 * SaveSetting before closing, and three mouse handlers share a flag and the last cursor position
 * so the user can drag the window.
 */
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EVMETOR.AutoMess.Common;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.UI;
using System.ServiceProcess;
using System.Timers;
using EVMETOR.AutoMess.Common.Enums;
using System.Drawing;

namespace EVMETOR.AutoMess.FRM {
    public partial class SendSetting : Form {
        /// <summary>
        /// Data-layer object created at the start of the constructor, before InitializeComponent;
        /// it is a separate instance from bllDataOfSqlServer.
        /// </summary>
        private EVMETOR.AutoMess.BLL.DataOfSqlServer _DataBll;
        /// <summary>
        /// Win32 ReleaseCapture from user32.dll, declared through P/Invoke.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Win32 SendMessage from user32.dll, declared through P/Invoke with integer wParam and
        /// lParam.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Drag state shared by the mouse handlers. beginMove is true from MouseDown until MouseUp
        /// or MouseLeave, and the two positions hold the cursor's last screen coordinates, so each
        /// MouseMove can shift the form by the change since the previous event.
        /// </summary>
        private bool beginMove = false;
        private int currentXPosition;
        private int currentYPosition;
        /// <summary>
        /// Container for components; the control fields that follow are the ones InitControl and
        /// VersionControl switch off or hide by name.
        /// </summary>
        private IContainer components;
        private Panel panel2;
        private Label labTitle;
        private Panel panel1;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private ButtonEx btn_Save;
        private ButtonEx btn_Cancel;
        private CheckBox cbOnlySendWx;

        private RadioButton rdoMessage;
        private RadioButton rdoMessWX;
        private RadioButton rdoWeixin;
        private GroupBox gbxAutoSetting;
        private Label lblID;
        private TextBox txtID;
        private Label lblMessName;
        private TextBox txtMessName;
        private TextBox txtPass;
        private TextBox txtUser;
        private TextBox txtAddr;
        private ComboBox cbbSupplier;
        private Label lblPass;
        private Label lblUser;
        private Label lblAddr;
        private Label lblSupplierEx;

        private TabPage tabPage1;
        private TabPage tabPage2;

        /// <summary>
        /// Controls of the panvipcare panel: numbered cbcare check boxes, txtcare and txtCareMsg
        /// text boxes, and btnCareEdit and btnCareSmlSend buttons. The numbers in these families do
        /// not always line up; InitControl pairs cbcare13 with txtcare11 and btnCareEdit11.
        /// </summary>
        private Panel panvipcare;
        private Label label55;
        private TextBox txtCareMsg10;
        private CheckBox cbcare10;
        private Label label51;
        private TextBox txtcare9;
        private Label label52;
        private TextBox txtCareMsg9;
        private Label label53;
        private CheckBox cbcare9;
        private Label label50;
        private TextBox txtcare8;
        private Label label48;
        private TextBox txtCareMsg8;
        private Label label49;
        private CheckBox cbcare8;
        private Label label47;
        private Label label44;
        private TextBox txtCareMsg7;
        private Label label45;
        private CheckBox cbcare7;
        private TextBox txtCareMsg6;
        private Label label41;
        private TextBox txtcare6;
        private Label label43;
        private CheckBox cbcare6;
        private Label label39;
        private Label label42;
        private CheckBox cbcare5;
        private Label label34;
        private TextBox txtCareMsg4;
        private Label label36;
        private TextBox txtcare4;
        private Label label38;
        private CheckBox cbcare4;
        private Label label27;
        private TextBox txtCareMsg3;
        private Label label29;
        private TextBox txtcare3;
        private Label label33;
        private CheckBox cbcare3;
        private Label label24;
        private Label label25;
        private TextBox txtcare2;
        private Label label26;
        private CheckBox cbcare2;
        private Label label23;
        private TextBox txtCareMsg1;
        private Label label21;
        private TextBox txtcare1;
        private Label label22;
        private CheckBox cbcare1;
        private ButtonEx btnCareEdit10;
        private ButtonEx btnCareEdit9;
        private ButtonEx btnCareEdit8;
        private ButtonEx btnCareEdit7;
        private ButtonEx btnCareEdit6;
        private ButtonEx btnCareEdit5;
        private ButtonEx btnCareEdit4;
        private ButtonEx btnCareEdit3;
        private ButtonEx btnCareEdit2;
        private ButtonEx btnCareEdit1;
        /// <summary>
        /// Controls of the panplus panel, in three numbered rows, each with a check box, a message
        /// text box, an edit button and a simulate-send button.
        /// </summary>
        private Panel panplus;
        private Label label91;
        private TextBox txtplus3;
        private Label label92;
        private TextBox txtPlusMsg3;
        private Label label93;
        private CheckBox cbplus3;
        private Label label61;
        private TextBox txtplus2;
        private Label label58;
        private TextBox txtPlusMsg2;
        private Label label60;
        private CheckBox cbplus2;
        private Label label57;
        private TextBox txtPlusMsg1;
        private Label label59;
        private CheckBox cbplus1;
        private ButtonEx btnPlusEdit3;
        private ButtonEx btnPlusEdit2;
        private ButtonEx btnPlusEdit1;
        /// <summary>
        /// Controls of the panbranch panel. No text box or edit button is declared for rows 2 and
        /// 4, so InitControl can disable only cbbranch2 and cbbranch4 for those rows.
        /// </summary>
        private Panel panbranch;
        private TextBox txtBranchMsg7;
        private Label label74;
        private CheckBox cbbranch7;
        private Label label72;
        private Label label73;
        private CheckBox cbbranch6;
        private Label label70;
        private TextBox txtBranchMsg5;
        private Label label71;
        private CheckBox cbbranch5;
        private Label label68;
        private Label label69;
        private CheckBox cbbranch4;
        private Label label66;
        private TextBox txtBranchMsg3;
        private Label label67;
        private CheckBox cbbranch3;
        private Label label64;
        private Label label65;
        private CheckBox cbbranch2;
        private Label label62;
        private TextBox txtBranchMsg1;
        private Label label63;
        private CheckBox cbbranch1;
        private ButtonEx btnBranchEdit7;
        private ButtonEx btnBranchEdit6;
        private ButtonEx btnBranchEdit5;
        private ButtonEx btnBranchEdit3;
        private ButtonEx btnBranchEdit1;
        /// <summary>
        /// Controls of the otherpanl panel. buttonEx1 toggles the visibility of labupportmsg, and
        /// VersionControl disables both below its version threshold.
        /// </summary>
        private Panel otherpanl;
        private Label labupportmsg;
        private ButtonEx buttonEx1;
        private Label label108;
        private Label label107;
        private Label label106;
        private Label label105;
        private Label label104;
        private Label label103;
        private TextBox txtonlineorlinunder;
        private Label label102;
        private Label label101;
        private Label label100;
        private TextBox txtallsalehh;
        private Label label99;
        private Label label81;
        private Label label98;
        private Label label77;
        private TextBox txtvipbirthdaytime;
        private Label label78;
        private CheckBox cbxVipBirthday;
        private Label label79;
        private TextBox txtdaymsg;
        private Label label80;
        private CheckBox cbxclearmsg;
        private DateTimePicker dtpendTitem;
        private Label label82;
        private DateTimePicker dtpbeginTitem;
        private Label label83;
        private EVMETOR.BaseFW.UControl.LabelEx labelEx2;
        private EVMETOR.BaseFW.UControl.LabelEx labelEx1;
        private TextBox txtInterval;

        private GroupBox gbxDecisionMaker;
        private CheckBox IsSendDetailMessageToDecisionMaker;
        private CheckBox ckbDesFlag;
        private Label label86;
        private Label label87;
        private DateTimePicker dtpTime;
        private TextBox txtMobile;
        private Label label88;
        private CheckBox cbxisms;
        private GroupBox groupBox3;
        private Button btnSend;
        private TextBox txtNoteContent;
        private TextBox txtNotePhone;
        private TextBox txtNoteTitle;
        private Label label76;

        private Label label84;
        private Label label85;

        /// <summary>
        /// Controls of the panvipcmp panel, in numbered rows of cbx check boxes, txtMsg text boxes,
        /// and btnEdit and btnsimulatesend buttons. Row 1 also has txt1 and row 4 has txt2.
        /// </summary>
        private Panel panvipcmp;
        private Label label109;
        private Label label94;
        private CheckBox cbx15onlymsg;
        private Label label95;
        private Label label96;
        private Label label97;
        private CheckBox cbx15;
        private ButtonEx btnEdit15;
        private Label label89;
        private CheckBox cbx9onlymsg;
        private Label label13;
        private TextBox txtMsg14;
        private Label label90;
        private CheckBox cbx14;
        private ButtonEx btnEdit14;
        private Label label40;
        private Label label46;
        private CheckBox cbx13;
        private Label label35;
        private TextBox txtMsg12;
        private Label label37;
        private CheckBox cbx12;
        private ButtonEx btnEdit12;
        private Label label31;
        private Label label32;
        private CheckBox cbx11;
        private ButtonEx btnEdit11;
        private Label label28;
        private TextBox txtMsg10;
        private Label label30;
        private CheckBox cbx10;
        private ButtonEx btnEdit10;
        private Label label19;
        private TextBox txtMsg9;
        private Label label20;
        private CheckBox cbx9;
        private ButtonEx btnEdit9;
        private Label label17;
        private TextBox txtMsg8;
        private Label label18;
        private CheckBox cbx8;
        private ButtonEx btnEdit8;
        private Label label15;
        private TextBox txtMsg7;
        private Label label16;
        private CheckBox cbx7;
        private ButtonEx btnEdit7;
        private Label lable9;
        private TextBox txtMsg6;
        private Label label14;
        private CheckBox cbx6;
        private ButtonEx btnEdit6;
        private Label label11;
        private TextBox txtMsg5;
        private Label label12;
        private CheckBox cbx5;
        private ButtonEx btnEdit5;
        private Label label10;
        private TextBox txt2;
        private Label label8;
        private Label label9;
        private CheckBox cbx4;
        private ButtonEx btnEdit4;
        private Label label3;
        private TextBox txtMsg3;
        private Label label7;
        private CheckBox cbx3;
        private ButtonEx btnEdit3;
        private Label label2;
        private TextBox txtMsg2;
        private Label label4;
        private CheckBox cbx2;
        private ButtonEx btnEdit2;
        private Label label1;
        private TextBox txtMsg1;
        private Label label5;
        private TextBox txt1;
        private Label label6;
        private CheckBox cbx1;
        private ButtonEx btnEdit1;
        /// <summary>
        /// Declared as a DateTimePicker; VersionControl disables it when WeixintongVer is below the
        /// threshold.
        /// </summary>
        private DateTimePicker txtdailyhh;
        private Label label56;
        private Label label110;
        private TextBox txtCareMsg12;
        private Label label111;
        private CheckBox cbcare12;
        /// <summary>
        /// InitControl disables both btnVipAppCan and btnVipAppConfirm for products other than the
        /// two named constants, but VersionControl disables only btnVipAppCan.
        /// </summary>
        private ButtonEx btnVipAppCan;
        private Label label112;
        private TextBox txtCareMsg11;
        private Label label113;
        private CheckBox cbcare11;
        private ButtonEx btnVipAppConfirm;
        private Label label54;
        private TextBox txtcare10;
        private Label label114;
        private Label label115;
        private Label label116;
        private Label label75;
        private Label label117;
        private DateTimePicker vipcareenddate;
        private Label label120;
        private DateTimePicker vipcarebegdate;
        private Label label119;
        private Label label118;
        private Label label121;
        private TextBox txtMsg15;
        private TextBox txtMsg11;
        private TextBox txtCareMsg2;
        private TextBox txtBranchMsg6;
        private TextBox txtMsg4;
        private TextBox txtCareMsg5;
        private RadioButton rdoNotSend;
        private Label label122;
        private TextBox txtcare11;
        private Label label123;
        private TextBox txtCareMsg13;
        private Label label124;
        private CheckBox cbcare13;
        private ButtonEx btnCareEdit11;
        private Label label125;
        private TextBox txtcare12;
        private Label label126;
        private TextBox txtCareMsg14;
        private Label label127;
        private CheckBox cbcare14;
        private ButtonEx btnCareEdit12;
        private ButtonEx btnsimulatesend14;
        private ButtonEx btnsimulatesend12;
        private ButtonEx btnsimulatesend11;
        private ButtonEx btnsimulatesend10;
        private ButtonEx btnsimulatesend15;
        private ButtonEx btnsimulatesend9;
        private ButtonEx btnsimulatesend8;
        private ButtonEx btnsimulatesend7;
        private ButtonEx btnsimulatesend6;
        private ButtonEx btnsimulatesend5;
        private ButtonEx btnsimulatesend4;
        private ButtonEx btnsimulatesend3;
        private ButtonEx btnsimulatesend2;
        private ButtonEx btnsimulatesend1;
        private ButtonEx btnCareSmlSend6;
        private ButtonEx btnCareSmlSend5;
        private ButtonEx btnCareSmlSend4;
        private ButtonEx btnCareSmlSend3;
        private ButtonEx btnCareSmlSend2;
        private ButtonEx btnCareSmlSend1;
        private ButtonEx btnCareSmlSend14;
        private ButtonEx btnCareSmlSend13;
        private ButtonEx btnCareSmlSend12;
        private ButtonEx btnCareSmlSend11;
        private ButtonEx btnCareSmlSend10;
        private ButtonEx btnCareSmlSend9;
        private ButtonEx btnCareSmlSend8;
        private ButtonEx btnCareSmlSend7;
        private ButtonEx btnPlusSmlSend3;
        private ButtonEx btnPlusSmlSend2;
        private ButtonEx btnPlusSmlSend1;
        private ButtonEx btnBranchSmlSend7;
        private ButtonEx btnBranchSmlSend6;
        private ButtonEx btnBranchSmlSend5;
        private ButtonEx btnBranchSmlSend3;
        private ButtonEx btnBranchSmlSend1;
        private Label label128;
        private Label label129;
        /// <summary>
        /// Created by its field initializer, which runs before the constructor body; it is a
        /// separate object from _DataBll.
        /// </summary>
        private BLL.DataOfSqlServer bllDataOfSqlServer = new BLL.DataOfSqlServer();

        /// <summary>
        /// The order of calls matters. InitControl and VersionControl read and change the control
        /// fields, so they run after InitializeComponent. VersionControl runs last, so its
        /// disabling and hiding is applied after InitSetting. Neither InitControl nor
        /// VersionControl sets Enabled or Visible back to true, so a control one of them turns off
        /// stays off.
        /// </summary>
        public SendSetting()
        {
            _DataBll = new EVMETOR.AutoMess.BLL.DataOfSqlServer();
            InitializeComponent();
            InitControl();
            InitSetting();
            VersionControl();
        }

        /// <summary>
        /// Applies two independent system-parameter checks. A numeric threshold on WeixintongVer
        /// disables controls, and a flag on SubTradeVersions hides whole rows instead.
        /// </summary>
        private void VersionControl()
        {
            // 微营销及防刷单版本判断
            string strVer = SIGfunc.GetSysParm("WeixintongVer", "0");
            // The parameter is parsed with Convert.ToInt32, so it must hold an integer string; a
            // non-numeric value throws FormatException. For example, "0" gives 0, which is below
            // 20191203, so every control in this block is disabled. A value of 20191203 or higher
            // leaves them as they are.
            if (Convert.ToInt32(strVer) < 20191203)
            {
                cbx15.Enabled = false;
                cbx15onlymsg.Enabled = false;
                cbx9onlymsg.Enabled = false;
                txtMsg15.Enabled = false;
                btnEdit15.Enabled = false;
                cbcare11.Enabled = false;
                label113.Enabled = false;
                txtCareMsg11.Enabled = false;
                cbcare12.Enabled = false;
                txtCareMsg12.Enabled = false;
                btnVipAppCan.Enabled = false;
                txtdailyhh.Enabled = false;
                buttonEx1.Enabled = false;
                labupportmsg.Enabled = false;

                btnCareSmlSend11.Enabled = false;
                // Color.FromArgb(225, 224, 224, 224) is alpha 225 with red, green and blue all
                // 224, a light grey. It is set beside Enabled = false on ButtonEx instances so
                // that disabled buttons also look grey.
                btnCareSmlSend11.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnCareSmlSend12.Enabled = false;
                btnCareSmlSend12.BackColor = Color.FromArgb(225, 224, 224, 224);
            }

            // 子卖单统计
            string strTradeVersion = SIGfunc.GetSysParm("SubTradeVersions", "");
            // The comparison is exact and case-sensitive: only "T" hides the rows, while "t" or an
            // empty string leaves them visible. The hidden rows are cbx rows 4, 11 and 14 and care
            // row 8, each with its labels, text boxes and buttons.
            if (strTradeVersion == "T")
            {
                cbx4.Visible = false;
                label9.Visible = false;
                txt2.Visible = false;
                label10.Visible = false;
                txtMsg4.Visible = false;
                btnEdit4.Visible = false;
                btnsimulatesend4.Visible = false;

                cbx11.Visible = false;
                label32.Visible = false;
                txtMsg11.Visible = false;
                btnEdit11.Visible = false;
                btnsimulatesend11.Visible = false;

                cbx14.Visible = false;
                label90.Visible = false;
                txtMsg14.Visible = false;
                btnEdit14.Visible = false;
                btnsimulatesend14.Visible = false;

                cbcare8.Visible = false;
                label49.Visible = false;
                txtcare8.Visible = false;
                label50.Visible = false;
                txtCareMsg8.Visible = false;
                btnCareEdit8.Visible = false;
                btnCareSmlSend8.Visible = false;
            }
        }

        /// <summary>
        /// Disables rows according to two feature flags and the product code. The product checks
        /// lower-case both sides, so the code comparison ignores case. Each block tests its
        /// condition on its own, so blocks can overlap; setting Enabled = false again on a control
        /// has no further effect.
        /// </summary>
        private void InitControl()
        {
            // With the face function off, branch rows 1 to 4 are disabled. Rows 2 and 4 are
            // disabled only through their check boxes, and only the buttons of rows 1 and 3 get
            // the grey background.
            if (!IsFaceFuncOn())
            {
                cbbranch1.Enabled = false;
                txtBranchMsg1.Enabled = false;
                btnBranchEdit1.Enabled = false;
                btnBranchEdit1.BackColor = Color.FromArgb(225, 224, 224, 224);
                cbbranch2.Enabled = false;
                cbbranch3.Enabled = false;
                txtBranchMsg3.Enabled = false;
                btnBranchEdit3.Enabled = false;
                btnBranchEdit3.BackColor = Color.FromArgb(225, 224, 224, 224);
                cbbranch4.Enabled = false;

                btnBranchSmlSend1.Enabled = false;
                btnBranchSmlSend3.Enabled = false;
                btnBranchSmlSend1.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnBranchSmlSend3.BackColor = Color.FromArgb(225, 224, 224, 224);
            }
            // 防刷单功能
            if (!IsVafunc19on())
            {
                // With vafunc19 off, branch rows 5 and 6 are disabled, and their edit and
                // simulate-send buttons are greyed.
                cbbranch5.Enabled = false;
                txtBranchMsg5.Enabled = false;
                btnBranchEdit5.Enabled = false;
                cbbranch6.Enabled = false;
                txtBranchMsg6.Enabled = false;
                btnBranchEdit6.Enabled = false;

                btnBranchSmlSend5.Enabled = false;
                btnBranchSmlSend6.Enabled = false;
                btnBranchEdit5.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnBranchEdit6.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnBranchSmlSend5.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnBranchSmlSend6.BackColor = Color.FromArgb(225, 224, 224, 224);
            }

            // 卖单统计数的“统计单数”控制（仅YYT6产品开放）
            if (GlobalVar.AppCode.ToLower() != ProductInfo.cylalixYYT6_DB_Name.ToLower())
            {
                // For any product code other than cylalixYYT6_DB_Name, care row 8 and cbx row 14
                // are disabled, including their edit and simulate-send buttons.
                txtCareMsg8.Enabled = false;
                label50.Enabled = false;
                txtcare8.Enabled = false;
                label49.Enabled = false;
                cbcare8.Enabled = false;
                label48.Enabled = false;
                btnCareEdit8.Enabled = false;
                btnCareEdit8.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnCareSmlSend8.Enabled = false;
                btnCareSmlSend8.BackColor = Color.FromArgb(225, 224, 224, 224);

                cbx14.Enabled = false;
                txtMsg14.Enabled = false;
                btnEdit14.Enabled = false;
                btnEdit14.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnsimulatesend14.Enabled = false;
                btnsimulatesend14.BackColor = Color.FromArgb(225, 224, 224, 224);
            }

            // 卖单荣誉和等级升级提醒（仅YYT6、EBEAUTY5产品开放）
            if ((GlobalVar.AppCode.ToLower() != ProductInfo.cylalixYYT6_DB_Name.ToLower()) &&
                (GlobalVar.AppCode.ToLower() != ProductInfo.cylalixEBEAUTY5_DB_Name.ToLower()))
            {
                // Runs only when the code matches neither cylalixYYT6_DB_Name nor
                // cylalixEBEAUTY5_DB_Name, since both inequalities must hold. It disables care
                // rows 11 and 12 and the two VIP app buttons.
                cbcare11.Enabled = false;
                cbcare12.Enabled = false;
                label113.Enabled = false;
                label111.Enabled = false;
                txtCareMsg12.Enabled  = false;
                txtCareMsg11.Enabled = false;
                label112.Enabled = false;
                label110.Enabled =  false;
                btnVipAppCan.Enabled = false;
                btnVipAppConfirm.Enabled = false;

                btnCareSmlSend11.Enabled = false;
                btnCareSmlSend11.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnCareSmlSend12.Enabled = false;
                btnCareSmlSend12.BackColor = Color.FromArgb(225, 224, 224, 224);
            }

            // EWEIGHT5产品：子卖单统计和毛利统计荣誉统计提醒
            if (GlobalVar.AppCode.ToLower() == ProductInfo.cylalixEWEIGHT5_DB_Name.ToLower())
            {
                // For cylalixEWEIGHT5_DB_Name, rows 4 (including txt2) and 11 are disabled; their
                // simulate-send buttons are not changed here.
                cbx4.Enabled = false;
                txt2.Enabled = false;
                txtMsg4.Enabled = false;
                btnEdit4.Enabled = false;
                cbx11.Enabled = false;
                txtMsg11.Enabled = false;
                btnEdit11.Enabled = false;
            }

            // FS5产品：相关应用不可用，禁用对应控件。
            if (GlobalVar.AppCode.ToLower() == ProductInfo.cylalixFS5_DB_Name.ToLower())
            {
                // 抬头区域
                cbx5.Enabled = false;
                // For cylalixFS5_DB_Name, cbx rows 5, 6, 4, 14 and 11, care rows 8 and 10, and
                // branch row 7 are disabled. Among their edit buttons, only btnCareEdit8 gets the
                // grey background.
                txtMsg5.Enabled = false;
                btnEdit5.Enabled = false;
                cbx6.Enabled = false;
                txtMsg6.Enabled = false;
                btnEdit6.Enabled = false;
                cbx4.Enabled = false;
                txt2.Enabled = false;
                txtMsg4.Enabled = false;
                btnEdit4.Enabled = false;
                cbx14.Enabled = false;
                txtMsg14.Enabled = false;
                btnEdit14.Enabled = false;
                cbcare8.Enabled = false;
                txtcare8.Enabled = false;
                txtCareMsg8.Enabled = false;
                btnCareEdit8.Enabled = false;
                btnCareEdit8.BackColor = Color.FromArgb(225, 224, 224, 224);
                cbcare10.Enabled = false;
                txtcare10.Enabled = false;
                txtCareMsg10.Enabled = false;
                btnCareEdit10.Enabled = false;
                cbbranch7.Enabled = false;
                txtBranchMsg7.Enabled = false;
                btnBranchEdit7.Enabled = false;
                cbx11.Enabled = false;
                txtMsg11.Enabled = false;
                btnEdit11.Enabled = false;

                // VIP维系及消息提醒区域
                cbcare13.Enabled = false;
                // In this group, cbcare13 and txtCareMsg13 go with txtcare11 and btnCareEdit11,
                // and cbcare14 and txtCareMsg14 go with txtcare12 and btnCareEdit12, so the
                // numbers in these families differ by two.
                txtcare11.Enabled = false;
                txtCareMsg13.Enabled = false;
                btnCareEdit11.Enabled = false;
                btnCareEdit11.BackColor = Color.FromArgb(225, 224, 224, 224);
                cbcare14.Enabled = false;
                txtcare12.Enabled = false;
                txtCareMsg14.Enabled = false;
                btnCareEdit12.Enabled = false;
                btnCareEdit12.BackColor = Color.FromArgb(225, 224, 224, 224);
                btnsimulatesend12.Enabled = false;
                btnsimulatesend12.BackColor = Color.FromArgb(225, 224, 224, 224);

                btnCareSmlSend8.Enabled = false;
                btnCareSmlSend8.BackColor = Color.FromArgb(225, 224, 224, 224);
            }
        }

        /// <summary>
        /// Shared handler for edit buttons. It finds the target text box from the button's Tag and
        /// opens the message picker with a callback aimed at that box.
        /// </summary>
        private void btnGetSendMessing_Click(object sender, EventArgs e)
        {
            // Returns without doing anything when the sender is not a ButtonEx.
            var btn = sender as ButtonEx;
            if (btn == null)
            {
                return;
            }
            // The Tag has the form "container|control". For example, a Tag of "panvipcmp|txtMsg1"
            // gives palen "panvipcmp" and textControl "txtMsg1". A null Tag throws
            // NullReferenceException, and Split('|')[1] throws IndexOutOfRangeException when the
            // Tag has no '|'.
            string textControl = btn.Tag.ToString().Split('|')[1];
            string palen = btn.Tag.ToString().Split('|')[0];
            // Only a null container stops the handler here; the result of getControlandName is
            // passed on as it is.
            Control pcontrol = GetContainer(palen);
            if (pcontrol == null)
                return;
            Control conTextbox = getControlandName(pcontrol, textControl);
            var _GetSendWords = new GetSendWords();
            _GetSendWords.Control = conTextbox;
            // The GetSendWords object carries both the target control and the setTextvalue
            // subscription into the dialog through its Callback property.
            _GetSendWords.CallbackEvent += new GetSendWords.GetSendWordsDelegate(setTextvalue);
            var _frmSelectMsg = new frmSelectMsg()
            {
                Callback = _GetSendWords
            };
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so Dispose releases it here.
            _frmSelectMsg.ShowDialog();
            _frmSelectMsg.Dispose();
        }

        /// <summary>
        /// 人脸识别功能是否开通（系统参数 face_func）
        /// </summary>
        private bool IsFaceFuncOn()
        {
            // Only the exact string "1" counts as on; "0" is the fallback argument, and any other
            // value also counts as off.
            return SIGfunc.GetSysParm(EProductFunction.face_func.ToString(), "0") == "1";
        }

        /// <summary>
        /// 防刷单功能是否开通（系统参数 vafunc19）
        /// </summary>
        private bool IsVafunc19on()
        {
            // Same rule as IsFaceFuncOn: only "1" turns the check on.
            return SIGfunc.GetSysParm(EProductFunction.vafunc19.ToString(), "0") == "1";
        }

        /// <summary>
        /// 发送测试短信并提示结果
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            // Filled only by SendMessageByJxt through its out parameter, and shown only in the
            // failure message.
            string text;
            // The phone number is trimmed, but the content is sent as typed; txtNoteTitle is not
            // passed.
            if (new SendMessage().SendMessageByJxt(txtNoteContent.Text, txtNotePhone.Text.Trim(), out text))
            {
                MessageBox.Show("测试短信发送成功！");
            }
            else
            {
                MessageBox.Show("测试短信发送失败：" + text);
            }
        }

        /// <summary>
        /// 显示或隐藏版本说明
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            // Each click flips the current visibility, so two clicks restore the original state.
            labupportmsg.Visible = !labupportmsg.Visible;
        }

        #region 窗体操作事件

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // SaveSetting runs first; if it throws, Close is not reached and the form stays open.
            SaveSetting();
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SendSetting_MouseDown(object sender, MouseEventArgs e)
        {
            // MousePosition is in screen coordinates, so the stored point stays valid while the
            // form itself moves.
            this.beginMove = true;
            this.currentXPosition = MousePosition.X;
            this.currentYPosition = MousePosition.Y;
        }

        private void SendSetting_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the form ends the drag and clears the stored point, so the form stops
            // following a cursor that has moved outside it.
            this.currentXPosition = 0;
            this.currentYPosition = 0;
            this.beginMove = false;
        }

        private void SendSetting_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.beginMove)
            {
                // Moves the form by the change since the last event, then stores the new point.
                // For example, moving from (500, 300) to (510, 295) shifts the form 10 pixels
                // right and 5 up.
                this.Left += MousePosition.X - currentXPosition;
                this.Top += MousePosition.Y - currentYPosition;
                this.currentXPosition = MousePosition.X;
                this.currentYPosition = MousePosition.Y;
            }
        }

        private void SendSetting_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears only the flag; the stored position is overwritten by the next MouseDown.
            this.beginMove = false;
        }

        #endregion
    }
}
