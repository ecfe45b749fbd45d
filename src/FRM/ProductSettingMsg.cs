/*
 * Dialog form that adds a database entry to the application's XML data config file. The entry
 * comes either from a typed server, port, database, account and password, or from the first
 * connection string in a chosen site folder's Web.config. The constructor fills the product list,
 * copies an existing entry into the fields and loads customer names from the registry. Choosing a
 * product sets the registry path and uninstall-key prefix that the customer lookup reads. Save
 * validates the input, matches the database name's prefix to the product, rejects names already
 * configured, reconfigures any same-named Windows service and, when adding, appends a new Data
 * node. The borderless form is dragged through four shared mouse handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.Comm;
using EVMETOR.AutoMess.Model;
using EVMETOR.AutoMess.UI;
using ListItem = System.Web.UI.WebControls.ListItem;

namespace EVMETOR.AutoMess.FRM
{
    /// <summary>
    /// State shared between handlers: settingdata decides add versus edit, the product switch
    /// writes RegPath and GuId and GetCustomerName reads GuId, and the four mouse handlers share
    /// the drag fields.
    /// </summary>
    public class ProductSettingMsg : Form
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        /// <summary>
        /// Entry being edited, or null when adding. When non-null it locks the product list, makes
        /// the duplicate check skip this entry's own id, and keeps both save paths from appending a
        /// new node.
        /// </summary>
        ProductDataInfo settingdata;
        /// <summary>
        /// Business object whose TestConnection is called by the Test button and by manual-mode
        /// Save.
        /// </summary>
        DataOfSqlServer bllDataOfSqlServer = new DataOfSqlServer();

        #region 窗体控件

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private TextBox textPassword;
        private TextBox textDbName;
        private TextBox textDBPort;
        private TextBox textExampleName;
        private Label lbPw;
        private Label lbDbName;
        private Label lbPro;
        private Label laDbex;
        private Label lbproduct;
        private Button btnSave;
        private Button btnTest;
        private Label lbAccount;
        private TextBox textAccount;
        private Panel panel2;
        private Label label2;
        private PictureBox pictureBox1;
        private Label label1;
        private ComboBox comCustomerName;
        private ComboBox cbProduct;
        private RadioButton radioserverdata;
        private ButtonEx btnChoiceurl;
        private Label label3;
        private RadioButton radioiis;
        private TextBox textinstallurl;
        private Label label4;
        private Label label5;
        #endregion

        #region 窗体样式
        /// <summary>
        /// True between MouseDown and MouseUp or MouseLeave; only then does MouseMove shift the
        /// form.
        /// </summary>
        private bool beginMove = false;//初始化移动窗体的触发事件
        /// <summary>
        /// Last screen cursor position seen, used to compute the delta of each move.
        /// </summary>
        private int currentXPosition;//声明鼠标指针的位置(两个位置)
        private int currentYPosition;
        #endregion
        #region 注册表路径

        /// <summary>
        /// Registry path of the selected product, set by the product switch in the change handler
        /// and in both save methods.
        /// </summary>
        string RegPath = "";
        /// <summary>
        /// Uninstall-key prefix of the selected product, which GetCustomerName appends to the
        /// Uninstall path. The ishopfs case sets only RegPath, so GuId keeps whatever an earlier
        /// selection left.
        /// </summary>
        string GuId = "";
        #endregion

        /// <summary>
        /// Order matters: the product list must be filled and, when editing, preselected before
        /// GetCustomerName reads cbProduct.SelectedIndex.
        /// </summary>
        public ProductSettingMsg(ProductDataInfo Prodata)
        {
            InitializeComponent();
            settingdata = Prodata;
            InitSelectList(Prodata);
            GetCustomerName();
            Init_FromControl(Prodata);
        }

        #region 窗体初始化

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitSelectList(ProductDataInfo Prodata)
        {
            // Builds ListItem pairs from the enum descriptions, with the numeric enum value as the
            // string Value that the dbname overload of CheckProductIsDb parses back.
            ArrayList list = new ArrayList();

            foreach (int r in Enum.GetValues(typeof(EProducts)))
            {
                //反射获得定义的描述信息
                ListItem li = new ListItem(EnumHelper.GetEnumDescription((EProducts)r), r.ToString());
                // Three enum members are left out of the list.
                if (r != (int)EProducts.eShopFS && r != (int)EProducts.eShop4 && r != (int)EProducts.eBeauty5)
                {
                    list.Add(li);
                }
            }
            this.cbProduct.Items.Clear();
            // The list is bound through DataSource, so each entry shows the ListItem's ToString,
            // which is its Text (the description).
            this.cbProduct.DataSource = list;
            if (Prodata != null)
            {
                // Editing: the stored ProductId is used as a list position, and the list is locked
                // so an existing entry's product cannot change.
                this.cbProduct.SelectedIndex = Prodata.ProductId;
                this.cbProduct.Enabled = false;
            }
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="Prodata"></param>
        public void Init_FromControl(ProductDataInfo Prodata)
        {
            // A null Prodata (adding) leaves the text boxes at their designer defaults.
            if (Prodata != null)
            {
                this.textExampleName.Text = Prodata.ExampleName; //服务器IP
                this.textDBPort.Text = Prodata.DBPort;
                this.textDbName.Text = Prodata.DBName;           //数据库名称
                this.textAccount.Text = Prodata.Account;         //数据库账号
                this.textPassword.Text = Prodata.Password;
            }
            // Every open starts in manual-entry mode with the install-folder controls disabled.
            // Both radios start unchecked, so this raises radio_CheckedChanged.
            this.radioserverdata.Checked = true;
            this.textinstallurl.Enabled =false ;
            this.btnChoiceurl.Enabled = false;


        }

        #endregion

        #region 事件

        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Manual mode checks the required fields in order and stops at the first empty one;
            // unlike Save, it does not require the server IP.
            if (this.radioserverdata.Checked)
            {
                if (string.IsNullOrEmpty(this.cbProduct.Text.Trim()))
                {
                    MessageBox.Show("请选择版本!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textDbName.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库名称!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textAccount.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库账号!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textPassword.Text.Trim()))
                {
                    MessageBox.Show("请输入数库密码!");
                    return;
                }

                // The server argument comes from ServerAndPort, so a filled port is appended after
                // a comma.
                if (bllDataOfSqlServer.TestConnection(this.ServerAndPort, this.textDbName.Text.Trim(),
                     this.textAccount.Text.Trim(), this.textPassword.Text.Trim()))
                {
                    MessageBox.Show("数据库连接成功");
                }
                else
                {
                    // On failure, focus moves to the server field before the message box appears.
                    this.textExampleName.Focus();
                    this.textExampleName.Select();
                    MessageBox.Show("数据库连接失败，请检查服务器名称是否输入正确！");
                }
                // Manual mode ends here; the rest handles install-folder mode.
                return;
            }
            // Install-folder mode needs a path whose folder directly contains Web.config, e.g.
            // C:\site gives C:\site\Web.config.
            if (string.IsNullOrEmpty(this.textinstallurl.Text))
            {
                MessageBox.Show("请选择产品安装路径!");
                return;
            }
            string filepath = this.textinstallurl.Text + "\\Web.config";
            if (!File.Exists(filepath))
            {
                MessageBox.Show("请选择正确的路径!");
                return;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // A null XmlResolver keeps Load from fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filepath);
            XmlNode node = xmlDoc.SelectSingleNode("//connectionStrings");
            // Only the first add element under the first connectionStrings node is read. A missing
            // node, or no add child, gives null and the message below.
            XmlElement xe = node == null ? null : (XmlElement)node.SelectNodes("add")[0];
            if (xe == null)
            {
                MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                return;
            }
            string connectStr = "";
            // Whether eShopEN.ini exists in the same folder decides how the connectionString
            // attribute is decoded.
            string filepath2 = this.textinstallurl.Text + "\\eShopEN.ini";
            if (File.Exists(filepath2))
            {
                var serializer = new JavaScriptSerializer();

                // Two DES decryptions with two keys, outer call last, then JSON deserialization of
                // the result into a string. A null result ends the test with a message.
                connectStr = serializer.Deserialize<string>(DES.DESDecrypt(DES.DESDecrypt(xe.GetAttribute("connectionString")
                 , "DES_KEY_PLACEHOLDER_1"), "DES_KEY_PLACEHOLDER_2"));
                if (connectStr == null)
                {
                    MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                    return;
                }
            }
            else
            {
                try
                {
                    // Without the ini file the attribute is Base64 of ASCII text. Malformed Base64
                    // raises FormatException, which is reported and ends the test.
                    connectStr = Encoding.ASCII.GetString(Convert.FromBase64String(xe.GetAttribute("connectionString")));
                }
                catch (FormatException)
                {
                    MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                    return;
                }
            }
            // Parses key=value parts separated by ';'. Parts without '=' are ignored, and keys are
            // lowercased but not trimmed, so ' Database=x' would not match.
            string[] connectParts = connectStr.Split(';');
            string database = string.Empty;
            string username = string.Empty;
            string password = string.Empty;
            string port = string.Empty;
            string datasource = string.Empty;
            foreach (string s in connectParts)
            {
                if (s.Split('=').Length > 1)
                {
                    switch (s.Split('=')[0].ToLower())
                    {
                        // Example: 'Data Source=srv,1433' gives datasource 'srv,1433', with the
                        // port kept inside it, and port '1433'.
                        case "data source":
                            datasource = s.Split('=')[1];
                            if (s.Split('=')[1].Split(',').Length > 1)
                            {
                                port= s.Split('=')[1].Split(',')[1];
                            }
                            break;
                        case "database":
                            database = s.Split('=')[1];
                            break;
                        case "password":
                            // Password keeps all text after the first '=', so 'Password=a=b'
                            // yields 'a=b'. The other keys take only the text between the first
                            // and second '='.
                            password = s.Substring(s.IndexOf('=') + 1);
                            break;
                        case "user id":
                            username = s.Split('=')[1];
                            break;
                    }
                }
            }

            // The parsed datasource still carries any ',port' suffix, the same form that manual
            // mode's ServerAndPort produces.
            if (bllDataOfSqlServer.TestConnection(datasource, database, username, password))
            {
                MessageBox.Show("数据库连接成功");
            }
            else
            {
                this.textExampleName.Focus();
                this.textExampleName.Select();
                MessageBox.Show("数据库连接失败，请检查产品安装路径是否选择正确！");
            }
        }

        /// <summary>
        /// 服务器IP，有端口时写作“服务器,端口”
        /// </summary>
        private string ServerAndPort
        {
            // Example: server 'srv' with port '1433' gives 'srv,1433'; an empty or blank port
            // gives 'srv' alone. Both parts are trimmed.
            get { return this.textExampleName.Text.Trim() + (string.IsNullOrEmpty(this.textDBPort.Text.Trim()) ? "" : "," + this.textDBPort.Text.Trim()); }
        }

        /// <summary>
        /// Fills the customer combo with the CustomerName values found under the selected product's
        /// uninstall registry keys.
        /// </summary>
        private void GetCustomerName()
        {
            //查询客户名称
            string productName = Enum.GetName(typeof(EProducts), this.cbProduct.SelectedIndex);
            // The product key is the enum member name at the combo's SelectedIndex, lowercased;
            // the branches below compare against it.
            string key = productName.ToLower();            //产品


            // Clearing first keeps names from a previous product out of the list.
            this.comCustomerName.Items.Clear();

            string regPath = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\eShop\5.0\";
            // Each list holds the subkey names under one product's registry root. All six roots
            // are read on every call, and the branch below picks which list to use.
            List<string> list = SIRegEditor.GetRegistrySubList(regPath);

            string regPath2 = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\eWeight\5.0\";
            List<string> list2 = SIRegEditor.GetRegistrySubList(regPath2);

            string regPath3 = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\eBeauty\5.5\";
            List<string> list3 = SIRegEditor.GetRegistrySubList(regPath3);

            string regPath4 = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\EYBaby6\6.0\";
            List<string> list4 = SIRegEditor.GetRegistrySubList(regPath4);

            string regPath5 = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\eShopFS\5.0\";
            List<string> list5 = SIRegEditor.GetRegistrySubList(regPath5);

            string regPath6 = $@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\EVMETOR\ESXN\6.0\";
            List<string> list6 = SIRegEditor.GetRegistrySubList(regPath6);

            // Base path of the uninstall key: GuId, set by the product switch, is appended
            // directly with no separator.
            string regPath7 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + this.GuId;

            // IntPtr.Size is 8 in a 64-bit process; the Wow6432Node branch of the Uninstall key is
            // then read instead.
            if (IntPtr.Size == 8)
            {
                regPath7 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" + this.GuId;
            }

            if (key == "eshop5")
            {
                //eShop

                for (int i = 0; i < list.Count; i++)
                {
                    // The doubled braces in this interpolated verbatim string produce literal
                    // braces, so subkey name N appends '.{N}' to the base path. Only keys with a
                    // CustomerName value add an entry, read with ' ' as the default.
                    string regPath8 = regPath7 + $@".{{{list[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else if (key == "eshopxn6")
            {
                //eshopxn

                for (int i = 0; i < list6.Count; i++)
                {
                    string regPath8 = regPath7 + $@".{{{list6[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else if (key == "eweight5")
            {
                //eweight

                for (int i = 0; i < list2.Count; i++)
                {
                    string regPath8 = regPath7 + $@".{{{list2[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else if (key == Constant.ehop_EBEAUTY5_5_DB_Name)
            {
                //ebeauty

                for (int i = 0; i < list3.Count; i++)
                {
                    string regPath8 = regPath7 + $@".{{{list3[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else if (key == "eybaby6")
            {
                //eybaby

                for (int i = 0; i < list4.Count; i++)
                {
                    string regPath8 = regPath7 + $@".{{{list4[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else if (key == "eshopfs5")
            {
                //eshopfs

                for (int i = 0; i < list5.Count; i++)
                {
                    string regPath8 = regPath7 + $@".{{{list5[i]}}}";
                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }
            else
            {
                // Products without a branch probe ten keys by appending the digit i and '}' to the
                // base path. A GuId ending in '.{1525' gives '...{15250}' through '...{15259}'.
                for (int i = 0; i < 10; i++)
                {
                    string regPath8 = regPath7 + i + "}";

                    if (SIRegEditor.IsRegKeyExists(regPath8, "CustomerName"))
                    {
                        this.comCustomerName.Items.Add(SIRegEditor.GetRegistryKey(regPath8, "CustomerName", " "));
                    }
                }
            }


            // The combo is shown even when no names were found, leaving it empty.
            this.comCustomerName.Visible = true;
        }

        /// <summary>
        /// 判断已配置数据库是否存在
        /// </summary>
        /// <returns></returns>
        private bool Checked_Product(string dbName="")
        {
            // Starts true. Any other entry with the same DBName, compared case-insensitively, sets
            // it to false; a missing config file means no duplicates.
            bool b = true;
            string configfile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;
            if (File.Exists(configfile))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(configfile);
                // The child elements of every Config element are treated as entries, each with an
                // id attribute and add children holding key/value pairs.
                XmlNodeList configs = xDoc.SelectNodes("//Config");

                foreach (XmlElement config in configs)
                {
                    XmlNodeList entries = config.ChildNodes;
                    foreach (XmlElement entry in entries)
                    {
                        // 修改时不与自身比较
                        if (this.settingdata != null && entry.GetAttribute("id") == this.settingdata.Id)
                        {
                            continue;
                        }
                        XmlNodeList xn = entry.SelectNodes("add");
                        foreach (XmlElement xe in xn)
                        {
                            // Each add element must carry both key and value attributes; both are
                            // read before the key is checked.
                            string key = xe.Attributes["key"].Value;
                            string value = xe.Attributes["value"].Value;

                            if (key == "DBName")
                            {
                                // Manual mode compares against the typed database name;
                                // install-folder mode compares against the name parsed from
                                // Web.config and passed in as dbName.
                                if (this.radioserverdata.Checked)
                                {
                                    if (value.ToLower() == this.textDbName.Text.Trim().ToLower())
                                    {
                                        b = false;
                                    }
                                }
                                else
                                {
                                    if (value.ToLower() == dbName.Trim().ToLower())
                                    {
                                        b = false;
                                    }
                                }
                                
                            }

                        }
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// 根据数据库名称判断选择的数据库是否和产品匹配
        /// </summary>
        /// <returns></returns>
        private bool CheckProductIsDb()
        {
            // Starts false, so a product key missing from the switch is never accepted.
            bool a = false;
            // The product comes from SelectedIndex here, while the overload below uses the
            // selected ListItem's Value.
            string productName = Enum.GetName(typeof(EProducts), this.cbProduct.SelectedIndex);
            string key = productName.ToLower();            //产品
            // Each case tests the trimmed name's first two characters, lowercased; e.g. 'WT01'
            // passes the case that checks 'wt'.
            switch (key)
            {
                // Two cases also accept one exact full name besides the prefix test.
                case "eshop5":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("ew") ||
                        textDbName.Text.Trim().ToLower().Equals("eshop5");
                    break;
                case "ebeauty5_5":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("eb") ||
                        textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("bf") ||
                        textDbName.Text.Trim().ToLower().Equals("eshopfs5");
                    break;
                case "eweight5":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("wt");
                    break;
                case "eshopfs5":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("ef");
                    break;
                case "eybaby6":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("ey");
                    break;
                case "eshopxn6":
                    a = textDbName.Text.Trim().Substring(0, 2).ToLower().Equals("es");
                    break;
            }
            return a;
        }

        /// <summary>
        /// 根据产品选择的下拉框的值判断是否和数据库是否匹配
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        private bool CheckProductIsDb(string dbname)
        {
            bool a = false;
            // The ListItem Value holds the numeric enum value as text; it is parsed back to int to
            // get the member name.
            string productName = Enum.GetName(typeof(EProducts),Convert.ToInt32(((ListItem)this.cbProduct.SelectedItem).Value));
            string key = productName.ToLower();            //产品
            // Same prefix rules as the overload above, applied to the name parsed from Web.config.
            // A name shorter than two characters makes Substring throw, which Save_IisSetting's
            // catch shows as a message.
            switch (key)
            {
                case "eshop5":
                    a = dbname.Substring(0, 2).ToLower().Equals("ew") ||
                        dbname.ToLower().Equals("eshop5");
                    break;
                case "ebeauty5_5":
                    a = dbname.Substring(0, 2).ToLower().Equals("eb") ||
                        dbname.Trim().Substring(0, 2).ToLower().Equals("bf") ||
                        dbname.Trim().ToLower().Equals("eshopfs5");
                    break;
                case "eweight5":
                    a = dbname.Substring(0, 2).ToLower().Equals("wt");
                    break;
                case "eshopfs5":
                    a = dbname.Substring(0, 2).ToLower().Equals("ef");
                    break;
                case "eybaby6":
                    a = dbname.Substring(0, 2).ToLower().Equals("ey");
                    break;
                case "eshopxn6":
                    a = dbname.Substring(0, 2).ToLower().Equals("es");
                    break;
            }
            return a;
        }
        /// <summary>
        /// 手动输入参数保存
        /// </summary>
        private bool Save_ServerData()
        {
            // Starts true and becomes false only in the catch. A refused service reconfiguration
            // returns false directly, with no message from this method.
            bool b = true;
            try
            {
                string configfile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;
                // A missing data config file is created first, so the node append below has a file
                // to write into.
                if (!File.Exists(configfile))
                {
                    SIXmlEditor siXmlEditor = new SIXmlEditor(configfile);
                    siXmlEditor.SaveConfig();
                }
                //产品
                string productName = Enum.GetName(typeof(EProducts), this.cbProduct.SelectedIndex);
                //服务名称
                string serverName = productName + "-" + this.textDbName.Text.Trim();
                //是否存储已存在服务
                if (ServiceHelper.IsServiceExisted(serverName))
                {
                    // An existing Windows service named '<enum member>-<database>', e.g.
                    // 'Prod-ew01', is reconfigured to run WxMessageSend.exe from the application
                    // folder.
                    string currdir = AppDomain.CurrentDomain.BaseDirectory;
                    string file = currdir + "WxMessageSend.exe";
                    // The second service argument packs the form values as ';'-separated key=value
                    // pairs, with the password as typed rather than in the Base64 form written to
                    // the config file.
                    string pathInfo = $"ProductName={this.cbProduct.Text.Trim()};ProductId={this.cbProduct.SelectedIndex.ToString()}" +
                        $";ExampleName={this.textExampleName.Text.Trim()};DBPort={this.textDBPort.Text.Trim()}" +
                        $";DBName={this.textDbName.Text.Trim()};Account={this.textAccount.Text.Trim()}" +
                        $";Password={this.textPassword.Text.Trim()};Product={productName}";
                    string[] args = { serverName, pathInfo };
                    var check = ServiceHelper.ConfigService(serverName, this.textDbName.Text.Trim(), file, args, false, productName);
                    if (!check)
                    {
                        return false;
                    }
                }


                string key = productName.ToLower();
                this.Text = "微信通";
                // The key 'eshopfs' is remapped to 'ishopfs' so it reaches the first case, which
                // sets only RegPath.
                if (key.Equals("eshopfs"))
                {
                    key = "ishopfs";
                }
                switch (key)
                {
                    case "ishopfs":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\iShopFS\4.0";
                        break;
                    case "eshop4":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\4.0";
                        this.GuId = "{645A21E7-B18F-427C-B42D-A362FE044166}.{1525";
                        break;

                    case "ebeauty5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.0";
                        this.GuId = "{6B80B198-54CE-45CB-B597-72F6B8C0FA00}.{1130";
                        break;

                    case "eshop5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\5.0";
                        this.GuId = "{E72B1992-9382-423D-BBE3-11CF601E5920}";
                        break;
                    case "eweight5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eWeight\5.0";
                        this.GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                        break;

                    case "eshopfs5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eShopFS5\5.0";
                        this.GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                        break;
                    case "eybaby6":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\EYBaby6\6.0";
                        this.GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                        break;

                    case "ebeauty5_5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.5";
                        this.GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                        break;
                    case "eshopxn6":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\ESXN\6.0";
                        this.GuId = "{A64197F8-4CCC-421D-8EBC-C0DCCE2FAC57}";
                        break;
                }

                // A new Data node is written only when adding. When editing, this method validates
                // and reconfigures the service but writes nothing to the config file.
                if (this.settingdata == null)
                {

                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    attr.Add("ProductName", this.cbProduct.Text.Trim());
                    attr.Add("ProductId", this.cbProduct.SelectedIndex.ToString());
                    attr.Add("ExampleName", this.textExampleName.Text.Trim());
                    attr.Add("DBPort", this.textDBPort.Text.Trim());
                    attr.Add("DBName", this.textDbName.Text.Trim());
                    attr.Add("Status", "Not");
                    attr.Add("StatusName", "服务未安装");
                    attr.Add("Remarks", "");
                    // Only the password is encoded, as Base64 through EncodeBase64; the other
                    // values are stored as trimmed text.
                    attr.Add("Password", EncryptAndDecrypt.EncodeBase64(this.textPassword.Text.Trim()));
                    attr.Add("Account", this.textAccount.Text.Trim());
                    attr.Add("Product", productName);
                    attr.Add("CustomerName", this.comCustomerName.Text.Trim());
                    // BindingTime is local time as yyyy-MM-dd HH:mm. The node gets a fresh Guid as
                    // its id attribute, which Checked_Product later compares with settingdata.Id.
                    attr.Add("BindingTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    Guid guid = Guid.NewGuid();
                    SIXmlEditor.CreateXmlNodeAttr(configfile, "Data", "id", guid.ToString(), attr);
                }
            }
            catch (Exception ex)
            {
                // Any exception from file, service or XML work becomes a message box and a false
                // result, which keeps the form open.
                b = false;
                MessageBox.Show(ex.Message);
            }
            return b;
        }
        /// <summary>
        /// Validates according to the selected mode, calls the matching save method, and closes
        /// with DialogResult.OK only when that method returns true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.radioserverdata.Checked)
            {
                // Manual-mode order: required fields, a live connection test, the product prefix
                // of the database name, then the duplicate check against the config file. The
                // first failure shows a message and returns.
                if (string.IsNullOrEmpty(this.textExampleName.Text.Trim()))
                {
                    MessageBox.Show("请填写服务器IP!");
                    return;
                }
                if (string.IsNullOrEmpty(this.cbProduct.Text.Trim()))
                {
                    MessageBox.Show("请选择版本!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textDbName.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库名称!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textAccount.Text.Trim()))
                {
                    MessageBox.Show("请输入数据库账号!");
                    return;
                }
                if (string.IsNullOrEmpty(this.textPassword.Text.Trim()))
                {
                    MessageBox.Show("请输入数库密码!");
                    return;
                }

                if (!bllDataOfSqlServer.TestConnection(this.ServerAndPort, this.textDbName.Text.Trim(),
                     this.textAccount.Text.Trim(), this.textPassword.Text.Trim()))
                {
                    MessageBox.Show("数据库连接失败，请检查数据库是否填写正确");
                    return;
                }

                if (!this.CheckProductIsDb())
                {
                    MessageBox.Show("填写的数据库不属于所选产品，请重新选择");
                    return;
                }
                if (!this.Checked_Product())
                {
                    MessageBox.Show("该产品数据库已存在");
                    return;
                }
            }
            else
            {
                // Install-folder mode only requires a path here. Save_IisSetting does the file,
                // duplicate and prefix checks itself and does not test the connection.
                if (string.IsNullOrEmpty(this.textinstallurl.Text))
                {
                    MessageBox.Show("请选择产品安装路径");
                    return;
                }
            }
            
            bool check = false;
            if (this.radioserverdata.Checked)
            {
                 check = Save_ServerData();
            }
            else
            {
                 check = Save_IisSetting();
            }
            if (check)
            {
                // The caller reads DialogResult.OK to learn that the save succeeded.
                this.Close();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 从根据IIS的Web.config文件取得配置信息
        /// </summary>
        private bool Save_IisSetting()
        {
            // Returns false with a message for a missing Web.config, an undecodable string, or a
            // duplicate or mismatched database. Other exceptions are caught below.
            bool b = true;
            try
            {
                //系统配置文件路径
                string configfile = Application.StartupPath + "\\" + GlobalVar.DataConfigFile;

                string filepath = this.textinstallurl.Text + "\\Web.config";
                if (!File.Exists(filepath))
                {
                    MessageBox.Show("请选择正确的路径!");
                    return false;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(filepath);
                XmlNode node = xmlDoc.SelectSingleNode("//connectionStrings");
                // A missing connectionStrings node makes SelectNodes throw NullReferenceException,
                // which the catch below turns into a message and false.
                XmlElement xe = (XmlElement)node.SelectNodes("add")[0];
                // 有 eShopEN.ini 时连接串为两次 DES 加密，与测试连接的读法相同
                string connectStr = File.Exists(this.textinstallurl.Text + "\\eShopEN.ini")
                    ? new JavaScriptSerializer().Deserialize<string>(DES.DESDecrypt(DES.DESDecrypt(xe.GetAttribute("connectionString")
                        , "DES_KEY_PLACEHOLDER_1"), "DES_KEY_PLACEHOLDER_2"))
                    : Encoding.ASCII.GetString(Convert.FromBase64String(xe.GetAttribute("connectionString")));
                // Null can come only from the DES path; bad Base64 throws FormatException instead,
                // which the catch handles.
                if (connectStr == null)
                {
                    MessageBox.Show("请选择正确的路径，并确认所选路径对应系统能正常运行！");
                    return false;
                }
                // Parsing follows btnTest_Click: the port is split off the data source, but
                // datasource keeps the ',port' suffix.
                string port = "";
                string[] connectParts = connectStr.Split(';');
                string datasource = string.Empty;
                string database = string.Empty;
                string password = string.Empty;
                string username = string.Empty;
                foreach (string s in connectParts)
                {
                    if (s.Split('=').Length > 1)
                    {
                        switch (s.Split('=')[0].ToLower())
                        {
                            case "data source":
                                datasource = s.Split('=')[1];
                                if (s.Split('=')[1].Split(',').Length > 1)
                                {
                                    port = s.Split('=')[1].Split(',')[1];
                                }
                                break;
                            case "database":
                                database = s.Split('=')[1];
                                break;
                            case "password":
                                password = s.Substring(s.IndexOf('=') + 1);
                                break;
                            case "user id":
                                username = s.Split('=')[1];
                                break;
                        }
                    }
                }

                //判断IIS配置文件的数据库是否存在
                if (!this.Checked_Product(database))
                {
                    MessageBox.Show("该产品数据库已存在");
                    return false;
                }
                // The duplicate check runs before the product match, so a name that is both reused
                // and from another product reports the duplicate.
                if (!CheckProductIsDb(database))
                {
                    MessageBox.Show("所选择的安装路径不属于所选择的产品，请重新选择");
                    return false;
                } 
                // The config file is created only after all checks pass.
                if (!File.Exists(configfile))
                {
                    SIXmlEditor siXmlEditor = new SIXmlEditor(configfile);
                    siXmlEditor.SaveConfig();
                }
                //产品
                string productName = Enum.GetName(typeof(EProducts), this.cbProduct.SelectedIndex);
                //服务名称
                string serverName = productName + "-" + database;
                //是否存储已存在服务
                if (ServiceHelper.IsServiceExisted(serverName))
                {
                    string currdir = AppDomain.CurrentDomain.BaseDirectory;
                    string file = currdir + "WxMessageSend.exe";
                    // Built from the parsed values; DBPort is left empty here, while the config
                    // node below stores the parsed port.
                    string pathInfo = $"ProductName={this.cbProduct.Text.Trim()};ProductId={this.cbProduct.SelectedIndex.ToString()}" +
                        $";ExampleName={datasource};DBPort=;DBName={database}" +
                        $";Account={username};Password={password};Product={productName}";
                    string[] args = { serverName, pathInfo };
                    var check = ServiceHelper.ConfigService(serverName, database, file, args, false, productName);
                    if (!check)
                    {
                        return false;
                    }
                }


                string key = productName.ToLower();
                this.Text = "微信通";
                if (key.Equals("eshopfs"))
                {
                    key = "ishopfs";
                }
                switch (key)
                {
                    case "ishopfs":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\iShopFS\4.0";
                        break;
                    case "eshop4":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\4.0";
                        this.GuId = "{645A21E7-B18F-427C-B42D-A362FE044166}.{1525";
                        break;

                    case "ebeauty5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.0";
                        this.GuId = "{6B80B198-54CE-45CB-B597-72F6B8C0FA00}.{1130";
                        break;

                    case "eshop5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\5.0";
                        this.GuId = "{E72B1992-9382-423D-BBE3-11CF601E5920}";
                        break;
                    case "eweight5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eWeight\5.0";
                        this.GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                        break;

                    case "eshopfs5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eShopFS5\5.0";
                        this.GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                        break;
                    case "eybaby6":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\EYBaby6\6.0";
                        this.GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                        break;

                    case "ebeauty5_5":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.5";
                        this.GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                        break;
                    case "eshopxn6":
                        this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\ESXN\6.0";
                        this.GuId = "{A64197F8-4CCC-421D-8EBC-C0DCCE2FAC57}";
                        break;

                }

                // As in Save_ServerData, only a new entry is appended. ExampleName stores
                // datasource including any ',port', and DBPort holds the port again.
                if (this.settingdata == null)
                {

                    //下面是保存数据
                    Dictionary<string, string> attr = new Dictionary<string, string>();
                    attr.Add("ProductName", this.cbProduct.Text.Trim());
                    attr.Add("ProductId", this.cbProduct.SelectedIndex.ToString());
                    attr.Add("ExampleName", datasource);
                    attr.Add("DBPort", port);
                    attr.Add("DBName", database);
                    attr.Add("Status", "Not");
                    attr.Add("StatusName", "服务未安装");
                    attr.Add("Remarks", "");
                    // The password parsed from Web.config is Base64-encoded before it is stored.
                    attr.Add("Password", EncryptAndDecrypt.EncodeBase64(password));
                    attr.Add("Account", username);
                    attr.Add("Product", productName);
                    attr.Add("CustomerName", this.comCustomerName.Text.Trim());
                    attr.Add("BindingTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
                    Guid guid = Guid.NewGuid();
                    SIXmlEditor.CreateXmlNodeAttr(configfile, "Data", "id", guid.ToString(), attr);
                }
            }
            catch (Exception ex)
            {
                b = false;
                MessageBox.Show(ex.Message);
            }
            return b;
        }
        /// <summary>
        /// 当产品选择变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            //查询客户名称
            string productName = Enum.GetName(typeof(EProducts), this.cbProduct.SelectedIndex);
            // Maps the selected product to RegPath and GuId, then reloads customer names. GuId
            // must be set first because GetCustomerName appends it to the uninstall path.
            string key = productName.ToLower();            //产品
            // 'eshopfs' is remapped to 'ishopfs'; that case sets only RegPath, leaving GuId from
            // the previous product.
            if (key.Equals("eshopfs"))
            {
                key = "ishopfs";
            }
            switch (key)
            {
                case "ishopfs":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\iShopFS\4.0";
                    break;
                case "eshop4":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\4.0";
                    this.GuId = "{645A21E7-B18F-427C-B42D-A362FE044166}.{1525";
                    break;

                // This GuId and the one above end in an open '.{1130' or '.{1525' fragment, which
                // GetCustomerName's fallback loop completes with a digit and '}'.
                case "ebeauty5":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.0";
                    this.GuId = "{6B80B198-54CE-45CB-B597-72F6B8C0FA00}.{1130";
                    break;

                case "eshop5":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eShop\5.0";
                    this.GuId = "{E72B1992-9382-423D-BBE3-11CF601E5920}";
                    break;
                case "eweight5":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eWeight\5.0";
                    this.GuId = "{3E61FE1F-4DD5-426A-A50F-E81AE25D825A}";
                    break;

                case "eshopfs5":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\eShopFS5\5.0";
                    this.GuId = "{19AB8FB4-B406-4296-A480-FEDE0FDBBE8A}";
                    break;
                case "eybaby6":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\EVMETOR\EYBaby6\6.0";
                    this.GuId = "{6AC87E0E-C4CF-487B-B75C-B94D0B5F5168}";
                    break;

                case "ebeauty5_5":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\eBeauty\5.5";
                    this.GuId = "{721353BC-0D50-41BB-BE99-5CBA73E7DD04}";
                    break;
                case "eshopxn6":
                    this.RegPath = @"HKEY_LOCAL_MACHINE\Software\EVMETOR\ESXN\6.0";
                    this.GuId = "{A64197F8-4CCC-421D-8EBC-C0DCCE2FAC57}";
                    break;

            }
            this.GetCustomerName();
        }
        #endregion

        #region 窗体操作事件

        //关闭窗口
        private void labClose_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller gets Cancel.
            Close();
        }

        private void ProductSettingMsg_MouseDown(object sender, MouseEventArgs e)
        {
            // MousePosition is in screen coordinates, so the deltas stay correct while the form
            // moves under the cursor.
            this.beginMove = true;
            this.currentXPosition = MousePosition.X;//鼠标的x坐标为当前窗体左上角x坐标
            this.currentYPosition = MousePosition.Y;//鼠标的y坐标为当前窗体左上角y坐标
            this.Refresh();
        }

        private void ProductSettingMsg_MouseLeave(object sender, EventArgs e)
        {
            // A MouseLeave from the form or either panel ends the drag and clears the stored
            // position.
            this.currentXPosition = 0;
            this.currentYPosition = 0;
            this.beginMove = false;
        }

        private void ProductSettingMsg_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.beginMove)
            {
                // Example: a cursor at 300 on MouseDown and at 330 now moves Left by 30. The
                // stored position is then updated, so the next event adds only the new delta.
                this.Left += MousePosition.X - currentXPosition;//根据鼠标指针计算窗体新的左上角坐标
                this.Top += MousePosition.Y - currentYPosition;
                this.currentXPosition = MousePosition.X;
                this.currentYPosition = MousePosition.Y;
            }
        }

        private void ProductSettingMsg_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag; the stored position stays until the next MouseDown overwrites it.
            this.beginMove = false;
        }

        #endregion

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The close icon closes the dialog without a saved result, like labClose_Click.
            Close();
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler. The branch depends on which button raised the
            // event, identified by its Name, not on its Checked value.
            RadioButton radioButton = (RadioButton)sender;
            if (radioButton.Name == "radioserverdata")
            {
                // Manual mode enables the five connection fields and disables the folder picker
                // and its text box.
                this.textExampleName.Enabled = true;
                this.textDBPort.Enabled = true;
                this.textDbName.Enabled = true;
                this.textAccount.Enabled = true;
                this.textPassword.Enabled = true;
                this.textinstallurl.Enabled = false;
                this.btnChoiceurl.Enabled = false;
            }
            else
            {
                this.textExampleName.Enabled = false;
                this.textDBPort.Enabled = false;
                this.textDbName.Enabled = false;
                this.textAccount.Enabled = false;
                this.textPassword.Enabled = false;
                this.textinstallurl.Enabled =true ;
                this.btnChoiceurl.Enabled = true;
            }
        }

        private void btnChoiceurl_Click(object sender, EventArgs e)
        {
            // An empty result leaves any earlier path in the text box.
            string data = SelectPath();
            if (!string.IsNullOrEmpty(data))
            {
                this.textinstallurl.Text = data;
            }
        }
        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <returns></returns>
        private string SelectPath()
        {
            // The dialog result is not checked, and SelectedPath is returned as is: empty when no
            // folder was chosen.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.ShowDialog();
                return folderBrowserDialog.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout: panel2 is a docked title bar with the close icon, and panel1
        /// holds the fields. The form and both panels share the four drag handlers, and both radios
        /// share radio_CheckedChanged. cbProduct's SelectedIndexChanged is attached here, before
        /// the constructor fills and preselects the list, so index changes during that setup also
        /// run it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSettingMsg));
            this.panel1 = new Panel();
            this.label5 = new Label();
            this.label4 = new Label();
            this.textinstallurl = new TextBox();
            this.btnChoiceurl = new ButtonEx(this.components);
            this.label3 = new Label();
            this.radioiis = new RadioButton();
            this.radioserverdata = new RadioButton();
            this.comCustomerName = new ComboBox();
            this.label1 = new Label();
            this.textAccount = new TextBox();
            this.lbAccount = new Label();
            this.btnSave = new Button();
            this.btnTest = new Button();
            this.cbProduct = new ComboBox();
            this.textPassword = new TextBox();
            this.textDbName = new TextBox();
            this.textDBPort = new TextBox();
            this.textExampleName = new TextBox();
            this.lbPw = new Label();
            this.lbDbName = new Label();
            this.lbPro = new Label();
            this.laDbex = new Label();
            this.lbproduct = new Label();
            this.panel2 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(240, 240, 240);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textinstallurl);
            this.panel1.Controls.Add(this.btnChoiceurl);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.radioiis);
            this.panel1.Controls.Add(this.radioserverdata);
            this.panel1.Controls.Add(this.comCustomerName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textAccount);
            this.panel1.Controls.Add(this.lbAccount);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnTest);
            this.panel1.Controls.Add(this.cbProduct);
            this.panel1.Controls.Add(this.textPassword);
            this.panel1.Controls.Add(this.textDbName);
            this.panel1.Controls.Add(this.textDBPort);
            this.panel1.Controls.Add(this.textExampleName);
            this.panel1.Controls.Add(this.lbPw);
            this.panel1.Controls.Add(this.lbDbName);
            this.panel1.Controls.Add(this.lbPro);
            this.panel1.Controls.Add(this.laDbex);
            this.panel1.Controls.Add(this.lbproduct);
            this.panel1.Location = new Point(1, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(540, 427);
            this.panel1.TabIndex = 9;
            this.panel1.MouseDown += new MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.panel1.MouseLeave += new EventHandler(this.ProductSettingMsg_MouseLeave);
            this.panel1.MouseMove += new MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.ProductSettingMsg_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(36, 372);
            this.label5.Name = "label5";
            this.label5.Size = new Size(257, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "2、新增配置对应的系统版本不得低于v20200107";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Red;
            this.label4.Location = new Point(11, 353);
            this.label4.Name = "label4";
            this.label4.Size = new Size(395, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "注：1、仅需选择到系统安装的根目录即可，如D:\\Inetpub\\EvmeTor\\EWESHOP5";
            // 
            // textinstallurl
            // 
            this.textinstallurl.Location = new Point(129, 313);
            this.textinstallurl.Name = "textinstallurl";
            this.textinstallurl.Size = new Size(292, 21);
            this.textinstallurl.TabIndex = 23;
            // 
            // btnChoiceurl
            // 
            this.btnChoiceurl.BackColor = Color.FromArgb(0, 168, 240);
            this.btnChoiceurl.BaseFont = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnChoiceurl.FlatStyle = FlatStyle.Flat;
            this.btnChoiceurl.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btnChoiceurl.ForeColor = Color.White;
            this.btnChoiceurl.Location = new Point(424, 312);
            this.btnChoiceurl.Name = "btnChoiceurl";
            this.btnChoiceurl.Size = new Size(75, 25);
            this.btnChoiceurl.TabIndex = 22;
            this.btnChoiceurl.Text = "选择路径";
            this.btnChoiceurl.UseVisualStyleBackColor = false;
            this.btnChoiceurl.Click += new EventHandler(this.btnChoiceurl_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(96, 96, 96);
            this.label3.Location = new Point(6, 323);
            this.label3.Name = "label3";
            this.label3.Size = new Size(107, 17);
            this.label3.TabIndex = 20;
            this.label3.Text = "系统安装目录URL:";
            // 
            // radioiis
            // 
            this.radioiis.AutoSize = true;
            this.radioiis.ForeColor = Color.Magenta;
            this.radioiis.Location = new Point(48, 290);
            this.radioiis.Name = "radioiis";
            this.radioiis.Size = new Size(227, 16);
            this.radioiis.TabIndex = 19;
            this.radioiis.TabStop = true;
            this.radioiis.Text = "配置方式二（根据系统安装目录配置）";
            this.radioiis.UseVisualStyleBackColor = true;
            this.radioiis.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // radioserverdata
            // 
            this.radioserverdata.AutoSize = true;
            this.radioserverdata.ForeColor = Color.Magenta;
            this.radioserverdata.Location = new Point(48, 77);
            this.radioserverdata.Name = "radioserverdata";
            this.radioserverdata.Size = new Size(203, 16);
            this.radioserverdata.TabIndex = 18;
            this.radioserverdata.TabStop = true;
            this.radioserverdata.Text = "配置方式一（根据数据库IP配置）";
            this.radioserverdata.UseVisualStyleBackColor = true;
            this.radioserverdata.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            // 
            // comCustomerName
            // 
            this.comCustomerName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comCustomerName.FormattingEnabled = true;
            this.comCustomerName.Location = new Point(129, 41);
            this.comCustomerName.Name = "comCustomerName";
            this.comCustomerName.Size = new Size(367, 20);
            this.comCustomerName.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(96, 96, 96);
            this.label1.Location = new Point(45, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "客户名称：";
            // 
            // textAccount
            // 
            this.textAccount.Location = new Point(129, 212);
            this.textAccount.Name = "textAccount";
            this.textAccount.Size = new Size(367, 21);
            this.textAccount.TabIndex = 9;
            // 
            // lbAccount
            // 
            this.lbAccount.AutoSize = true;
            this.lbAccount.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbAccount.ForeColor = Color.FromArgb(96, 96, 96);
            this.lbAccount.Location = new Point(33, 214);
            this.lbAccount.Name = "lbAccount";
            this.lbAccount.Size = new Size(80, 17);
            this.lbAccount.TabIndex = 13;
            this.lbAccount.Text = "数据库账号：";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(0, 168, 240);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(428, 389);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(90, 30);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = Color.FromArgb(192, 192, 216);
            this.btnTest.FlatAppearance.BorderSize = 0;
            this.btnTest.FlatStyle = FlatStyle.Flat;
            this.btnTest.Font = new Font("微软雅黑", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnTest.ForeColor = Color.FromArgb(96, 96, 96);
            this.btnTest.Location = new Point(296, 389);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(90, 30);
            this.btnTest.TabIndex = 13;
            this.btnTest.Text = "测试";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // cbProduct
            // 
            this.cbProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Location = new Point(129, 13);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new Size(367, 20);
            this.cbProduct.TabIndex = 15;
            this.cbProduct.SelectedIndexChanged += new EventHandler(this.cbProduct_SelectedIndexChanged);
            // 
            // textPassword
            // 
            this.textPassword.Location = new Point(129, 255);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new Size(367, 21);
            this.textPassword.TabIndex = 10;
            // 
            // textDbName
            // 
            this.textDbName.Location = new Point(129, 172);
            this.textDbName.Name = "textDbName";
            this.textDbName.Size = new Size(367, 21);
            this.textDbName.TabIndex = 8;
            // 
            // textDBPort
            // 
            this.textDBPort.Location = new Point(129, 139);
            this.textDBPort.Name = "textDBPort";
            this.textDBPort.Size = new Size(367, 21);
            this.textDBPort.TabIndex = 7;
            // 
            // textExampleName
            // 
            this.textExampleName.Location = new Point(129, 105);
            this.textExampleName.Name = "textExampleName";
            this.textExampleName.Size = new Size(367, 21);
            this.textExampleName.TabIndex = 6;
            // 
            // lbPw
            // 
            this.lbPw.AutoSize = true;
            this.lbPw.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbPw.ForeColor = Color.FromArgb(96, 96, 96);
            this.lbPw.Location = new Point(33, 257);
            this.lbPw.Name = "lbPw";
            this.lbPw.Size = new Size(80, 17);
            this.lbPw.TabIndex = 4;
            this.lbPw.Text = "数据库密码：";
            // 
            // lbDbName
            // 
            this.lbDbName.AutoSize = true;
            this.lbDbName.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbDbName.ForeColor = Color.FromArgb(96, 96, 96);
            this.lbDbName.Location = new Point(45, 174);
            this.lbDbName.Name = "lbDbName";
            this.lbDbName.Size = new Size(68, 17);
            this.lbDbName.TabIndex = 3;
            this.lbDbName.Text = "数据库名：";
            // 
            // lbPro
            // 
            this.lbPro.AutoSize = true;
            this.lbPro.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbPro.ForeColor = Color.FromArgb(96, 96, 96);
            this.lbPro.Location = new Point(21, 141);
            this.lbPro.Name = "lbPro";
            this.lbPro.Size = new Size(92, 17);
            this.lbPro.TabIndex = 2;
            this.lbPro.Text = "数据库端口号：";
            // 
            // laDbex
            // 
            this.laDbex.AutoSize = true;
            this.laDbex.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.laDbex.ForeColor = Color.FromArgb(96, 96, 96);
            this.laDbex.Location = new Point(45, 107);
            this.laDbex.Name = "laDbex";
            this.laDbex.Size = new Size(68, 17);
            this.laDbex.TabIndex = 1;
            this.laDbex.Text = "服务器IP：";
            // 
            // lbproduct
            // 
            this.lbproduct.AutoSize = true;
            this.lbproduct.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbproduct.ForeColor = Color.FromArgb(96, 96, 96);
            this.lbproduct.Location = new Point(67, 15);
            this.lbproduct.Name = "lbproduct";
            this.lbproduct.Size = new Size(44, 17);
            this.lbproduct.TabIndex = 0;
            this.lbproduct.Text = "产品：";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(0, 168, 240);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(544, 39);
            this.panel2.TabIndex = 10;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            this.panel2.MouseDown += new MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.panel2.MouseLeave += new EventHandler(this.ProductSettingMsg_MouseLeave);
            this.panel2.MouseMove += new MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.panel2.MouseUp += new MouseEventHandler(this.ProductSettingMsg_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(526, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(15, 15);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(235, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 22);
            this.label2.TabIndex = 0;
            this.label2.Text = "添加配置";
            // 
            // ProductSettingMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(544, 479);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ProductSettingMsg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ProductSettingMsg";
            this.MouseDown += new MouseEventHandler(this.ProductSettingMsg_MouseDown);
            this.MouseLeave += new EventHandler(this.ProductSettingMsg_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.ProductSettingMsg_MouseMove);
            this.MouseUp += new MouseEventHandler(this.ProductSettingMsg_MouseUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
