/*
 * Shows the product databases listed in an XML config file next to the executable, each with the
 * state of a Windows service named Product-DBName. The constructor builds the controls and then
 * LoadData fills the grid. Each row's Tag holds its ProductDataInfo, which SelectedProductData and
 * the double-click handler read back. The add and edit dialogs trigger a reload on OK. The four
 * service buttons share one handler that tells them apart by sender and reloads afterwards so the
 * status column shows the outcome. Send settings switches the data layer to the selected product
 * before opening its dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;

namespace EVMETOR.AutoMess.FRM
{
    /// <summary>
    /// 主窗体：已配置的产品数据库列表及其发送服务状态
    /// </summary>
    public partial class FormMain : Form
    {
        #region 窗体控件

        /// <summary>
        /// 按钮栏
        /// </summary>
        protected FlowLayoutPanel panelTool;
        private Button btnAdd;
        private Button btnSetting;
        /// <summary>
        /// btnInstall, btnUninstall, btnStart and btnStop are compared by reference in
        /// btnService_Click to choose the action.
        /// </summary>
        private Button btnInstall;
        private Button btnUninstall;
        private Button btnStart;
        private Button btnStop;
        private DataGridView dgvData;
        #endregion

        public FormMain()
        {
            // InitializeComponent must run first because LoadData writes into dgvData, which it
            // creates.
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// 选中行的产品数据库配置，没有选中时为 null
        /// </summary>
        public ProductDataInfo SelectedProductData
        {
            // CurrentRow is null when the grid is empty; the cast relies on LoadData having set
            // Tag on every row, and AllowUserToAddRows is off so there is no untagged new-row
            // placeholder.
            get { return this.dgvData.CurrentRow == null ? null : (ProductDataInfo)this.dgvData.CurrentRow.Tag; }
        }

        #region 数据

        /// <summary>
        /// 读取配置文件中的产品数据库（密码已解码）
        /// </summary>
        public static List<ProductDataInfo> GetProductDataList()
        {
            List<ProductDataInfo> list = new List<ProductDataInfo>();
            string configfile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;
            if (!File.Exists(configfile))
            {
                // A missing file gives an empty list and so an empty grid.
                return list;
            }
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            xDoc.XmlResolver = null;
            xDoc.Load(configfile);
            // Each child element of a Config element is one entry: its element name becomes key,
            // its id attribute Id, and its add children supply the other fields.
            foreach (XmlElement node in xDoc.SelectNodes("//Config/*"))
            {
                Dictionary<string, string> v = new Dictionary<string, string>();
                foreach (XmlElement xe in node.SelectNodes("add"))
                {
                    v[xe.GetAttribute("key")] = xe.GetAttribute("value");
                }
                // Absent keys read as "", so ProductId must be present and numeric;
                // Convert.ToInt32("") throws FormatException and ends the whole load.
                Func<string, string> get = k => v.ContainsKey(k) ? v[k] : "";
                list.Add(new ProductDataInfo
                {
                    key = node.Name,
                    Id = node.GetAttribute("id"),
                    ProductName = get("ProductName"),
                    ProductId = Convert.ToInt32(get("ProductId")),
                    ExampleName = get("ExampleName"),
                    DBPort = get("DBPort"),
                    DBName = get("DBName"),
                    Account = get("Account"),
                    Password = EncryptAndDecrypt.DecodeBase64(get("Password")),
                    Product = get("Product"),
                    CustomerName = get("CustomerName"),
                    Status = get("Status"),
                    StatusName = get("StatusName"),
                    Remarks = get("Remarks"),
                    BindingTime = get("BindingTime")
                });
            }
            return list;
        }

        /// <summary>
        /// 发送服务的状态文字（服务名为 产品-数据库名）
        /// </summary>
        public static string GetServiceStatusName(ProductDataInfo p)
        {
            // Product ABC and database Shop01 give the service name ABC-Shop01, the same form
            // btnService_Click builds.
            string serverName = p.Product + "-" + p.DBName;
            if (!ServiceHelper.IsServiceExisted(serverName))
            {
                return "服务未安装";
            }
            // Any state other than Running or Stopped, such as a pending or paused state, falls to
            // the default text.
            switch (ServiceHelper.GetServiceStatus(serverName))
            {
                case ServiceControllerStatus.Running: return "服务运行中";
                case ServiceControllerStatus.Stopped: return "服务已停止";
                default: return "服务启动/停止中";
            }
        }

        /// <summary>
        /// 重新加载列表
        /// </summary>
        public void LoadData()
        {
            this.dgvData.Rows.Clear();
            foreach (ProductDataInfo p in GetProductDataList())
            {
                // The server column is ExampleName alone, or with the port appended: SRV and 1433
                // show as SRV,1433.
                int i = this.dgvData.Rows.Add(p.ProductName, p.CustomerName,
                    string.IsNullOrEmpty(p.DBPort) ? p.ExampleName : p.ExampleName + "," + p.DBPort,
                    p.DBName, p.BindingTime, GetServiceStatusName(p));
                this.dgvData.Rows[i].Tag = p;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 添加配置
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // null opens the dialog for a new entry; the grid is reloaded only when it closes with
            // OK.
            using (ProductSettingMsg frm = new ProductSettingMsg(null))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 双击行查看配置
        /// </summary>
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the column header gives row index -1, which has no entry.
            if (e.RowIndex < 0)
            {
                return;
            }
            using (ProductSettingMsg frm = new ProductSettingMsg((ProductDataInfo)this.dgvData.Rows[e.RowIndex].Tag))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// 发送设置：选中的数据库成为各窗体使用的数据库
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            ProductDataInfo p = SelectedProductData;
            if (p == null)
            {
                MessageBox.Show("请先选择产品数据库！");
                return;
            }
            // Must run before the dialog opens so that it works against the chosen database.
            BLL.DataOfSqlServer.UseProduct(p);
            using (SendSetting frm = new SendSetting())
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// 安装、卸载、启动、停止选中数据库的发送服务（服务名、参数与 WxMessageSend.exe 同 ProductSettingMsg）
        /// </summary>
        private void btnService_Click(object sender, EventArgs e)
        {
            ProductDataInfo p = SelectedProductData;
            if (p == null)
            {
                MessageBox.Show("请先选择产品数据库！");
                return;
            }
            string serverName = p.Product + "-" + p.DBName;
            try
            {
                // Install and uninstall both go through ConfigService; the boolean argument is
                // true only for the install button.
                if (sender == this.btnInstall || sender == this.btnUninstall)
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WxMessageSend.exe");
                    // The service gets its name and a semicolon-separated key=value string such as
                    // ProductName=A;ProductId=3;... as arguments.
                    string pathInfo = $"ProductName={p.ProductName};ProductId={p.ProductId};ExampleName={p.ExampleName};DBPort={p.DBPort}" +
                        $";DBName={p.DBName};Account={p.Account};Password={p.Password};Product={p.Product}";
                    ServiceHelper.ConfigService(serverName, p.DBName, file, new[] { serverName, pathInfo }, sender == this.btnInstall, p.Product);
                }
                else if (sender == this.btnStart)
                {
                    ServiceHelper.StartService(serverName);
                }
                else
                {
                    ServiceHelper.StopService(serverName);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and not rethrown, so the reload below still runs.
                MessageBox.Show(ex.Message);
            }
            // Reloading after success or failure refreshes the service status column.
            LoadData();
        }

        #endregion

        /// <summary>
        /// The grid is added before the toolbar so that the toolbar takes the top edge and the grid
        /// fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTool = new FlowLayoutPanel();
            this.btnAdd = new Button();
            this.btnSetting = new Button();
            this.btnInstall = new Button();
            this.btnUninstall = new Button();
            this.btnStart = new Button();
            this.btnStop = new Button();
            this.dgvData = new DataGridView();
            this.panelTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTool
            // 
            this.panelTool.Controls.Add(this.btnAdd);
            this.panelTool.Controls.Add(this.btnSetting);
            this.panelTool.Controls.Add(this.btnInstall);
            this.panelTool.Controls.Add(this.btnUninstall);
            this.panelTool.Controls.Add(this.btnStart);
            this.panelTool.Controls.Add(this.btnStop);
            this.panelTool.Dock = DockStyle.Top;
            this.panelTool.Name = "panelTool";
            this.panelTool.Padding = new Padding(6);
            this.panelTool.Size = new Size(860, 44);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.FromArgb(0, 168, 240);
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnAdd.ForeColor = Color.White;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 30);
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            ToolButton(this.btnSetting, "btnSetting", "发送设置", this.btnSetting_Click);
            ToolButton(this.btnInstall, "btnInstall", "安装服务", this.btnService_Click);
            ToolButton(this.btnUninstall, "btnUninstall", "卸载服务", this.btnService_Click);
            ToolButton(this.btnStart, "btnStart", "启动服务", this.btnService_Click);
            ToolButton(this.btnStop, "btnStop", "停止服务", this.btnService_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.Columns.Add("colProductName", "产品");
            this.dgvData.Columns.Add("colCustomerName", "客户名称");
            this.dgvData.Columns.Add("colExampleName", "服务器");
            this.dgvData.Columns.Add("colDBName", "数据库");
            this.dgvData.Columns.Add("colBindingTime", "绑定时间");
            this.dgvData.Columns.Add("colStatus", "服务状态");
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(860, 480);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.panelTool);
            this.Name = "FormMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "微信通自动发送";
            this.panelTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按钮栏上的按钮，样式同“添加”
        /// </summary>
        private void ToolButton(Button button, string name, string text, EventHandler click)
        {
            // Copies btnAdd's look, so btnAdd must be fully styled before any ToolButton call.
            button.BackColor = this.btnAdd.BackColor;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = this.btnAdd.Font;
            button.ForeColor = Color.White;
            button.Name = name;
            button.Size = this.btnAdd.Size;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += click;
        }
    }
}
