/*
 * Supplies a Button subclass that paints itself flat, with a fixed dark-blue background, white
 * text and a dark-orange fill while the pointer hovers or presses, so every button built from it
 * shares one look. Both constructors run the designer setup and then apply that style. The second
 * constructor also registers the button with a container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Components
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class StyleButton : Button
    {
        private IContainer components;

        public StyleButton()
        {
            this.InitializeComponent();
            InitializeOtherComponent();
        }

        public StyleButton(IContainer container)
        {
            // Adding the button to the container lets the owning form dispose it together with its
            // other components.
            container.Add(this);
            this.InitializeComponent();
            InitializeOtherComponent();
        }

        /// <summary>
        /// 初始化其他组件和变量
        /// </summary>
        private void InitializeOtherComponent()
        {
            this.BackColor = Color.FromArgb(43,87,154);
            this.ForeColor = Color.White;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.MouseDownBackColor = Color.DarkOrange;
            this.FlatAppearance.MouseOverBackColor = Color.DarkOrange;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
