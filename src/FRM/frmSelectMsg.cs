/*
 * Shows the saved message texts in a read-only grid where the user picks one row. The grid is
 * filled from the database when the form loads. OK, or a double-click on a cell, passes the chosen
 * row's Content to Callback and closes the form. Cancel closes it without calling back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EVMETOR.AutoMess.BLL;
using EVMETOR.AutoMess.JsonClass;
using EVMETOR.AutoMess.UI;

namespace EVMETOR.AutoMess.FRM
{
    /// <summary>
    /// 选择短信内容：列出产品数据库保存的短信内容，选中的经 Callback 交回
    /// </summary>
    public class frmSelectMsg : Form
    {
        /// <summary>
        /// 交回选中内容的回调
        /// </summary>
        public GetSendWords Callback { get; set; }

        public frmSelectMsg()
        {
            InitializeComponent();
        }

        private void frmSelectMsg_Load(object sender, EventArgs e)
        {
            dgvWords.DataSource = new DataOfSqlServer().GetSendWordsList();
        }

        /// <summary>
        /// 选中一条内容交回并关闭；未选中时不做处理
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The as cast gives null both when no row is current and when the bound item is not a
            // SendWordsInfo, and either case leaves the form open.
            var words = dgvWords.CurrentRow == null ? null : dgvWords.CurrentRow.DataBoundItem as SendWordsInfo;
            if (words == null)
            {
                return;
            }
            // Callback must be assigned before the form is shown, because a null Callback throws
            // here.
            Callback.Callback(words.Content);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvWords;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewTextBoxColumn Content;
        private ButtonEx btnOK;
        private ButtonEx btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's CellDoubleClick is routed to btnOK_Click, so a double-click behaves exactly
        /// like pressing OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvWords = new DataGridView();
            this.Title = new DataGridViewTextBoxColumn();
            this.Content = new DataGridViewTextBoxColumn();
            this.btnOK = new ButtonEx();
            this.btnCancel = new ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWords)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvWords
            // 
            this.dgvWords.AllowUserToAddRows = false;
            this.dgvWords.AllowUserToDeleteRows = false;
            this.dgvWords.AutoGenerateColumns = false;
            this.dgvWords.Columns.AddRange(new DataGridViewColumn[] {
            this.Title,
            this.Content});
            this.dgvWords.Location = new Point(12, 12);
            this.dgvWords.MultiSelect = false;
            this.dgvWords.Name = "dgvWords";
            this.dgvWords.ReadOnly = true;
            this.dgvWords.RowHeadersVisible = false;
            this.dgvWords.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvWords.Size = new Size(600, 300);
            this.dgvWords.TabIndex = 0;
            this.dgvWords.CellDoubleClick += new DataGridViewCellEventHandler(this.btnOK_Click);
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "标题";
            this.Title.Name = "Title";
            this.Title.Width = 100;
            // 
            // Content
            // 
            this.Content.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Content.DataPropertyName = "Content";
            this.Content.HeaderText = "短信内容";
            this.Content.Name = "Content";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(456, 324);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(537, 324);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmSelectMsg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 361);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvWords);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectMsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择短信内容";
            this.Load += new EventHandler(this.frmSelectMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWords)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
