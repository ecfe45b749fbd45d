using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.AutoMess.UI;

namespace EVMETOR.AutoMess.FRM
{
    partial class SendSetting
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new Panel();
            this.labTitle = new Label();
            this.panel1 = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panvipcmp = new Panel();
            this.tabPage2 = new TabPage();
            this.panvipcare = new Panel();
            this.tabPage3 = new TabPage();
            this.panplus = new Panel();
            this.tabPage4 = new TabPage();
            this.panbranch = new Panel();
            this.tabPage5 = new TabPage();
            this.otherpanl = new Panel();
            this.tabPage6 = new TabPage();
            this.tabPage7 = new TabPage();
            this.btn_Save = new ButtonEx();
            this.btn_Cancel = new ButtonEx();
            this.cbx1 = new CheckBox();
            this.label6 = new Label();
            this.txt1 = new TextBox();
            this.label5 = new Label();
            this.txtMsg1 = new TextBox();
            this.btnEdit1 = new ButtonEx();
            this.btnsimulatesend1 = new ButtonEx();
            this.cbx2 = new CheckBox();
            this.label4 = new Label();
            this.txtMsg2 = new TextBox();
            this.btnEdit2 = new ButtonEx();
            this.btnsimulatesend2 = new ButtonEx();
            this.cbx3 = new CheckBox();
            this.label7 = new Label();
            this.txtMsg3 = new TextBox();
            this.btnEdit3 = new ButtonEx();
            this.btnsimulatesend3 = new ButtonEx();
            this.cbx4 = new CheckBox();
            this.label9 = new Label();
            this.txt2 = new TextBox();
            this.label10 = new Label();
            this.txtMsg4 = new TextBox();
            this.btnEdit4 = new ButtonEx();
            this.btnsimulatesend4 = new ButtonEx();
            this.cbx5 = new CheckBox();
            this.label12 = new Label();
            this.txtMsg5 = new TextBox();
            this.btnEdit5 = new ButtonEx();
            this.btnsimulatesend5 = new ButtonEx();
            this.cbx6 = new CheckBox();
            this.label14 = new Label();
            this.txtMsg6 = new TextBox();
            this.btnEdit6 = new ButtonEx();
            this.btnsimulatesend6 = new ButtonEx();
            this.cbx7 = new CheckBox();
            this.label15 = new Label();
            this.txtMsg7 = new TextBox();
            this.btnEdit7 = new ButtonEx();
            this.btnsimulatesend7 = new ButtonEx();
            this.cbx8 = new CheckBox();
            this.label18 = new Label();
            this.txtMsg8 = new TextBox();
            this.btnEdit8 = new ButtonEx();
            this.btnsimulatesend8 = new ButtonEx();
            this.cbx9 = new CheckBox();
            this.label20 = new Label();
            this.txtMsg9 = new TextBox();
            this.btnEdit9 = new ButtonEx();
            this.btnsimulatesend9 = new ButtonEx();
            this.cbx9onlymsg = new CheckBox();
            this.cbx10 = new CheckBox();
            this.label30 = new Label();
            this.txtMsg10 = new TextBox();
            this.btnEdit10 = new ButtonEx();
            this.btnsimulatesend10 = new ButtonEx();
            this.cbx11 = new CheckBox();
            this.label32 = new Label();
            this.txtMsg11 = new TextBox();
            this.btnEdit11 = new ButtonEx();
            this.btnsimulatesend11 = new ButtonEx();
            this.cbx12 = new CheckBox();
            this.label37 = new Label();
            this.txtMsg12 = new TextBox();
            this.btnEdit12 = new ButtonEx();
            this.btnsimulatesend12 = new ButtonEx();
            this.cbx13 = new CheckBox();
            this.label46 = new Label();
            this.cbx14 = new CheckBox();
            this.label90 = new Label();
            this.txtMsg14 = new TextBox();
            this.btnEdit14 = new ButtonEx();
            this.btnsimulatesend14 = new ButtonEx();
            this.cbx15 = new CheckBox();
            this.label97 = new Label();
            this.txtMsg15 = new TextBox();
            this.btnEdit15 = new ButtonEx();
            this.btnsimulatesend15 = new ButtonEx();
            this.cbx15onlymsg = new CheckBox();
            this.cbcare1 = new CheckBox();
            this.label22 = new Label();
            this.txtcare1 = new TextBox();
            this.label21 = new Label();
            this.txtCareMsg1 = new TextBox();
            this.btnCareEdit1 = new ButtonEx();
            this.btnCareSmlSend1 = new ButtonEx();
            this.cbcare2 = new CheckBox();
            this.label26 = new Label();
            this.txtcare2 = new TextBox();
            this.label25 = new Label();
            this.txtCareMsg2 = new TextBox();
            this.btnCareEdit2 = new ButtonEx();
            this.btnCareSmlSend2 = new ButtonEx();
            this.cbcare3 = new CheckBox();
            this.label33 = new Label();
            this.txtcare3 = new TextBox();
            this.label29 = new Label();
            this.txtCareMsg3 = new TextBox();
            this.btnCareEdit3 = new ButtonEx();
            this.btnCareSmlSend3 = new ButtonEx();
            this.cbcare4 = new CheckBox();
            this.label38 = new Label();
            this.txtcare4 = new TextBox();
            this.label36 = new Label();
            this.txtCareMsg4 = new TextBox();
            this.btnCareEdit4 = new ButtonEx();
            this.btnCareSmlSend4 = new ButtonEx();
            this.cbcare5 = new CheckBox();
            this.label42 = new Label();
            this.txtCareMsg5 = new TextBox();
            this.btnCareEdit5 = new ButtonEx();
            this.btnCareSmlSend5 = new ButtonEx();
            this.cbcare6 = new CheckBox();
            this.label43 = new Label();
            this.txtcare6 = new TextBox();
            this.label41 = new Label();
            this.txtCareMsg6 = new TextBox();
            this.btnCareEdit6 = new ButtonEx();
            this.btnCareSmlSend6 = new ButtonEx();
            this.cbcare7 = new CheckBox();
            this.label45 = new Label();
            this.txtCareMsg7 = new TextBox();
            this.btnCareEdit7 = new ButtonEx();
            this.btnCareSmlSend7 = new ButtonEx();
            this.cbcare8 = new CheckBox();
            this.label49 = new Label();
            this.txtcare8 = new TextBox();
            this.label50 = new Label();
            this.txtCareMsg8 = new TextBox();
            this.btnCareEdit8 = new ButtonEx();
            this.btnCareSmlSend8 = new ButtonEx();
            this.label48 = new Label();
            this.cbcare9 = new CheckBox();
            this.label53 = new Label();
            this.txtcare9 = new TextBox();
            this.label51 = new Label();
            this.txtCareMsg9 = new TextBox();
            this.btnCareEdit9 = new ButtonEx();
            this.btnCareSmlSend9 = new ButtonEx();
            this.cbcare10 = new CheckBox();
            this.label55 = new Label();
            this.txtcare10 = new TextBox();
            this.label54 = new Label();
            this.txtCareMsg10 = new TextBox();
            this.btnCareEdit10 = new ButtonEx();
            this.btnCareSmlSend10 = new ButtonEx();
            this.cbcare11 = new CheckBox();
            this.label113 = new Label();
            this.txtCareMsg11 = new TextBox();
            this.btnVipAppConfirm = new ButtonEx();
            this.btnCareSmlSend11 = new ButtonEx();
            this.label112 = new Label();
            this.cbcare12 = new CheckBox();
            this.label111 = new Label();
            this.txtCareMsg12 = new TextBox();
            this.btnVipAppCan = new ButtonEx();
            this.btnCareSmlSend12 = new ButtonEx();
            this.label110 = new Label();
            this.cbcare13 = new CheckBox();
            this.label124 = new Label();
            this.txtcare11 = new TextBox();
            this.label123 = new Label();
            this.txtCareMsg13 = new TextBox();
            this.btnCareEdit11 = new ButtonEx();
            this.btnCareSmlSend13 = new ButtonEx();
            this.cbcare14 = new CheckBox();
            this.label127 = new Label();
            this.txtcare12 = new TextBox();
            this.label126 = new Label();
            this.txtCareMsg14 = new TextBox();
            this.btnCareEdit12 = new ButtonEx();
            this.btnCareSmlSend14 = new ButtonEx();
            this.cbplus1 = new CheckBox();
            this.label59 = new Label();
            this.txtPlusMsg1 = new TextBox();
            this.btnPlusEdit1 = new ButtonEx();
            this.btnPlusSmlSend1 = new ButtonEx();
            this.cbplus2 = new CheckBox();
            this.label60 = new Label();
            this.txtplus2 = new TextBox();
            this.label61 = new Label();
            this.txtPlusMsg2 = new TextBox();
            this.btnPlusEdit2 = new ButtonEx();
            this.btnPlusSmlSend2 = new ButtonEx();
            this.cbplus3 = new CheckBox();
            this.label93 = new Label();
            this.txtplus3 = new TextBox();
            this.label91 = new Label();
            this.txtPlusMsg3 = new TextBox();
            this.btnPlusEdit3 = new ButtonEx();
            this.btnPlusSmlSend3 = new ButtonEx();
            this.cbbranch1 = new CheckBox();
            this.label63 = new Label();
            this.txtBranchMsg1 = new TextBox();
            this.btnBranchEdit1 = new ButtonEx();
            this.btnBranchSmlSend1 = new ButtonEx();
            this.cbbranch2 = new CheckBox();
            this.label65 = new Label();
            this.cbbranch3 = new CheckBox();
            this.label67 = new Label();
            this.txtBranchMsg3 = new TextBox();
            this.btnBranchEdit3 = new ButtonEx();
            this.btnBranchSmlSend3 = new ButtonEx();
            this.cbbranch4 = new CheckBox();
            this.label69 = new Label();
            this.cbbranch5 = new CheckBox();
            this.label71 = new Label();
            this.txtBranchMsg5 = new TextBox();
            this.btnBranchEdit5 = new ButtonEx();
            this.btnBranchSmlSend5 = new ButtonEx();
            this.cbbranch6 = new CheckBox();
            this.label73 = new Label();
            this.txtBranchMsg6 = new TextBox();
            this.btnBranchEdit6 = new ButtonEx();
            this.btnBranchSmlSend6 = new ButtonEx();
            this.cbbranch7 = new CheckBox();
            this.label74 = new Label();
            this.txtBranchMsg7 = new TextBox();
            this.btnBranchEdit7 = new ButtonEx();
            this.btnBranchSmlSend7 = new ButtonEx();
            this.label64 = new Label();
            this.labelEx1 = new EVMETOR.BaseFW.UControl.LabelEx();
            this.label83 = new Label();
            this.dtpbeginTitem = new DateTimePicker();
            this.label82 = new Label();
            this.dtpendTitem = new DateTimePicker();
            this.label118 = new Label();
            this.vipcarebegdate = new DateTimePicker();
            this.label120 = new Label();
            this.vipcareenddate = new DateTimePicker();
            this.label121 = new Label();
            this.txtInterval = new TextBox();
            this.label119 = new Label();
            this.label56 = new Label();
            this.txtdailyhh = new DateTimePicker();
            this.buttonEx1 = new ButtonEx();
            this.labupportmsg = new Label();
            this.labelEx2 = new EVMETOR.BaseFW.UControl.LabelEx();
            this.cbxclearmsg = new CheckBox();
            this.txtdaymsg = new TextBox();
            this.label79 = new Label();
            this.cbxVipBirthday = new CheckBox();
            this.txtvipbirthdaytime = new TextBox();
            this.label78 = new Label();
            this.label99 = new Label();
            this.txtallsalehh = new TextBox();
            this.label100 = new Label();
            this.label102 = new Label();
            this.txtonlineorlinunder = new TextBox();
            this.label103 = new Label();
            this.label122 = new Label();
            this.rdoMessage = new RadioButton();
            this.rdoWeixin = new RadioButton();
            this.rdoMessWX = new RadioButton();
            this.rdoNotSend = new RadioButton();
            this.cbOnlySendWx = new CheckBox();
            this.gbxAutoSetting = new GroupBox();
            this.lblSupplierEx = new Label();
            this.cbbSupplier = new ComboBox();
            this.lblAddr = new Label();
            this.txtAddr = new TextBox();
            this.lblID = new Label();
            this.txtID = new TextBox();
            this.lblUser = new Label();
            this.txtUser = new TextBox();
            this.lblPass = new Label();
            this.txtPass = new TextBox();
            this.lblMessName = new Label();
            this.txtMessName = new TextBox();
            this.groupBox3 = new GroupBox();
            this.label76 = new Label();
            this.txtNotePhone = new TextBox();
            this.label84 = new Label();
            this.txtNoteContent = new TextBox();
            this.btnSend = new Button();
            this.gbxDecisionMaker = new GroupBox();
            this.cbxisms = new CheckBox();
            this.label86 = new Label();
            this.dtpTime = new DateTimePicker();
            this.label16 = new Label();
            this.txtMobile = new TextBox();
            this.ckbDesFlag = new CheckBox();
            this.IsSendDetailMessageToDecisionMaker = new CheckBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panvipcmp.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panvipcare.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panplus.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panbranch.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.otherpanl.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.gbxAutoSetting.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbxDecisionMaker.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labTitle);
            this.panel2.BackColor = Color.FromArgb(0, 168, 240);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(960, 40);
            this.panel2.MouseDown += new MouseEventHandler(this.SendSetting_MouseDown);
            this.panel2.MouseLeave += new EventHandler(this.SendSetting_MouseLeave);
            this.panel2.MouseMove += new MouseEventHandler(this.SendSetting_MouseMove);
            this.panel2.MouseUp += new MouseEventHandler(this.SendSetting_MouseUp);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Location = new Point(430, 9);
            this.labTitle.Name = "labTitle";
            this.labTitle.Text = "发送设置";
            this.labTitle.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            this.labTitle.ForeColor = Color.White;
            this.labTitle.MouseDown += new MouseEventHandler(this.SendSetting_MouseDown);
            this.labTitle.MouseMove += new MouseEventHandler(this.SendSetting_MouseMove);
            this.labTitle.MouseUp += new MouseEventHandler(this.SendSetting_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.btn_Save);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.BackColor = Color.FromArgb(240, 240, 240);
            this.panel1.Location = new Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(960, 600);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Location = new Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(948, 548);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panvipcmp);
            this.tabPage1.BackColor = Color.White;
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(940, 522);
            this.tabPage1.Text = "消费类提醒";
            // 
            // panvipcmp
            // 
            this.panvipcmp.Controls.Add(this.cbx15onlymsg);
            this.panvipcmp.Controls.Add(this.btnsimulatesend15);
            this.panvipcmp.Controls.Add(this.btnEdit15);
            this.panvipcmp.Controls.Add(this.txtMsg15);
            this.panvipcmp.Controls.Add(this.label97);
            this.panvipcmp.Controls.Add(this.cbx15);
            this.panvipcmp.Controls.Add(this.btnsimulatesend14);
            this.panvipcmp.Controls.Add(this.btnEdit14);
            this.panvipcmp.Controls.Add(this.txtMsg14);
            this.panvipcmp.Controls.Add(this.label90);
            this.panvipcmp.Controls.Add(this.cbx14);
            this.panvipcmp.Controls.Add(this.label46);
            this.panvipcmp.Controls.Add(this.cbx13);
            this.panvipcmp.Controls.Add(this.btnsimulatesend12);
            this.panvipcmp.Controls.Add(this.btnEdit12);
            this.panvipcmp.Controls.Add(this.txtMsg12);
            this.panvipcmp.Controls.Add(this.label37);
            this.panvipcmp.Controls.Add(this.cbx12);
            this.panvipcmp.Controls.Add(this.btnsimulatesend11);
            this.panvipcmp.Controls.Add(this.btnEdit11);
            this.panvipcmp.Controls.Add(this.txtMsg11);
            this.panvipcmp.Controls.Add(this.label32);
            this.panvipcmp.Controls.Add(this.cbx11);
            this.panvipcmp.Controls.Add(this.btnsimulatesend10);
            this.panvipcmp.Controls.Add(this.btnEdit10);
            this.panvipcmp.Controls.Add(this.txtMsg10);
            this.panvipcmp.Controls.Add(this.label30);
            this.panvipcmp.Controls.Add(this.cbx10);
            this.panvipcmp.Controls.Add(this.cbx9onlymsg);
            this.panvipcmp.Controls.Add(this.btnsimulatesend9);
            this.panvipcmp.Controls.Add(this.btnEdit9);
            this.panvipcmp.Controls.Add(this.txtMsg9);
            this.panvipcmp.Controls.Add(this.label20);
            this.panvipcmp.Controls.Add(this.cbx9);
            this.panvipcmp.Controls.Add(this.btnsimulatesend8);
            this.panvipcmp.Controls.Add(this.btnEdit8);
            this.panvipcmp.Controls.Add(this.txtMsg8);
            this.panvipcmp.Controls.Add(this.label18);
            this.panvipcmp.Controls.Add(this.cbx8);
            this.panvipcmp.Controls.Add(this.btnsimulatesend7);
            this.panvipcmp.Controls.Add(this.btnEdit7);
            this.panvipcmp.Controls.Add(this.txtMsg7);
            this.panvipcmp.Controls.Add(this.label15);
            this.panvipcmp.Controls.Add(this.cbx7);
            this.panvipcmp.Controls.Add(this.btnsimulatesend6);
            this.panvipcmp.Controls.Add(this.btnEdit6);
            this.panvipcmp.Controls.Add(this.txtMsg6);
            this.panvipcmp.Controls.Add(this.label14);
            this.panvipcmp.Controls.Add(this.cbx6);
            this.panvipcmp.Controls.Add(this.btnsimulatesend5);
            this.panvipcmp.Controls.Add(this.btnEdit5);
            this.panvipcmp.Controls.Add(this.txtMsg5);
            this.panvipcmp.Controls.Add(this.label12);
            this.panvipcmp.Controls.Add(this.cbx5);
            this.panvipcmp.Controls.Add(this.btnsimulatesend4);
            this.panvipcmp.Controls.Add(this.btnEdit4);
            this.panvipcmp.Controls.Add(this.txtMsg4);
            this.panvipcmp.Controls.Add(this.label10);
            this.panvipcmp.Controls.Add(this.txt2);
            this.panvipcmp.Controls.Add(this.label9);
            this.panvipcmp.Controls.Add(this.cbx4);
            this.panvipcmp.Controls.Add(this.btnsimulatesend3);
            this.panvipcmp.Controls.Add(this.btnEdit3);
            this.panvipcmp.Controls.Add(this.txtMsg3);
            this.panvipcmp.Controls.Add(this.label7);
            this.panvipcmp.Controls.Add(this.cbx3);
            this.panvipcmp.Controls.Add(this.btnsimulatesend2);
            this.panvipcmp.Controls.Add(this.btnEdit2);
            this.panvipcmp.Controls.Add(this.txtMsg2);
            this.panvipcmp.Controls.Add(this.label4);
            this.panvipcmp.Controls.Add(this.cbx2);
            this.panvipcmp.Controls.Add(this.btnsimulatesend1);
            this.panvipcmp.Controls.Add(this.btnEdit1);
            this.panvipcmp.Controls.Add(this.txtMsg1);
            this.panvipcmp.Controls.Add(this.label5);
            this.panvipcmp.Controls.Add(this.txt1);
            this.panvipcmp.Controls.Add(this.label6);
            this.panvipcmp.Controls.Add(this.cbx1);
            this.panvipcmp.AutoScroll = true;
            this.panvipcmp.Dock = DockStyle.Fill;
            this.panvipcmp.Name = "panvipcmp";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panvipcare);
            this.tabPage2.BackColor = Color.White;
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(940, 522);
            this.tabPage2.Text = "会员关怀";
            // 
            // panvipcare
            // 
            this.panvipcare.Controls.Add(this.btnCareSmlSend14);
            this.panvipcare.Controls.Add(this.btnCareEdit12);
            this.panvipcare.Controls.Add(this.txtCareMsg14);
            this.panvipcare.Controls.Add(this.label126);
            this.panvipcare.Controls.Add(this.txtcare12);
            this.panvipcare.Controls.Add(this.label127);
            this.panvipcare.Controls.Add(this.cbcare14);
            this.panvipcare.Controls.Add(this.btnCareSmlSend13);
            this.panvipcare.Controls.Add(this.btnCareEdit11);
            this.panvipcare.Controls.Add(this.txtCareMsg13);
            this.panvipcare.Controls.Add(this.label123);
            this.panvipcare.Controls.Add(this.txtcare11);
            this.panvipcare.Controls.Add(this.label124);
            this.panvipcare.Controls.Add(this.cbcare13);
            this.panvipcare.Controls.Add(this.label110);
            this.panvipcare.Controls.Add(this.btnCareSmlSend12);
            this.panvipcare.Controls.Add(this.btnVipAppCan);
            this.panvipcare.Controls.Add(this.txtCareMsg12);
            this.panvipcare.Controls.Add(this.label111);
            this.panvipcare.Controls.Add(this.cbcare12);
            this.panvipcare.Controls.Add(this.label112);
            this.panvipcare.Controls.Add(this.btnCareSmlSend11);
            this.panvipcare.Controls.Add(this.btnVipAppConfirm);
            this.panvipcare.Controls.Add(this.txtCareMsg11);
            this.panvipcare.Controls.Add(this.label113);
            this.panvipcare.Controls.Add(this.cbcare11);
            this.panvipcare.Controls.Add(this.btnCareSmlSend10);
            this.panvipcare.Controls.Add(this.btnCareEdit10);
            this.panvipcare.Controls.Add(this.txtCareMsg10);
            this.panvipcare.Controls.Add(this.label54);
            this.panvipcare.Controls.Add(this.txtcare10);
            this.panvipcare.Controls.Add(this.label55);
            this.panvipcare.Controls.Add(this.cbcare10);
            this.panvipcare.Controls.Add(this.btnCareSmlSend9);
            this.panvipcare.Controls.Add(this.btnCareEdit9);
            this.panvipcare.Controls.Add(this.txtCareMsg9);
            this.panvipcare.Controls.Add(this.label51);
            this.panvipcare.Controls.Add(this.txtcare9);
            this.panvipcare.Controls.Add(this.label53);
            this.panvipcare.Controls.Add(this.cbcare9);
            this.panvipcare.Controls.Add(this.label48);
            this.panvipcare.Controls.Add(this.btnCareSmlSend8);
            this.panvipcare.Controls.Add(this.btnCareEdit8);
            this.panvipcare.Controls.Add(this.txtCareMsg8);
            this.panvipcare.Controls.Add(this.label50);
            this.panvipcare.Controls.Add(this.txtcare8);
            this.panvipcare.Controls.Add(this.label49);
            this.panvipcare.Controls.Add(this.cbcare8);
            this.panvipcare.Controls.Add(this.btnCareSmlSend7);
            this.panvipcare.Controls.Add(this.btnCareEdit7);
            this.panvipcare.Controls.Add(this.txtCareMsg7);
            this.panvipcare.Controls.Add(this.label45);
            this.panvipcare.Controls.Add(this.cbcare7);
            this.panvipcare.Controls.Add(this.btnCareSmlSend6);
            this.panvipcare.Controls.Add(this.btnCareEdit6);
            this.panvipcare.Controls.Add(this.txtCareMsg6);
            this.panvipcare.Controls.Add(this.label41);
            this.panvipcare.Controls.Add(this.txtcare6);
            this.panvipcare.Controls.Add(this.label43);
            this.panvipcare.Controls.Add(this.cbcare6);
            this.panvipcare.Controls.Add(this.btnCareSmlSend5);
            this.panvipcare.Controls.Add(this.btnCareEdit5);
            this.panvipcare.Controls.Add(this.txtCareMsg5);
            this.panvipcare.Controls.Add(this.label42);
            this.panvipcare.Controls.Add(this.cbcare5);
            this.panvipcare.Controls.Add(this.btnCareSmlSend4);
            this.panvipcare.Controls.Add(this.btnCareEdit4);
            this.panvipcare.Controls.Add(this.txtCareMsg4);
            this.panvipcare.Controls.Add(this.label36);
            this.panvipcare.Controls.Add(this.txtcare4);
            this.panvipcare.Controls.Add(this.label38);
            this.panvipcare.Controls.Add(this.cbcare4);
            this.panvipcare.Controls.Add(this.btnCareSmlSend3);
            this.panvipcare.Controls.Add(this.btnCareEdit3);
            this.panvipcare.Controls.Add(this.txtCareMsg3);
            this.panvipcare.Controls.Add(this.label29);
            this.panvipcare.Controls.Add(this.txtcare3);
            this.panvipcare.Controls.Add(this.label33);
            this.panvipcare.Controls.Add(this.cbcare3);
            this.panvipcare.Controls.Add(this.btnCareSmlSend2);
            this.panvipcare.Controls.Add(this.btnCareEdit2);
            this.panvipcare.Controls.Add(this.txtCareMsg2);
            this.panvipcare.Controls.Add(this.label25);
            this.panvipcare.Controls.Add(this.txtcare2);
            this.panvipcare.Controls.Add(this.label26);
            this.panvipcare.Controls.Add(this.cbcare2);
            this.panvipcare.Controls.Add(this.btnCareSmlSend1);
            this.panvipcare.Controls.Add(this.btnCareEdit1);
            this.panvipcare.Controls.Add(this.txtCareMsg1);
            this.panvipcare.Controls.Add(this.label21);
            this.panvipcare.Controls.Add(this.txtcare1);
            this.panvipcare.Controls.Add(this.label22);
            this.panvipcare.Controls.Add(this.cbcare1);
            this.panvipcare.AutoScroll = true;
            this.panvipcare.Dock = DockStyle.Fill;
            this.panvipcare.Name = "panvipcare";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panplus);
            this.tabPage3.BackColor = Color.White;
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(940, 522);
            this.tabPage3.Text = "PLUS会员";
            // 
            // panplus
            // 
            this.panplus.Controls.Add(this.btnPlusSmlSend3);
            this.panplus.Controls.Add(this.btnPlusEdit3);
            this.panplus.Controls.Add(this.txtPlusMsg3);
            this.panplus.Controls.Add(this.label91);
            this.panplus.Controls.Add(this.txtplus3);
            this.panplus.Controls.Add(this.label93);
            this.panplus.Controls.Add(this.cbplus3);
            this.panplus.Controls.Add(this.btnPlusSmlSend2);
            this.panplus.Controls.Add(this.btnPlusEdit2);
            this.panplus.Controls.Add(this.txtPlusMsg2);
            this.panplus.Controls.Add(this.label61);
            this.panplus.Controls.Add(this.txtplus2);
            this.panplus.Controls.Add(this.label60);
            this.panplus.Controls.Add(this.cbplus2);
            this.panplus.Controls.Add(this.btnPlusSmlSend1);
            this.panplus.Controls.Add(this.btnPlusEdit1);
            this.panplus.Controls.Add(this.txtPlusMsg1);
            this.panplus.Controls.Add(this.label59);
            this.panplus.Controls.Add(this.cbplus1);
            this.panplus.AutoScroll = true;
            this.panplus.Dock = DockStyle.Fill;
            this.panplus.Name = "panplus";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panbranch);
            this.tabPage4.BackColor = Color.White;
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(940, 522);
            this.tabPage4.Text = "门店提醒";
            // 
            // panbranch
            // 
            this.panbranch.Controls.Add(this.label64);
            this.panbranch.Controls.Add(this.btnBranchSmlSend7);
            this.panbranch.Controls.Add(this.btnBranchEdit7);
            this.panbranch.Controls.Add(this.txtBranchMsg7);
            this.panbranch.Controls.Add(this.label74);
            this.panbranch.Controls.Add(this.cbbranch7);
            this.panbranch.Controls.Add(this.btnBranchSmlSend6);
            this.panbranch.Controls.Add(this.btnBranchEdit6);
            this.panbranch.Controls.Add(this.txtBranchMsg6);
            this.panbranch.Controls.Add(this.label73);
            this.panbranch.Controls.Add(this.cbbranch6);
            this.panbranch.Controls.Add(this.btnBranchSmlSend5);
            this.panbranch.Controls.Add(this.btnBranchEdit5);
            this.panbranch.Controls.Add(this.txtBranchMsg5);
            this.panbranch.Controls.Add(this.label71);
            this.panbranch.Controls.Add(this.cbbranch5);
            this.panbranch.Controls.Add(this.label69);
            this.panbranch.Controls.Add(this.cbbranch4);
            this.panbranch.Controls.Add(this.btnBranchSmlSend3);
            this.panbranch.Controls.Add(this.btnBranchEdit3);
            this.panbranch.Controls.Add(this.txtBranchMsg3);
            this.panbranch.Controls.Add(this.label67);
            this.panbranch.Controls.Add(this.cbbranch3);
            this.panbranch.Controls.Add(this.label65);
            this.panbranch.Controls.Add(this.cbbranch2);
            this.panbranch.Controls.Add(this.btnBranchSmlSend1);
            this.panbranch.Controls.Add(this.btnBranchEdit1);
            this.panbranch.Controls.Add(this.txtBranchMsg1);
            this.panbranch.Controls.Add(this.label63);
            this.panbranch.Controls.Add(this.cbbranch1);
            this.panbranch.AutoScroll = true;
            this.panbranch.Dock = DockStyle.Fill;
            this.panbranch.Name = "panbranch";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.otherpanl);
            this.tabPage5.BackColor = Color.White;
            this.tabPage5.Location = new Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(940, 522);
            this.tabPage5.Text = "其他设置";
            // 
            // otherpanl
            // 
            this.otherpanl.Controls.Add(this.label103);
            this.otherpanl.Controls.Add(this.txtonlineorlinunder);
            this.otherpanl.Controls.Add(this.label102);
            this.otherpanl.Controls.Add(this.label100);
            this.otherpanl.Controls.Add(this.txtallsalehh);
            this.otherpanl.Controls.Add(this.label99);
            this.otherpanl.Controls.Add(this.label78);
            this.otherpanl.Controls.Add(this.txtvipbirthdaytime);
            this.otherpanl.Controls.Add(this.cbxVipBirthday);
            this.otherpanl.Controls.Add(this.label79);
            this.otherpanl.Controls.Add(this.txtdaymsg);
            this.otherpanl.Controls.Add(this.cbxclearmsg);
            this.otherpanl.Controls.Add(this.labelEx2);
            this.otherpanl.Controls.Add(this.labupportmsg);
            this.otherpanl.Controls.Add(this.buttonEx1);
            this.otherpanl.Controls.Add(this.txtdailyhh);
            this.otherpanl.Controls.Add(this.label56);
            this.otherpanl.Controls.Add(this.label119);
            this.otherpanl.Controls.Add(this.txtInterval);
            this.otherpanl.Controls.Add(this.label121);
            this.otherpanl.Controls.Add(this.vipcareenddate);
            this.otherpanl.Controls.Add(this.label120);
            this.otherpanl.Controls.Add(this.vipcarebegdate);
            this.otherpanl.Controls.Add(this.label118);
            this.otherpanl.Controls.Add(this.dtpendTitem);
            this.otherpanl.Controls.Add(this.label82);
            this.otherpanl.Controls.Add(this.dtpbeginTitem);
            this.otherpanl.Controls.Add(this.label83);
            this.otherpanl.Controls.Add(this.labelEx1);
            this.otherpanl.AutoScroll = true;
            this.otherpanl.Dock = DockStyle.Fill;
            this.otherpanl.Name = "otherpanl";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox3);
            this.tabPage6.Controls.Add(this.gbxAutoSetting);
            this.tabPage6.Controls.Add(this.cbOnlySendWx);
            this.tabPage6.Controls.Add(this.rdoNotSend);
            this.tabPage6.Controls.Add(this.rdoMessWX);
            this.tabPage6.Controls.Add(this.rdoWeixin);
            this.tabPage6.Controls.Add(this.rdoMessage);
            this.tabPage6.Controls.Add(this.label122);
            this.tabPage6.BackColor = Color.White;
            this.tabPage6.Location = new Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(940, 522);
            this.tabPage6.Text = "发送方式";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.gbxDecisionMaker);
            this.tabPage7.BackColor = Color.White;
            this.tabPage7.Location = new Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(940, 522);
            this.tabPage7.Text = "营业额短信";
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new Point(770, 562);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(80, 25);
            this.btn_Save.Text = "保 存";
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(866, 562);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(80, 25);
            this.btn_Cancel.Text = "取 消";
            this.btn_Cancel.BackColor = Color.FromArgb(192, 192, 216);
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // cbx1
            // 
            this.cbx1.Location = new Point(12, 17);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new Size(15, 14);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(30, 18);
            this.label6.Name = "label6";
            this.label6.Text = "会员消费满";
            // 
            // txt1
            // 
            this.txt1.Location = new Point(190, 14);
            this.txt1.Name = "txt1";
            this.txt1.Size = new Size(45, 21);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(238, 18);
            this.label5.Name = "label5";
            this.label5.Text = "元";
            // 
            // txtMsg1
            // 
            this.txtMsg1.Location = new Point(290, 14);
            this.txtMsg1.Name = "txtMsg1";
            this.txtMsg1.Size = new Size(490, 21);
            // 
            // btnEdit1
            // 
            this.btnEdit1.Location = new Point(790, 12);
            this.btnEdit1.Name = "btnEdit1";
            this.btnEdit1.Size = new Size(50, 25);
            this.btnEdit1.Tag = "panvipcmp|txtMsg1";
            this.btnEdit1.Text = "编辑";
            this.btnEdit1.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend1
            // 
            this.btnsimulatesend1.Location = new Point(846, 12);
            this.btnsimulatesend1.Name = "btnsimulatesend1";
            this.btnsimulatesend1.Tag = "panvipcmp|txtMsg1";
            this.btnsimulatesend1.Text = "模拟发送";
            this.btnsimulatesend1.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx2
            // 
            this.cbx2.Location = new Point(12, 49);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new Size(15, 14);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(30, 50);
            this.label4.Name = "label4";
            this.label4.Text = "储值卡付款";
            // 
            // txtMsg2
            // 
            this.txtMsg2.Location = new Point(290, 46);
            this.txtMsg2.Name = "txtMsg2";
            this.txtMsg2.Size = new Size(490, 21);
            // 
            // btnEdit2
            // 
            this.btnEdit2.Location = new Point(790, 44);
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Size = new Size(50, 25);
            this.btnEdit2.Tag = "panvipcmp|txtMsg2";
            this.btnEdit2.Text = "编辑";
            this.btnEdit2.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend2
            // 
            this.btnsimulatesend2.Location = new Point(846, 44);
            this.btnsimulatesend2.Name = "btnsimulatesend2";
            this.btnsimulatesend2.Tag = "panvipcmp|txtMsg2";
            this.btnsimulatesend2.Text = "模拟发送";
            this.btnsimulatesend2.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx3
            // 
            this.cbx3.Location = new Point(12, 81);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new Size(15, 14);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(30, 82);
            this.label7.Name = "label7";
            this.label7.Text = "积分兑换";
            // 
            // txtMsg3
            // 
            this.txtMsg3.Location = new Point(290, 78);
            this.txtMsg3.Name = "txtMsg3";
            this.txtMsg3.Size = new Size(490, 21);
            // 
            // btnEdit3
            // 
            this.btnEdit3.Location = new Point(790, 76);
            this.btnEdit3.Name = "btnEdit3";
            this.btnEdit3.Size = new Size(50, 25);
            this.btnEdit3.Tag = "panvipcmp|txtMsg3";
            this.btnEdit3.Text = "编辑";
            this.btnEdit3.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend3
            // 
            this.btnsimulatesend3.Location = new Point(846, 76);
            this.btnsimulatesend3.Name = "btnsimulatesend3";
            this.btnsimulatesend3.Tag = "panvipcmp|txtMsg3|GS";
            this.btnsimulatesend3.Text = "模拟发送";
            this.btnsimulatesend3.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx4
            // 
            this.cbx4.Location = new Point(12, 113);
            this.cbx4.Name = "cbx4";
            this.cbx4.Size = new Size(15, 14);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(30, 114);
            this.label9.Name = "label9";
            this.label9.Text = "计次消费满";
            // 
            // txt2
            // 
            this.txt2.Location = new Point(190, 110);
            this.txt2.Name = "txt2";
            this.txt2.Size = new Size(45, 21);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(238, 114);
            this.label10.Name = "label10";
            this.label10.Text = "次";
            // 
            // txtMsg4
            // 
            this.txtMsg4.Location = new Point(290, 110);
            this.txtMsg4.Name = "txtMsg4";
            this.txtMsg4.Size = new Size(490, 21);
            // 
            // btnEdit4
            // 
            this.btnEdit4.Location = new Point(790, 108);
            this.btnEdit4.Name = "btnEdit4";
            this.btnEdit4.Size = new Size(50, 25);
            this.btnEdit4.Tag = "panvipcmp|txtMsg4";
            this.btnEdit4.Text = "编辑";
            this.btnEdit4.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend4
            // 
            this.btnsimulatesend4.Location = new Point(846, 108);
            this.btnsimulatesend4.Name = "btnsimulatesend4";
            this.btnsimulatesend4.Tag = "panvipcmp|txtMsg4|CX";
            this.btnsimulatesend4.Text = "模拟发送";
            this.btnsimulatesend4.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx5
            // 
            this.cbx5.Location = new Point(12, 145);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new Size(15, 14);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(30, 146);
            this.label12.Name = "label12";
            this.label12.Text = "商品寄存";
            // 
            // txtMsg5
            // 
            this.txtMsg5.Location = new Point(290, 142);
            this.txtMsg5.Name = "txtMsg5";
            this.txtMsg5.Size = new Size(490, 21);
            // 
            // btnEdit5
            // 
            this.btnEdit5.Location = new Point(790, 140);
            this.btnEdit5.Name = "btnEdit5";
            this.btnEdit5.Size = new Size(50, 25);
            this.btnEdit5.Tag = "panvipcmp|txtMsg5";
            this.btnEdit5.Text = "编辑";
            this.btnEdit5.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend5
            // 
            this.btnsimulatesend5.Location = new Point(846, 140);
            this.btnsimulatesend5.Name = "btnsimulatesend5";
            this.btnsimulatesend5.Tag = "panvipcmp|txtMsg5";
            this.btnsimulatesend5.Text = "模拟发送";
            this.btnsimulatesend5.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx6
            // 
            this.cbx6.Location = new Point(12, 177);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new Size(15, 14);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(30, 178);
            this.label14.Name = "label14";
            this.label14.Text = "寄存取货";
            // 
            // txtMsg6
            // 
            this.txtMsg6.Location = new Point(290, 174);
            this.txtMsg6.Name = "txtMsg6";
            this.txtMsg6.Size = new Size(490, 21);
            // 
            // btnEdit6
            // 
            this.btnEdit6.Location = new Point(790, 172);
            this.btnEdit6.Name = "btnEdit6";
            this.btnEdit6.Size = new Size(50, 25);
            this.btnEdit6.Tag = "panvipcmp|txtMsg6";
            this.btnEdit6.Text = "编辑";
            this.btnEdit6.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend6
            // 
            this.btnsimulatesend6.Location = new Point(846, 172);
            this.btnsimulatesend6.Name = "btnsimulatesend6";
            this.btnsimulatesend6.Tag = "panvipcmp|txtMsg6";
            this.btnsimulatesend6.Text = "模拟发送";
            this.btnsimulatesend6.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx7
            // 
            this.cbx7.Location = new Point(12, 209);
            this.cbx7.Name = "cbx7";
            this.cbx7.Size = new Size(15, 14);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(30, 210);
            this.label15.Name = "label15";
            this.label15.Text = "会员退货";
            // 
            // txtMsg7
            // 
            this.txtMsg7.Location = new Point(290, 206);
            this.txtMsg7.Name = "txtMsg7";
            this.txtMsg7.Size = new Size(490, 21);
            // 
            // btnEdit7
            // 
            this.btnEdit7.Location = new Point(790, 204);
            this.btnEdit7.Name = "btnEdit7";
            this.btnEdit7.Size = new Size(50, 25);
            this.btnEdit7.Tag = "panvipcmp|txtMsg7";
            this.btnEdit7.Text = "编辑";
            this.btnEdit7.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend7
            // 
            this.btnsimulatesend7.Location = new Point(846, 204);
            this.btnsimulatesend7.Name = "btnsimulatesend7";
            this.btnsimulatesend7.Tag = "panvipcmp|txtMsg7";
            this.btnsimulatesend7.Text = "模拟发送";
            this.btnsimulatesend7.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx8
            // 
            this.cbx8.Location = new Point(12, 241);
            this.cbx8.Name = "cbx8";
            this.cbx8.Size = new Size(15, 14);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(30, 242);
            this.label18.Name = "label18";
            this.label18.Text = "储值卡充值";
            // 
            // txtMsg8
            // 
            this.txtMsg8.Location = new Point(290, 238);
            this.txtMsg8.Name = "txtMsg8";
            this.txtMsg8.Size = new Size(490, 21);
            // 
            // btnEdit8
            // 
            this.btnEdit8.Location = new Point(790, 236);
            this.btnEdit8.Name = "btnEdit8";
            this.btnEdit8.Size = new Size(50, 25);
            this.btnEdit8.Tag = "panvipcmp|txtMsg8";
            this.btnEdit8.Text = "编辑";
            this.btnEdit8.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend8
            // 
            this.btnsimulatesend8.Location = new Point(846, 236);
            this.btnsimulatesend8.Name = "btnsimulatesend8";
            this.btnsimulatesend8.Tag = "panvipcmp|txtMsg8";
            this.btnsimulatesend8.Text = "模拟发送";
            this.btnsimulatesend8.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx9
            // 
            this.cbx9.Location = new Point(12, 273);
            this.cbx9.Name = "cbx9";
            this.cbx9.Size = new Size(15, 14);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(30, 274);
            this.label20.Name = "label20";
            this.label20.Text = "礼券发放";
            // 
            // txtMsg9
            // 
            this.txtMsg9.Location = new Point(290, 270);
            this.txtMsg9.Name = "txtMsg9";
            this.txtMsg9.Size = new Size(490, 21);
            // 
            // btnEdit9
            // 
            this.btnEdit9.Location = new Point(790, 268);
            this.btnEdit9.Name = "btnEdit9";
            this.btnEdit9.Size = new Size(50, 25);
            this.btnEdit9.Tag = "panvipcmp|txtMsg9";
            this.btnEdit9.Text = "编辑";
            this.btnEdit9.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend9
            // 
            this.btnsimulatesend9.Location = new Point(846, 268);
            this.btnsimulatesend9.Name = "btnsimulatesend9";
            this.btnsimulatesend9.Tag = "panvipcmp|txtMsg9|9Y";
            this.btnsimulatesend9.Text = "模拟发送";
            this.btnsimulatesend9.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx9onlymsg
            // 
            this.cbx9onlymsg.Location = new Point(190, 273);
            this.cbx9onlymsg.Name = "cbx9onlymsg";
            this.cbx9onlymsg.AutoSize = true;
            this.cbx9onlymsg.Text = "仅短信";
            // 
            // cbx10
            // 
            this.cbx10.Location = new Point(12, 305);
            this.cbx10.Name = "cbx10";
            this.cbx10.Size = new Size(15, 14);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(30, 306);
            this.label30.Name = "label30";
            this.label30.Text = "消费返利";
            // 
            // txtMsg10
            // 
            this.txtMsg10.Location = new Point(290, 302);
            this.txtMsg10.Name = "txtMsg10";
            this.txtMsg10.Size = new Size(490, 21);
            // 
            // btnEdit10
            // 
            this.btnEdit10.Location = new Point(790, 300);
            this.btnEdit10.Name = "btnEdit10";
            this.btnEdit10.Size = new Size(50, 25);
            this.btnEdit10.Tag = "panvipcmp|txtMsg10";
            this.btnEdit10.Text = "编辑";
            this.btnEdit10.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend10
            // 
            this.btnsimulatesend10.Location = new Point(846, 300);
            this.btnsimulatesend10.Name = "btnsimulatesend10";
            this.btnsimulatesend10.Tag = "panvipcmp|txtMsg10";
            this.btnsimulatesend10.Text = "模拟发送";
            this.btnsimulatesend10.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx11
            // 
            this.cbx11.Location = new Point(12, 337);
            this.cbx11.Name = "cbx11";
            this.cbx11.Size = new Size(15, 14);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(30, 338);
            this.label32.Name = "label32";
            this.label32.Text = "计次充值";
            // 
            // txtMsg11
            // 
            this.txtMsg11.Location = new Point(290, 334);
            this.txtMsg11.Name = "txtMsg11";
            this.txtMsg11.Size = new Size(490, 21);
            // 
            // btnEdit11
            // 
            this.btnEdit11.Location = new Point(790, 332);
            this.btnEdit11.Name = "btnEdit11";
            this.btnEdit11.Size = new Size(50, 25);
            this.btnEdit11.Tag = "panvipcmp|txtMsg11";
            this.btnEdit11.Text = "编辑";
            this.btnEdit11.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend11
            // 
            this.btnsimulatesend11.Location = new Point(846, 332);
            this.btnsimulatesend11.Name = "btnsimulatesend11";
            this.btnsimulatesend11.Tag = "panvipcmp|txtMsg11|CZ";
            this.btnsimulatesend11.Text = "模拟发送";
            this.btnsimulatesend11.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx12
            // 
            this.cbx12.Location = new Point(12, 369);
            this.cbx12.Name = "cbx12";
            this.cbx12.Size = new Size(15, 14);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(30, 370);
            this.label37.Name = "label37";
            this.label37.Text = "积分奖励";
            // 
            // txtMsg12
            // 
            this.txtMsg12.Location = new Point(290, 366);
            this.txtMsg12.Name = "txtMsg12";
            this.txtMsg12.Size = new Size(490, 21);
            // 
            // btnEdit12
            // 
            this.btnEdit12.Location = new Point(790, 364);
            this.btnEdit12.Name = "btnEdit12";
            this.btnEdit12.Size = new Size(50, 25);
            this.btnEdit12.Tag = "panvipcmp|txtMsg12";
            this.btnEdit12.Text = "编辑";
            this.btnEdit12.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend12
            // 
            this.btnsimulatesend12.Location = new Point(846, 364);
            this.btnsimulatesend12.Name = "btnsimulatesend12";
            this.btnsimulatesend12.Tag = "panvipcmp|txtMsg12";
            this.btnsimulatesend12.Text = "模拟发送";
            this.btnsimulatesend12.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx13
            // 
            this.cbx13.Location = new Point(12, 401);
            this.cbx13.Name = "cbx13";
            this.cbx13.Size = new Size(15, 14);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(30, 402);
            this.label46.Name = "label46";
            this.label46.Text = "消费和储值合并为一条发送";
            // 
            // cbx14
            // 
            this.cbx14.Location = new Point(12, 433);
            this.cbx14.Name = "cbx14";
            this.cbx14.Size = new Size(15, 14);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Location = new Point(30, 434);
            this.label90.Name = "label90";
            this.label90.Text = "计次套餐充值";
            // 
            // txtMsg14
            // 
            this.txtMsg14.Location = new Point(290, 430);
            this.txtMsg14.Name = "txtMsg14";
            this.txtMsg14.Size = new Size(490, 21);
            // 
            // btnEdit14
            // 
            this.btnEdit14.Location = new Point(790, 428);
            this.btnEdit14.Name = "btnEdit14";
            this.btnEdit14.Size = new Size(50, 25);
            this.btnEdit14.Tag = "panvipcmp|txtMsg14";
            this.btnEdit14.Text = "编辑";
            this.btnEdit14.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend14
            // 
            this.btnsimulatesend14.Location = new Point(846, 428);
            this.btnsimulatesend14.Name = "btnsimulatesend14";
            this.btnsimulatesend14.Tag = "panvipcmp|txtMsg14|C";
            this.btnsimulatesend14.Text = "模拟发送";
            this.btnsimulatesend14.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx15
            // 
            this.cbx15.Location = new Point(12, 465);
            this.cbx15.Name = "cbx15";
            this.cbx15.Size = new Size(15, 14);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new Point(30, 466);
            this.label97.Name = "label97";
            this.label97.Text = "营销礼券发放";
            // 
            // txtMsg15
            // 
            this.txtMsg15.Location = new Point(290, 462);
            this.txtMsg15.Name = "txtMsg15";
            this.txtMsg15.Size = new Size(490, 21);
            // 
            // btnEdit15
            // 
            this.btnEdit15.Location = new Point(790, 460);
            this.btnEdit15.Name = "btnEdit15";
            this.btnEdit15.Size = new Size(50, 25);
            this.btnEdit15.Tag = "panvipcmp|txtMsg15";
            this.btnEdit15.Text = "编辑";
            this.btnEdit15.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnsimulatesend15
            // 
            this.btnsimulatesend15.Location = new Point(846, 460);
            this.btnsimulatesend15.Name = "btnsimulatesend15";
            this.btnsimulatesend15.Tag = "panvipcmp|txtMsg15|9N";
            this.btnsimulatesend15.Text = "模拟发送";
            this.btnsimulatesend15.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbx15onlymsg
            // 
            this.cbx15onlymsg.Location = new Point(190, 465);
            this.cbx15onlymsg.Name = "cbx15onlymsg";
            this.cbx15onlymsg.AutoSize = true;
            this.cbx15onlymsg.Text = "仅短信";
            // 
            // cbcare1
            // 
            this.cbcare1.Location = new Point(12, 17);
            this.cbcare1.Name = "cbcare1";
            this.cbcare1.Size = new Size(15, 14);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(30, 18);
            this.label22.Name = "label22";
            this.label22.Text = "会员生日前";
            // 
            // txtcare1
            // 
            this.txtcare1.Location = new Point(190, 14);
            this.txtcare1.Name = "txtcare1";
            this.txtcare1.Size = new Size(45, 21);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(238, 18);
            this.label21.Name = "label21";
            this.label21.Text = "天";
            // 
            // txtCareMsg1
            // 
            this.txtCareMsg1.Location = new Point(290, 14);
            this.txtCareMsg1.Name = "txtCareMsg1";
            this.txtCareMsg1.Size = new Size(490, 21);
            // 
            // btnCareEdit1
            // 
            this.btnCareEdit1.Location = new Point(790, 12);
            this.btnCareEdit1.Name = "btnCareEdit1";
            this.btnCareEdit1.Size = new Size(50, 25);
            this.btnCareEdit1.Tag = "panvipcare|txtCareMsg1";
            this.btnCareEdit1.Text = "编辑";
            this.btnCareEdit1.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend1
            // 
            this.btnCareSmlSend1.Location = new Point(846, 12);
            this.btnCareSmlSend1.Name = "btnCareSmlSend1";
            this.btnCareSmlSend1.Tag = "panvipcare|txtCareMsg1";
            this.btnCareSmlSend1.Text = "模拟发送";
            this.btnCareSmlSend1.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare2
            // 
            this.cbcare2.Location = new Point(12, 49);
            this.cbcare2.Name = "cbcare2";
            this.cbcare2.Size = new Size(15, 14);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(30, 50);
            this.label26.Name = "label26";
            this.label26.Text = "剩余积分达到";
            // 
            // txtcare2
            // 
            this.txtcare2.Location = new Point(190, 46);
            this.txtcare2.Name = "txtcare2";
            this.txtcare2.Size = new Size(45, 21);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(238, 50);
            this.label25.Name = "label25";
            this.label25.Text = "分";
            // 
            // txtCareMsg2
            // 
            this.txtCareMsg2.Location = new Point(290, 46);
            this.txtCareMsg2.Name = "txtCareMsg2";
            this.txtCareMsg2.Size = new Size(490, 21);
            // 
            // btnCareEdit2
            // 
            this.btnCareEdit2.Location = new Point(790, 44);
            this.btnCareEdit2.Name = "btnCareEdit2";
            this.btnCareEdit2.Size = new Size(50, 25);
            this.btnCareEdit2.Tag = "panvipcare|txtCareMsg2";
            this.btnCareEdit2.Text = "编辑";
            this.btnCareEdit2.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend2
            // 
            this.btnCareSmlSend2.Location = new Point(846, 44);
            this.btnCareSmlSend2.Name = "btnCareSmlSend2";
            this.btnCareSmlSend2.Tag = "panvipcare|txtCareMsg2";
            this.btnCareSmlSend2.Text = "模拟发送";
            this.btnCareSmlSend2.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare3
            // 
            this.cbcare3.Location = new Point(12, 81);
            this.cbcare3.Name = "cbcare3";
            this.cbcare3.Size = new Size(15, 14);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(30, 82);
            this.label33.Name = "label33";
            this.label33.Text = "累计积分达到";
            // 
            // txtcare3
            // 
            this.txtcare3.Location = new Point(190, 78);
            this.txtcare3.Name = "txtcare3";
            this.txtcare3.Size = new Size(45, 21);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(238, 82);
            this.label29.Name = "label29";
            this.label29.Text = "分";
            // 
            // txtCareMsg3
            // 
            this.txtCareMsg3.Location = new Point(290, 78);
            this.txtCareMsg3.Name = "txtCareMsg3";
            this.txtCareMsg3.Size = new Size(490, 21);
            // 
            // btnCareEdit3
            // 
            this.btnCareEdit3.Location = new Point(790, 76);
            this.btnCareEdit3.Name = "btnCareEdit3";
            this.btnCareEdit3.Size = new Size(50, 25);
            this.btnCareEdit3.Tag = "panvipcare|txtCareMsg3";
            this.btnCareEdit3.Text = "编辑";
            this.btnCareEdit3.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend3
            // 
            this.btnCareSmlSend3.Location = new Point(846, 76);
            this.btnCareSmlSend3.Name = "btnCareSmlSend3";
            this.btnCareSmlSend3.Tag = "panvipcare|txtCareMsg3";
            this.btnCareSmlSend3.Text = "模拟发送";
            this.btnCareSmlSend3.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare4
            // 
            this.cbcare4.Location = new Point(12, 113);
            this.cbcare4.Name = "cbcare4";
            this.cbcare4.Size = new Size(15, 14);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(30, 114);
            this.label38.Name = "label38";
            this.label38.Text = "礼券到期前";
            // 
            // txtcare4
            // 
            this.txtcare4.Location = new Point(190, 110);
            this.txtcare4.Name = "txtcare4";
            this.txtcare4.Size = new Size(45, 21);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(238, 114);
            this.label36.Name = "label36";
            this.label36.Text = "天";
            // 
            // txtCareMsg4
            // 
            this.txtCareMsg4.Location = new Point(290, 110);
            this.txtCareMsg4.Name = "txtCareMsg4";
            this.txtCareMsg4.Size = new Size(490, 21);
            // 
            // btnCareEdit4
            // 
            this.btnCareEdit4.Location = new Point(790, 108);
            this.btnCareEdit4.Name = "btnCareEdit4";
            this.btnCareEdit4.Size = new Size(50, 25);
            this.btnCareEdit4.Tag = "panvipcare|txtCareMsg4";
            this.btnCareEdit4.Text = "编辑";
            this.btnCareEdit4.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend4
            // 
            this.btnCareSmlSend4.Location = new Point(846, 108);
            this.btnCareSmlSend4.Name = "btnCareSmlSend4";
            this.btnCareSmlSend4.Tag = "panvipcare|txtCareMsg4";
            this.btnCareSmlSend4.Text = "模拟发送";
            this.btnCareSmlSend4.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare5
            // 
            this.cbcare5.Location = new Point(12, 145);
            this.cbcare5.Name = "cbcare5";
            this.cbcare5.Size = new Size(15, 14);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(30, 146);
            this.label42.Name = "label42";
            this.label42.Text = "新办会员卡";
            // 
            // txtCareMsg5
            // 
            this.txtCareMsg5.Location = new Point(290, 142);
            this.txtCareMsg5.Name = "txtCareMsg5";
            this.txtCareMsg5.Size = new Size(490, 21);
            // 
            // btnCareEdit5
            // 
            this.btnCareEdit5.Location = new Point(790, 140);
            this.btnCareEdit5.Name = "btnCareEdit5";
            this.btnCareEdit5.Size = new Size(50, 25);
            this.btnCareEdit5.Tag = "panvipcare|txtCareMsg5";
            this.btnCareEdit5.Text = "编辑";
            this.btnCareEdit5.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend5
            // 
            this.btnCareSmlSend5.Location = new Point(846, 140);
            this.btnCareSmlSend5.Name = "btnCareSmlSend5";
            this.btnCareSmlSend5.Tag = "panvipcare|txtCareMsg5";
            this.btnCareSmlSend5.Text = "模拟发送";
            this.btnCareSmlSend5.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare6
            // 
            this.cbcare6.Location = new Point(12, 177);
            this.cbcare6.Name = "cbcare6";
            this.cbcare6.Size = new Size(15, 14);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(30, 178);
            this.label43.Name = "label43";
            this.label43.Text = "宝宝生日前";
            // 
            // txtcare6
            // 
            this.txtcare6.Location = new Point(190, 174);
            this.txtcare6.Name = "txtcare6";
            this.txtcare6.Size = new Size(45, 21);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(238, 178);
            this.label41.Name = "label41";
            this.label41.Text = "天";
            // 
            // txtCareMsg6
            // 
            this.txtCareMsg6.Location = new Point(290, 174);
            this.txtCareMsg6.Name = "txtCareMsg6";
            this.txtCareMsg6.Size = new Size(490, 21);
            // 
            // btnCareEdit6
            // 
            this.btnCareEdit6.Location = new Point(790, 172);
            this.btnCareEdit6.Name = "btnCareEdit6";
            this.btnCareEdit6.Size = new Size(50, 25);
            this.btnCareEdit6.Tag = "panvipcare|txtCareMsg6";
            this.btnCareEdit6.Text = "编辑";
            this.btnCareEdit6.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend6
            // 
            this.btnCareSmlSend6.Location = new Point(846, 172);
            this.btnCareSmlSend6.Name = "btnCareSmlSend6";
            this.btnCareSmlSend6.Tag = "panvipcare|txtCareMsg6";
            this.btnCareSmlSend6.Text = "模拟发送";
            this.btnCareSmlSend6.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare7
            // 
            this.cbcare7.Location = new Point(12, 209);
            this.cbcare7.Name = "cbcare7";
            this.cbcare7.Size = new Size(15, 14);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(30, 210);
            this.label45.Name = "label45";
            this.label45.Text = "会员等级变更";
            // 
            // txtCareMsg7
            // 
            this.txtCareMsg7.Location = new Point(290, 206);
            this.txtCareMsg7.Name = "txtCareMsg7";
            this.txtCareMsg7.Size = new Size(490, 21);
            // 
            // btnCareEdit7
            // 
            this.btnCareEdit7.Location = new Point(790, 204);
            this.btnCareEdit7.Name = "btnCareEdit7";
            this.btnCareEdit7.Size = new Size(50, 25);
            this.btnCareEdit7.Tag = "panvipcare|txtCareMsg7";
            this.btnCareEdit7.Text = "编辑";
            this.btnCareEdit7.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend7
            // 
            this.btnCareSmlSend7.Location = new Point(846, 204);
            this.btnCareSmlSend7.Name = "btnCareSmlSend7";
            this.btnCareSmlSend7.Tag = "panvipcare|txtCareMsg7";
            this.btnCareSmlSend7.Text = "模拟发送";
            this.btnCareSmlSend7.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare8
            // 
            this.cbcare8.Location = new Point(12, 241);
            this.cbcare8.Name = "cbcare8";
            this.cbcare8.Size = new Size(15, 14);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(30, 242);
            this.label49.Name = "label49";
            this.label49.Text = "计次项目到期前";
            // 
            // txtcare8
            // 
            this.txtcare8.Location = new Point(190, 238);
            this.txtcare8.Name = "txtcare8";
            this.txtcare8.Size = new Size(45, 21);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new Point(238, 242);
            this.label50.Name = "label50";
            this.label50.Text = "天";
            // 
            // txtCareMsg8
            // 
            this.txtCareMsg8.Location = new Point(290, 238);
            this.txtCareMsg8.Name = "txtCareMsg8";
            this.txtCareMsg8.Size = new Size(490, 21);
            // 
            // btnCareEdit8
            // 
            this.btnCareEdit8.Location = new Point(790, 236);
            this.btnCareEdit8.Name = "btnCareEdit8";
            this.btnCareEdit8.Size = new Size(50, 25);
            this.btnCareEdit8.Tag = "panvipcare|txtCareMsg8";
            this.btnCareEdit8.Text = "编辑";
            this.btnCareEdit8.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend8
            // 
            this.btnCareSmlSend8.Location = new Point(846, 236);
            this.btnCareSmlSend8.Name = "btnCareSmlSend8";
            this.btnCareSmlSend8.Tag = "panvipcare|txtCareMsg8|CD";
            this.btnCareSmlSend8.Text = "模拟发送";
            this.btnCareSmlSend8.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(254, 242);
            this.label48.Name = "label48";
            this.label48.Text = "提醒";
            // 
            // cbcare9
            // 
            this.cbcare9.Location = new Point(12, 273);
            this.cbcare9.Name = "cbcare9";
            this.cbcare9.Size = new Size(15, 14);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(30, 274);
            this.label53.Name = "label53";
            this.label53.Text = "储值余额低于";
            // 
            // txtcare9
            // 
            this.txtcare9.Location = new Point(190, 270);
            this.txtcare9.Name = "txtcare9";
            this.txtcare9.Size = new Size(45, 21);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(238, 274);
            this.label51.Name = "label51";
            this.label51.Text = "元";
            // 
            // txtCareMsg9
            // 
            this.txtCareMsg9.Location = new Point(290, 270);
            this.txtCareMsg9.Name = "txtCareMsg9";
            this.txtCareMsg9.Size = new Size(490, 21);
            // 
            // btnCareEdit9
            // 
            this.btnCareEdit9.Location = new Point(790, 268);
            this.btnCareEdit9.Name = "btnCareEdit9";
            this.btnCareEdit9.Size = new Size(50, 25);
            this.btnCareEdit9.Tag = "panvipcare|txtCareMsg9";
            this.btnCareEdit9.Text = "编辑";
            this.btnCareEdit9.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend9
            // 
            this.btnCareSmlSend9.Location = new Point(846, 268);
            this.btnCareSmlSend9.Name = "btnCareSmlSend9";
            this.btnCareSmlSend9.Tag = "panvipcare|txtCareMsg9";
            this.btnCareSmlSend9.Text = "模拟发送";
            this.btnCareSmlSend9.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare10
            // 
            this.cbcare10.Location = new Point(12, 305);
            this.cbcare10.Name = "cbcare10";
            this.cbcare10.Size = new Size(15, 14);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(30, 306);
            this.label55.Name = "label55";
            this.label55.Text = "会员商品到期前";
            // 
            // txtcare10
            // 
            this.txtcare10.Location = new Point(190, 302);
            this.txtcare10.Name = "txtcare10";
            this.txtcare10.Size = new Size(45, 21);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(238, 306);
            this.label54.Name = "label54";
            this.label54.Text = "天";
            // 
            // txtCareMsg10
            // 
            this.txtCareMsg10.Location = new Point(290, 302);
            this.txtCareMsg10.Name = "txtCareMsg10";
            this.txtCareMsg10.Size = new Size(490, 21);
            // 
            // btnCareEdit10
            // 
            this.btnCareEdit10.Location = new Point(790, 300);
            this.btnCareEdit10.Name = "btnCareEdit10";
            this.btnCareEdit10.Size = new Size(50, 25);
            this.btnCareEdit10.Tag = "panvipcare|txtCareMsg10";
            this.btnCareEdit10.Text = "编辑";
            this.btnCareEdit10.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend10
            // 
            this.btnCareSmlSend10.Location = new Point(846, 300);
            this.btnCareSmlSend10.Name = "btnCareSmlSend10";
            this.btnCareSmlSend10.Tag = "panvipcare|txtCareMsg10";
            this.btnCareSmlSend10.Text = "模拟发送";
            this.btnCareSmlSend10.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare11
            // 
            this.cbcare11.Location = new Point(12, 337);
            this.cbcare11.Name = "cbcare11";
            this.cbcare11.Size = new Size(15, 14);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new Point(30, 338);
            this.label113.Name = "label113";
            this.label113.Text = "会员预约确认";
            // 
            // txtCareMsg11
            // 
            this.txtCareMsg11.Location = new Point(290, 334);
            this.txtCareMsg11.Name = "txtCareMsg11";
            this.txtCareMsg11.Size = new Size(490, 21);
            // 
            // btnVipAppConfirm
            // 
            this.btnVipAppConfirm.Location = new Point(790, 332);
            this.btnVipAppConfirm.Name = "btnVipAppConfirm";
            this.btnVipAppConfirm.Size = new Size(50, 25);
            this.btnVipAppConfirm.Tag = "panvipcare|txtCareMsg11";
            this.btnVipAppConfirm.Text = "编辑";
            this.btnVipAppConfirm.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend11
            // 
            this.btnCareSmlSend11.Location = new Point(846, 332);
            this.btnCareSmlSend11.Name = "btnCareSmlSend11";
            this.btnCareSmlSend11.Tag = "panvipcare|txtCareMsg11";
            this.btnCareSmlSend11.Text = "模拟发送";
            this.btnCareSmlSend11.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new Point(190, 338);
            this.label112.Name = "label112";
            this.label112.Text = "（预约成功时）";
            // 
            // cbcare12
            // 
            this.cbcare12.Location = new Point(12, 369);
            this.cbcare12.Name = "cbcare12";
            this.cbcare12.Size = new Size(15, 14);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new Point(30, 370);
            this.label111.Name = "label111";
            this.label111.Text = "会员预约取消";
            // 
            // txtCareMsg12
            // 
            this.txtCareMsg12.Location = new Point(290, 366);
            this.txtCareMsg12.Name = "txtCareMsg12";
            this.txtCareMsg12.Size = new Size(490, 21);
            // 
            // btnVipAppCan
            // 
            this.btnVipAppCan.Location = new Point(790, 364);
            this.btnVipAppCan.Name = "btnVipAppCan";
            this.btnVipAppCan.Size = new Size(50, 25);
            this.btnVipAppCan.Tag = "panvipcare|txtCareMsg12";
            this.btnVipAppCan.Text = "编辑";
            this.btnVipAppCan.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend12
            // 
            this.btnCareSmlSend12.Location = new Point(846, 364);
            this.btnCareSmlSend12.Name = "btnCareSmlSend12";
            this.btnCareSmlSend12.Tag = "panvipcare|txtCareMsg12";
            this.btnCareSmlSend12.Text = "模拟发送";
            this.btnCareSmlSend12.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new Point(190, 370);
            this.label110.Name = "label110";
            this.label110.Text = "（取消预约时）";
            // 
            // cbcare13
            // 
            this.cbcare13.Location = new Point(12, 401);
            this.cbcare13.Name = "cbcare13";
            this.cbcare13.Size = new Size(15, 14);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new Point(30, 402);
            this.label124.Name = "label124";
            this.label124.Text = "会员卡到期前";
            // 
            // txtcare11
            // 
            this.txtcare11.Location = new Point(190, 398);
            this.txtcare11.Name = "txtcare11";
            this.txtcare11.Size = new Size(45, 21);
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new Point(238, 402);
            this.label123.Name = "label123";
            this.label123.Text = "天";
            // 
            // txtCareMsg13
            // 
            this.txtCareMsg13.Location = new Point(290, 398);
            this.txtCareMsg13.Name = "txtCareMsg13";
            this.txtCareMsg13.Size = new Size(490, 21);
            // 
            // btnCareEdit11
            // 
            this.btnCareEdit11.Location = new Point(790, 396);
            this.btnCareEdit11.Name = "btnCareEdit11";
            this.btnCareEdit11.Size = new Size(50, 25);
            this.btnCareEdit11.Tag = "panvipcare|txtCareMsg13";
            this.btnCareEdit11.Text = "编辑";
            this.btnCareEdit11.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend13
            // 
            this.btnCareSmlSend13.Location = new Point(846, 396);
            this.btnCareSmlSend13.Name = "btnCareSmlSend13";
            this.btnCareSmlSend13.Tag = "panvipcare|txtCareMsg13";
            this.btnCareSmlSend13.Text = "模拟发送";
            this.btnCareSmlSend13.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbcare14
            // 
            this.cbcare14.Location = new Point(12, 433);
            this.cbcare14.Name = "cbcare14";
            this.cbcare14.Size = new Size(15, 14);
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new Point(30, 434);
            this.label127.Name = "label127";
            this.label127.Text = "储值卡到期前";
            // 
            // txtcare12
            // 
            this.txtcare12.Location = new Point(190, 430);
            this.txtcare12.Name = "txtcare12";
            this.txtcare12.Size = new Size(45, 21);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new Point(238, 434);
            this.label126.Name = "label126";
            this.label126.Text = "天";
            // 
            // txtCareMsg14
            // 
            this.txtCareMsg14.Location = new Point(290, 430);
            this.txtCareMsg14.Name = "txtCareMsg14";
            this.txtCareMsg14.Size = new Size(490, 21);
            // 
            // btnCareEdit12
            // 
            this.btnCareEdit12.Location = new Point(790, 428);
            this.btnCareEdit12.Name = "btnCareEdit12";
            this.btnCareEdit12.Size = new Size(50, 25);
            this.btnCareEdit12.Tag = "panvipcare|txtCareMsg14";
            this.btnCareEdit12.Text = "编辑";
            this.btnCareEdit12.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnCareSmlSend14
            // 
            this.btnCareSmlSend14.Location = new Point(846, 428);
            this.btnCareSmlSend14.Name = "btnCareSmlSend14";
            this.btnCareSmlSend14.Tag = "panvipcare|txtCareMsg14";
            this.btnCareSmlSend14.Text = "模拟发送";
            this.btnCareSmlSend14.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbplus1
            // 
            this.cbplus1.Location = new Point(12, 17);
            this.cbplus1.Name = "cbplus1";
            this.cbplus1.Size = new Size(15, 14);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new Point(30, 18);
            this.label59.Name = "label59";
            this.label59.Text = "开通PLUS会员";
            // 
            // txtPlusMsg1
            // 
            this.txtPlusMsg1.Location = new Point(290, 14);
            this.txtPlusMsg1.Name = "txtPlusMsg1";
            this.txtPlusMsg1.Size = new Size(490, 21);
            // 
            // btnPlusEdit1
            // 
            this.btnPlusEdit1.Location = new Point(790, 12);
            this.btnPlusEdit1.Name = "btnPlusEdit1";
            this.btnPlusEdit1.Size = new Size(50, 25);
            this.btnPlusEdit1.Tag = "panplus|txtPlusMsg1";
            this.btnPlusEdit1.Text = "编辑";
            this.btnPlusEdit1.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnPlusSmlSend1
            // 
            this.btnPlusSmlSend1.Location = new Point(846, 12);
            this.btnPlusSmlSend1.Name = "btnPlusSmlSend1";
            this.btnPlusSmlSend1.Tag = "panplus|txtPlusMsg1";
            this.btnPlusSmlSend1.Text = "模拟发送";
            this.btnPlusSmlSend1.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbplus2
            // 
            this.cbplus2.Location = new Point(12, 49);
            this.cbplus2.Name = "cbplus2";
            this.cbplus2.Size = new Size(15, 14);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new Point(30, 50);
            this.label60.Name = "label60";
            this.label60.Text = "PLUS会员到期前";
            // 
            // txtplus2
            // 
            this.txtplus2.Location = new Point(190, 46);
            this.txtplus2.Name = "txtplus2";
            this.txtplus2.Size = new Size(45, 21);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new Point(238, 50);
            this.label61.Name = "label61";
            this.label61.Text = "天";
            // 
            // txtPlusMsg2
            // 
            this.txtPlusMsg2.Location = new Point(290, 46);
            this.txtPlusMsg2.Name = "txtPlusMsg2";
            this.txtPlusMsg2.Size = new Size(490, 21);
            // 
            // btnPlusEdit2
            // 
            this.btnPlusEdit2.Location = new Point(790, 44);
            this.btnPlusEdit2.Name = "btnPlusEdit2";
            this.btnPlusEdit2.Size = new Size(50, 25);
            this.btnPlusEdit2.Tag = "panplus|txtPlusMsg2";
            this.btnPlusEdit2.Text = "编辑";
            this.btnPlusEdit2.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnPlusSmlSend2
            // 
            this.btnPlusSmlSend2.Location = new Point(846, 44);
            this.btnPlusSmlSend2.Name = "btnPlusSmlSend2";
            this.btnPlusSmlSend2.Tag = "panplus|txtPlusMsg2";
            this.btnPlusSmlSend2.Text = "模拟发送";
            this.btnPlusSmlSend2.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbplus3
            // 
            this.cbplus3.Location = new Point(12, 81);
            this.cbplus3.Name = "cbplus3";
            this.cbplus3.Size = new Size(15, 14);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new Point(30, 82);
            this.label93.Name = "label93";
            this.label93.Text = "非PLUS会员消费满";
            // 
            // txtplus3
            // 
            this.txtplus3.Location = new Point(190, 78);
            this.txtplus3.Name = "txtplus3";
            this.txtplus3.Size = new Size(45, 21);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new Point(238, 82);
            this.label91.Name = "label91";
            this.label91.Text = "元";
            // 
            // txtPlusMsg3
            // 
            this.txtPlusMsg3.Location = new Point(290, 78);
            this.txtPlusMsg3.Name = "txtPlusMsg3";
            this.txtPlusMsg3.Size = new Size(490, 21);
            // 
            // btnPlusEdit3
            // 
            this.btnPlusEdit3.Location = new Point(790, 76);
            this.btnPlusEdit3.Name = "btnPlusEdit3";
            this.btnPlusEdit3.Size = new Size(50, 25);
            this.btnPlusEdit3.Tag = "panplus|txtPlusMsg3";
            this.btnPlusEdit3.Text = "编辑";
            this.btnPlusEdit3.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnPlusSmlSend3
            // 
            this.btnPlusSmlSend3.Location = new Point(846, 76);
            this.btnPlusSmlSend3.Name = "btnPlusSmlSend3";
            this.btnPlusSmlSend3.Tag = "panplus|txtPlusMsg3";
            this.btnPlusSmlSend3.Text = "模拟发送";
            this.btnPlusSmlSend3.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbbranch1
            // 
            this.cbbranch1.Location = new Point(12, 17);
            this.cbbranch1.Name = "cbbranch1";
            this.cbbranch1.Size = new Size(15, 14);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new Point(30, 18);
            this.label63.Name = "label63";
            this.label63.Text = "会员到店提醒";
            // 
            // txtBranchMsg1
            // 
            this.txtBranchMsg1.Location = new Point(290, 14);
            this.txtBranchMsg1.Name = "txtBranchMsg1";
            this.txtBranchMsg1.Size = new Size(490, 21);
            // 
            // btnBranchEdit1
            // 
            this.btnBranchEdit1.Location = new Point(790, 12);
            this.btnBranchEdit1.Name = "btnBranchEdit1";
            this.btnBranchEdit1.Size = new Size(50, 25);
            this.btnBranchEdit1.Tag = "panbranch|txtBranchMsg1";
            this.btnBranchEdit1.Text = "编辑";
            this.btnBranchEdit1.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchSmlSend1
            // 
            this.btnBranchSmlSend1.Location = new Point(846, 12);
            this.btnBranchSmlSend1.Name = "btnBranchSmlSend1";
            this.btnBranchSmlSend1.Tag = "panbranch|txtBranchMsg1";
            this.btnBranchSmlSend1.Text = "模拟发送";
            this.btnBranchSmlSend1.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbbranch2
            // 
            this.cbbranch2.Location = new Point(12, 49);
            this.cbbranch2.Name = "cbbranch2";
            this.cbbranch2.Size = new Size(15, 14);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new Point(30, 50);
            this.label65.Name = "label65";
            this.label65.Text = "会员到店推送优惠";
            // 
            // cbbranch3
            // 
            this.cbbranch3.Location = new Point(12, 81);
            this.cbbranch3.Name = "cbbranch3";
            this.cbbranch3.Size = new Size(15, 14);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new Point(30, 82);
            this.label67.Name = "label67";
            this.label67.Text = "会员到店通知店员";
            // 
            // txtBranchMsg3
            // 
            this.txtBranchMsg3.Location = new Point(290, 78);
            this.txtBranchMsg3.Name = "txtBranchMsg3";
            this.txtBranchMsg3.Size = new Size(490, 21);
            // 
            // btnBranchEdit3
            // 
            this.btnBranchEdit3.Location = new Point(790, 76);
            this.btnBranchEdit3.Name = "btnBranchEdit3";
            this.btnBranchEdit3.Size = new Size(50, 25);
            this.btnBranchEdit3.Tag = "panbranch|txtBranchMsg3";
            this.btnBranchEdit3.Text = "编辑";
            this.btnBranchEdit3.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchSmlSend3
            // 
            this.btnBranchSmlSend3.Location = new Point(846, 76);
            this.btnBranchSmlSend3.Name = "btnBranchSmlSend3";
            this.btnBranchSmlSend3.Tag = "panbranch|txtBranchMsg3";
            this.btnBranchSmlSend3.Text = "模拟发送";
            this.btnBranchSmlSend3.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbbranch4
            // 
            this.cbbranch4.Location = new Point(12, 113);
            this.cbbranch4.Name = "cbbranch4";
            this.cbbranch4.Size = new Size(15, 14);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(30, 114);
            this.label69.Name = "label69";
            this.label69.Text = "常客到店通知店员";
            // 
            // cbbranch5
            // 
            this.cbbranch5.Location = new Point(12, 145);
            this.cbbranch5.Name = "cbbranch5";
            this.cbbranch5.Size = new Size(15, 14);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new Point(30, 146);
            this.label71.Name = "label71";
            this.label71.Text = "商品使用说明";
            // 
            // txtBranchMsg5
            // 
            this.txtBranchMsg5.Location = new Point(290, 142);
            this.txtBranchMsg5.Name = "txtBranchMsg5";
            this.txtBranchMsg5.Size = new Size(490, 21);
            // 
            // btnBranchEdit5
            // 
            this.btnBranchEdit5.Location = new Point(790, 140);
            this.btnBranchEdit5.Name = "btnBranchEdit5";
            this.btnBranchEdit5.Size = new Size(50, 25);
            this.btnBranchEdit5.Tag = "panbranch|txtBranchMsg5";
            this.btnBranchEdit5.Text = "编辑";
            this.btnBranchEdit5.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchSmlSend5
            // 
            this.btnBranchSmlSend5.Location = new Point(846, 140);
            this.btnBranchSmlSend5.Name = "btnBranchSmlSend5";
            this.btnBranchSmlSend5.Tag = "panbranch|txtBranchMsg5";
            this.btnBranchSmlSend5.Text = "模拟发送";
            this.btnBranchSmlSend5.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbbranch6
            // 
            this.cbbranch6.Location = new Point(12, 177);
            this.cbbranch6.Name = "cbbranch6";
            this.cbbranch6.Size = new Size(15, 14);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(30, 178);
            this.label73.Name = "label73";
            this.label73.Text = "营销短信";
            // 
            // txtBranchMsg6
            // 
            this.txtBranchMsg6.Location = new Point(290, 174);
            this.txtBranchMsg6.Name = "txtBranchMsg6";
            this.txtBranchMsg6.Size = new Size(490, 21);
            // 
            // btnBranchEdit6
            // 
            this.btnBranchEdit6.Location = new Point(790, 172);
            this.btnBranchEdit6.Name = "btnBranchEdit6";
            this.btnBranchEdit6.Size = new Size(50, 25);
            this.btnBranchEdit6.Tag = "panbranch|txtBranchMsg6";
            this.btnBranchEdit6.Text = "编辑";
            this.btnBranchEdit6.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchSmlSend6
            // 
            this.btnBranchSmlSend6.Location = new Point(846, 172);
            this.btnBranchSmlSend6.Name = "btnBranchSmlSend6";
            this.btnBranchSmlSend6.Tag = "panbranch|txtBranchMsg6";
            this.btnBranchSmlSend6.Text = "模拟发送";
            this.btnBranchSmlSend6.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // cbbranch7
            // 
            this.cbbranch7.Location = new Point(12, 209);
            this.cbbranch7.Name = "cbbranch7";
            this.cbbranch7.Size = new Size(15, 14);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new Point(30, 210);
            this.label74.Name = "label74";
            this.label74.Text = "会员返利方案";
            // 
            // txtBranchMsg7
            // 
            this.txtBranchMsg7.Location = new Point(290, 206);
            this.txtBranchMsg7.Name = "txtBranchMsg7";
            this.txtBranchMsg7.Size = new Size(490, 21);
            // 
            // btnBranchEdit7
            // 
            this.btnBranchEdit7.Location = new Point(790, 204);
            this.btnBranchEdit7.Name = "btnBranchEdit7";
            this.btnBranchEdit7.Size = new Size(50, 25);
            this.btnBranchEdit7.Tag = "panbranch|txtBranchMsg7";
            this.btnBranchEdit7.Text = "编辑";
            this.btnBranchEdit7.Click += new EventHandler(this.btnGetSendMessing_Click);
            // 
            // btnBranchSmlSend7
            // 
            this.btnBranchSmlSend7.Location = new Point(846, 204);
            this.btnBranchSmlSend7.Name = "btnBranchSmlSend7";
            this.btnBranchSmlSend7.Tag = "panbranch|txtBranchMsg7";
            this.btnBranchSmlSend7.Text = "模拟发送";
            this.btnBranchSmlSend7.Click += new EventHandler(this.btnSimulateSend_Click);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new Point(12, 240);
            this.label64.Name = "label64";
            this.label64.Text = "注：会员到店、到店通知需开通人脸识别；商品使用说明、营销短信需开通防刷单功能。";
            this.label64.ForeColor = Color.Red;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.labelEx1.Location = new Point(12, 12);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Text = "发送时间";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new Point(30, 44);
            this.label83.Name = "label83";
            this.label83.Text = "消费类短信发送时段：";
            // 
            // dtpbeginTitem
            // 
            this.dtpbeginTitem.CustomFormat = "HH:mm";
            this.dtpbeginTitem.Format = DateTimePickerFormat.Custom;
            this.dtpbeginTitem.Location = new Point(190, 40);
            this.dtpbeginTitem.Name = "dtpbeginTitem";
            this.dtpbeginTitem.ShowUpDown = true;
            this.dtpbeginTitem.Size = new Size(70, 21);
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new Point(266, 44);
            this.label82.Name = "label82";
            this.label82.Text = "至";
            // 
            // dtpendTitem
            // 
            this.dtpendTitem.CustomFormat = "HH:mm";
            this.dtpendTitem.Format = DateTimePickerFormat.Custom;
            this.dtpendTitem.Location = new Point(290, 40);
            this.dtpendTitem.Name = "dtpendTitem";
            this.dtpendTitem.ShowUpDown = true;
            this.dtpendTitem.Size = new Size(70, 21);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new Point(30, 78);
            this.label118.Name = "label118";
            this.label118.Text = "关怀类短信发送时段：";
            // 
            // vipcarebegdate
            // 
            this.vipcarebegdate.CustomFormat = "HH:mm";
            this.vipcarebegdate.Format = DateTimePickerFormat.Custom;
            this.vipcarebegdate.Location = new Point(190, 74);
            this.vipcarebegdate.Name = "vipcarebegdate";
            this.vipcarebegdate.ShowUpDown = true;
            this.vipcarebegdate.Size = new Size(70, 21);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new Point(266, 78);
            this.label120.Name = "label120";
            this.label120.Text = "至";
            // 
            // vipcareenddate
            // 
            this.vipcareenddate.CustomFormat = "HH:mm";
            this.vipcareenddate.Format = DateTimePickerFormat.Custom;
            this.vipcareenddate.Location = new Point(290, 74);
            this.vipcareenddate.Name = "vipcareenddate";
            this.vipcareenddate.ShowUpDown = true;
            this.vipcareenddate.Size = new Size(70, 21);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new Point(30, 112);
            this.label121.Name = "label121";
            this.label121.Text = "自动发送间隔：";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new Point(190, 108);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new Size(70, 21);
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new Point(266, 112);
            this.label119.Name = "label119";
            this.label119.Text = "分钟";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new Point(30, 146);
            this.label56.Name = "label56";
            this.label56.Text = "每日新增关怀信息发送时间：";
            // 
            // txtdailyhh
            // 
            this.txtdailyhh.CustomFormat = "HH:mm";
            this.txtdailyhh.Format = DateTimePickerFormat.Custom;
            this.txtdailyhh.Location = new Point(190, 142);
            this.txtdailyhh.Name = "txtdailyhh";
            this.txtdailyhh.ShowUpDown = true;
            this.txtdailyhh.Size = new Size(70, 21);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new Point(266, 141);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new Size(50, 25);
            this.buttonEx1.Text = "说明";
            this.buttonEx1.Click += new EventHandler(this.buttonEx1_Click);
            // 
            // labupportmsg
            // 
            this.labupportmsg.AutoSize = true;
            this.labupportmsg.Location = new Point(322, 146);
            this.labupportmsg.Name = "labupportmsg";
            this.labupportmsg.Text = "产品端需升级20191203及之后的微营销版本";
            this.labupportmsg.ForeColor = Color.Red;
            this.labupportmsg.Visible = false;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.labelEx2.Location = new Point(12, 184);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Text = "其他";
            // 
            // cbxclearmsg
            // 
            this.cbxclearmsg.Location = new Point(30, 216);
            this.cbxclearmsg.Name = "cbxclearmsg";
            this.cbxclearmsg.AutoSize = true;
            this.cbxclearmsg.Text = "自动清理";
            // 
            // txtdaymsg
            // 
            this.txtdaymsg.Location = new Point(190, 214);
            this.txtdaymsg.Name = "txtdaymsg";
            this.txtdaymsg.Size = new Size(70, 21);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new Point(266, 218);
            this.label79.Name = "label79";
            this.label79.Text = "天前的短信记录";
            // 
            // cbxVipBirthday
            // 
            this.cbxVipBirthday.Location = new Point(30, 250);
            this.cbxVipBirthday.Name = "cbxVipBirthday";
            this.cbxVipBirthday.AutoSize = true;
            this.cbxVipBirthday.Text = "会员生日当天发送，时间";
            // 
            // txtvipbirthdaytime
            // 
            this.txtvipbirthdaytime.Location = new Point(190, 248);
            this.txtvipbirthdaytime.Name = "txtvipbirthdaytime";
            this.txtvipbirthdaytime.Size = new Size(70, 21);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new Point(266, 252);
            this.label78.Name = "label78";
            this.label78.Text = "（如 09:00）";
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new Point(30, 286);
            this.label99.Name = "label99";
            this.label99.Text = "销售汇总发送时点：";
            // 
            // txtallsalehh
            // 
            this.txtallsalehh.Location = new Point(190, 282);
            this.txtallsalehh.Name = "txtallsalehh";
            this.txtallsalehh.Size = new Size(70, 21);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new Point(266, 286);
            this.label100.Name = "label100";
            this.label100.Text = "时";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new Point(30, 320);
            this.label102.Name = "label102";
            this.label102.Text = "线上线下订单：";
            // 
            // txtonlineorlinunder
            // 
            this.txtonlineorlinunder.Location = new Point(190, 316);
            this.txtonlineorlinunder.Name = "txtonlineorlinunder";
            this.txtonlineorlinunder.Size = new Size(70, 21);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Location = new Point(266, 320);
            this.label103.Name = "label103";
            this.label103.Text = "（0 线下，1 线上）";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new Point(20, 22);
            this.label122.Name = "label122";
            this.label122.Text = "发送方式：";
            // 
            // rdoMessage
            // 
            this.rdoMessage.AutoSize = true;
            this.rdoMessage.Location = new Point(100, 20);
            this.rdoMessage.Name = "rdoMessage";
            this.rdoMessage.TabStop = true;
            this.rdoMessage.Text = "短信";
            this.rdoMessage.CheckedChanged += new EventHandler(this.rdoMessWX_CheckedChanged);
            // 
            // rdoWeixin
            // 
            this.rdoWeixin.AutoSize = true;
            this.rdoWeixin.Location = new Point(190, 20);
            this.rdoWeixin.Name = "rdoWeixin";
            this.rdoWeixin.TabStop = true;
            this.rdoWeixin.Text = "微信";
            this.rdoWeixin.CheckedChanged += new EventHandler(this.rdoMessWX_CheckedChanged);
            // 
            // rdoMessWX
            // 
            this.rdoMessWX.AutoSize = true;
            this.rdoMessWX.Location = new Point(280, 20);
            this.rdoMessWX.Name = "rdoMessWX";
            this.rdoMessWX.TabStop = true;
            this.rdoMessWX.Text = "短信和微信";
            this.rdoMessWX.CheckedChanged += new EventHandler(this.rdoMessWX_CheckedChanged);
            // 
            // rdoNotSend
            // 
            this.rdoNotSend.AutoSize = true;
            this.rdoNotSend.Location = new Point(370, 20);
            this.rdoNotSend.Name = "rdoNotSend";
            this.rdoNotSend.TabStop = true;
            this.rdoNotSend.Text = "不发送";
            this.rdoNotSend.CheckedChanged += new EventHandler(this.rdoMessWX_CheckedChanged);
            // 
            // cbOnlySendWx
            // 
            this.cbOnlySendWx.Location = new Point(470, 21);
            this.cbOnlySendWx.Name = "cbOnlySendWx";
            this.cbOnlySendWx.AutoSize = true;
            this.cbOnlySendWx.Text = "已关注微信的会员只发微信";
            this.cbOnlySendWx.Visible = false;
            // 
            // gbxAutoSetting
            // 
            this.gbxAutoSetting.Controls.Add(this.txtMessName);
            this.gbxAutoSetting.Controls.Add(this.lblMessName);
            this.gbxAutoSetting.Controls.Add(this.txtPass);
            this.gbxAutoSetting.Controls.Add(this.lblPass);
            this.gbxAutoSetting.Controls.Add(this.txtUser);
            this.gbxAutoSetting.Controls.Add(this.lblUser);
            this.gbxAutoSetting.Controls.Add(this.txtID);
            this.gbxAutoSetting.Controls.Add(this.lblID);
            this.gbxAutoSetting.Controls.Add(this.txtAddr);
            this.gbxAutoSetting.Controls.Add(this.lblAddr);
            this.gbxAutoSetting.Controls.Add(this.cbbSupplier);
            this.gbxAutoSetting.Controls.Add(this.lblSupplierEx);
            this.gbxAutoSetting.Location = new Point(20, 56);
            this.gbxAutoSetting.Name = "gbxAutoSetting";
            this.gbxAutoSetting.Size = new Size(440, 240);
            this.gbxAutoSetting.TabStop = false;
            this.gbxAutoSetting.Text = "短信接口设置";
            // 
            // lblSupplierEx
            // 
            this.lblSupplierEx.AutoSize = true;
            this.lblSupplierEx.Location = new Point(20, 30);
            this.lblSupplierEx.Name = "lblSupplierEx";
            this.lblSupplierEx.Text = "短信供应商：";
            // 
            // cbbSupplier
            // 
            this.cbbSupplier.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbSupplier.FormattingEnabled = true;
            this.cbbSupplier.Items.AddRange(new object[] {
            BLL.SendMessage.JxtSupplier});
            this.cbbSupplier.Location = new Point(110, 26);
            this.cbbSupplier.Name = "cbbSupplier";
            this.cbbSupplier.Size = new Size(300, 20);
            // 
            // lblAddr
            // 
            this.lblAddr.AutoSize = true;
            this.lblAddr.Location = new Point(20, 66);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Text = "接口地址：";
            // 
            // txtAddr
            // 
            this.txtAddr.Location = new Point(110, 62);
            this.txtAddr.Name = "txtAddr";
            this.txtAddr.Size = new Size(300, 21);
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new Point(20, 100);
            this.lblID.Name = "lblID";
            this.lblID.Text = "企业ID：";
            // 
            // txtID
            // 
            this.txtID.Location = new Point(110, 96);
            this.txtID.Name = "txtID";
            this.txtID.Size = new Size(300, 21);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(20, 134);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "账号：";
            // 
            // txtUser
            // 
            this.txtUser.Location = new Point(110, 130);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(300, 21);
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.Location = new Point(20, 168);
            this.lblPass.Name = "lblPass";
            this.lblPass.Text = "密码：";
            // 
            // txtPass
            // 
            this.txtPass.Location = new Point(110, 164);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new Size(300, 21);
            this.txtPass.PasswordChar = '*';
            // 
            // lblMessName
            // 
            this.lblMessName.AutoSize = true;
            this.lblMessName.Location = new Point(20, 202);
            this.lblMessName.Name = "lblMessName";
            this.lblMessName.Text = "短信签名：";
            // 
            // txtMessName
            // 
            this.txtMessName.Location = new Point(110, 198);
            this.txtMessName.Name = "txtMessName";
            this.txtMessName.Size = new Size(300, 21);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSend);
            this.groupBox3.Controls.Add(this.txtNoteContent);
            this.groupBox3.Controls.Add(this.label84);
            this.groupBox3.Controls.Add(this.txtNotePhone);
            this.groupBox3.Controls.Add(this.label76);
            this.groupBox3.Location = new Point(480, 56);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(440, 240);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "短信测试";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new Point(20, 30);
            this.label76.Name = "label76";
            this.label76.Text = "手机号码：";
            // 
            // txtNotePhone
            // 
            this.txtNotePhone.Location = new Point(100, 26);
            this.txtNotePhone.Name = "txtNotePhone";
            this.txtNotePhone.Size = new Size(310, 21);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new Point(20, 64);
            this.label84.Name = "label84";
            this.label84.Text = "短信内容：";
            // 
            // txtNoteContent
            // 
            this.txtNoteContent.Location = new Point(100, 60);
            this.txtNoteContent.Name = "txtNoteContent";
            this.txtNoteContent.Size = new Size(310, 120);
            this.txtNoteContent.Multiline = true;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = Color.FromArgb(0, 168, 240);
            this.btnSend.FlatStyle = FlatStyle.Flat;
            this.btnSend.ForeColor = Color.White;
            this.btnSend.Location = new Point(320, 194);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(90, 28);
            this.btnSend.Text = "发送测试";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // gbxDecisionMaker
            // 
            this.gbxDecisionMaker.Controls.Add(this.IsSendDetailMessageToDecisionMaker);
            this.gbxDecisionMaker.Controls.Add(this.ckbDesFlag);
            this.gbxDecisionMaker.Controls.Add(this.txtMobile);
            this.gbxDecisionMaker.Controls.Add(this.label16);
            this.gbxDecisionMaker.Controls.Add(this.dtpTime);
            this.gbxDecisionMaker.Controls.Add(this.label86);
            this.gbxDecisionMaker.Controls.Add(this.cbxisms);
            this.gbxDecisionMaker.Location = new Point(20, 20);
            this.gbxDecisionMaker.Name = "gbxDecisionMaker";
            this.gbxDecisionMaker.Size = new Size(600, 220);
            this.gbxDecisionMaker.TabStop = false;
            this.gbxDecisionMaker.Text = "每日营业额短信";
            // 
            // cbxisms
            // 
            this.cbxisms.Location = new Point(20, 30);
            this.cbxisms.Name = "cbxisms";
            this.cbxisms.AutoSize = true;
            this.cbxisms.Text = "每日发送营业额短信";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new Point(20, 66);
            this.label86.Name = "label86";
            this.label86.Text = "发送时间：";
            // 
            // dtpTime
            // 
            this.dtpTime.CustomFormat = "HH:mm:ss";
            this.dtpTime.Format = DateTimePickerFormat.Custom;
            this.dtpTime.Location = new Point(170, 62);
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.ShowUpDown = true;
            this.dtpTime.Size = new Size(90, 21);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(20, 100);
            this.label16.Name = "label16";
            this.label16.Text = "接收短信人员手机号码：";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new Point(170, 96);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(260, 21);
            // 
            // ckbDesFlag
            // 
            this.ckbDesFlag.Location = new Point(20, 134);
            this.ckbDesFlag.Name = "ckbDesFlag";
            this.ckbDesFlag.AutoSize = true;
            this.ckbDesFlag.Text = "按决策者设置发送";
            // 
            // IsSendDetailMessageToDecisionMaker
            // 
            this.IsSendDetailMessageToDecisionMaker.Location = new Point(20, 166);
            this.IsSendDetailMessageToDecisionMaker.Name = "IsSendDetailMessageToDecisionMaker";
            this.IsSendDetailMessageToDecisionMaker.AutoSize = true;
            this.IsSendDetailMessageToDecisionMaker.Text = "发送营业额明细给决策者";
            // 
            // SendSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(960, 640);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SendSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "发送设置";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panvipcmp.ResumeLayout(false);
            this.panvipcmp.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panvipcare.ResumeLayout(false);
            this.panvipcare.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panplus.ResumeLayout(false);
            this.panplus.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.panbranch.ResumeLayout(false);
            this.panbranch.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.otherpanl.ResumeLayout(false);
            this.otherpanl.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.gbxAutoSetting.ResumeLayout(false);
            this.gbxAutoSetting.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbxDecisionMaker.ResumeLayout(false);
            this.gbxDecisionMaker.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
