/*
 * Button subclass whose look comes from four base properties: colour, fore colour, font and flat
 * style. Each setter stores the value, copies it to the matching Button property and invalidates
 * so the control repaints. The parameterless constructor applies the stored defaults plus a 75 by
 * 25 size and centred text. The container constructor only registers the button and creates its
 * component container, keeping standard Button styling.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace EVMETOR.AutoMess.UI
{
    /// <summary>
    /// ButtonEx类
    /// </summary>
    public class ButtonEx : Button
    {
        //定义属性。

        /// <summary>
        /// 基本的颜色
        /// </summary>
        private Color _baseColor = Color.FromArgb(0, 168, 240);

        /// <summary>
        /// 基本字体
        /// </summary>
        private Font _baseFont = new Font("微软雅黑", 9f, FontStyle.Bold);

        /// <summary>
        /// 基本的前景色
        /// </summary>
        private Color _baseForeColor = Color.White;

        /// <summary>
        /// 基本的风格
        /// </summary>
        private FlatStyle _baseFlat;

        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components;

        public ButtonEx()
        {
            InitializeComponent();
            this.BackColor = this._baseColor;
            // _baseFlat is never assigned before this, so it holds the enum's zero value,
            // FlatStyle.Flat, which matches the DefaultValue declared on BaseFlat.
            this.FlatStyle = this._baseFlat;
            this.Font = this._baseFont;
            this.ForeColor = this._baseForeColor;

            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Height = 25;
            this.Width = 75;
        }

        public ButtonEx(IContainer container)
        {
            // Adding the button to the container lets that container dispose it together with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置基础色。
        /// </summary>
        /// <value>基础色。</value>
        [Category("Others")]
        [DefaultValue(typeof(Color), "0, 168, 240")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set
            {
                // The DefaultValue attributes only tell the designer which values need no
                // serializing; the starting values come from the field initializers.
                _baseColor = value;
                this.BackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置基础前景色。
        /// </summary>
        /// <value>基础前景色。</value>
        [Category("Others")]
        [DefaultValue(typeof(Color), "White")]
        public Color BaseForeColor
        {
            get { return _baseForeColor; }
            set
            {
                _baseForeColor = value;
                this.ForeColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置基础字体。
        /// </summary>
        /// <value>基础字体。</value>
        [Category("Others")]
        [DefaultValue(typeof(Font), "微软雅黑, 9, FontStyle.Bold")]
        public Font BaseFont
        {
            get { return _baseFont; }
            set
            {
                _baseFont = value;
                this.Font = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置的基础的风格。
        /// </summary>
        /// <value>基础的风格。</value>
        [Category("Others")]
        [DefaultValue(typeof(FlatStyle), "Flat")]
        public FlatStyle BaseFlat
        {
            get { return _baseFlat; }
            set
            {
                _baseFlat = value;
                this.FlatStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        ///  清除正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; the rest of the control is disposed
            // by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
