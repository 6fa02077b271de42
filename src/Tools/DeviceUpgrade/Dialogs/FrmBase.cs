/*
 * Provides a borderless dialog base whose own top panel stands in for the system title bar, with a
 * title label, a minimize image and a close image. The constructor first builds the controls and
 * then wires their events, so the wiring can reference them. Dragging any part of the top panel
 * moves the window through a system move command, hovering either image swaps its picture, and the
 * close image cancels and closes the dialog. The minimize image is hidden on Load, so a subclass
 * that wants it must show it at or after Load.
 */
using ZENNEVAN.CS.Common.Delegate;
using System;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    public class FrmBase : Form
    {
        public FrmBase()
        {
            // Must run before InitializeOtherComponent, which subscribes handlers on the controls
            // created here.
            InitializeComponent();
            InitializeOtherComponent();
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get
            {
                return label_title.Text;
            }

            set
            {
                label_title.Text = value;
            }
        }

        /// <summary>
        /// 是否显示最小化
        /// </summary>
        public bool MinimumVisible
        {
            get
            {
                return this.pictureBox_min.Visible;
            }

            // The Load handler forces this to false, so a value set before the form loads, for
            // example in a derived constructor, is lost.
            set
            {
                this.pictureBox_min.Visible = value;
            }
        }

        /// <summary>
        /// 初始化其它控件特性
        /// </summary>
        private void InitializeOtherComponent()
        {
            Title = "";

            // This handler is subscribed in the base constructor, so it runs before any Load
            // handlers that derived classes add later.
            this.Load += new EventHandler(event_this_load);

            this.toolTip_info.SetToolTip(pictureBox_close, "关闭");
            pictureBox_close.Click += new EventHandler(event_this_close);
            pictureBox_close.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
            pictureBox_close.MouseLeave += new EventHandler(event_ctrl_MouseLeave);

            this.toolTip_info.SetToolTip(pictureBox_min, "最小化");
            pictureBox_min.Click += new EventHandler(event_this_minimum);
            pictureBox_min.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
            pictureBox_min.MouseLeave += new EventHandler(event_ctrl_MouseLeave);

            // The title label and the nested panels cover most of the top panel, so each needs its
            // own MouseDown subscription for a drag to start anywhere on the bar.
            label_title.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top_right.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top_right_top.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
        }

        /// <summary>
        ///在指定控件所属线程和控件所属进程中执行委托操作
        /// </summary>
        /// <param name="info"></param>
        public void InvokeSetCaption(string info)
        {
            // The info string reaches the lambda as obj, and the label is written directly rather
            // than through the Title setter.
            MyInvoker.InvokeHandler(this, (object obj) =>
            {
                this.label_title.Text = obj.ToString();
            }, info);
        }

        private void event_this_load(System.Object sender, System.EventArgs e)
        {
            this.MinimumVisible = false;
        }

        /// <summary>
        /// 移动窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void event_this_move_MouseDown(System.Object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            //拖动无标题栏窗体
            WinAPI.ReleaseCapture();
            // ReleaseCapture frees the mouse capture the clicked control took on MouseDown.
            // WM_SYSCOMMAND with SC_MOVE plus HTCAPTION then asks Windows to run its own move loop
            // as if the caption were dragged, which a form with FormBorderStyle.None otherwise
            // lacks.
            WinAPI.SendMessage(Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
            // SendMessage returns only after the move loop ends, so the hand cursor stays during
            // the drag and reverts here.
            this.Cursor = Cursors.Default;

        }
        
        /// <summary>
        /// 最小化窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void event_this_minimum(System.Object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void event_this_close(System.Object sender, System.EventArgs e)
        {
            // Setting DialogResult first means a caller of ShowDialog sees Cancel, and Close also
            // ends the form when it is shown modelessly.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 鼠标进入控件区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void event_ctrl_MouseEnter(System.Object sender, System.EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
            {
                return;
            }

            // Only the two title-bar images swap pictures, and other senders are ignored;
            // MouseLeave restores the default images set in InitializeComponent.
            if (ctrl == pictureBox_close)
            {
                pictureBox_close.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.close_red_24_24;
            }
            else if (ctrl == pictureBox_min)
            {
                pictureBox_min.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.min_white_24_24_in; ;
            }
        }

        /// <summary>
        /// 鼠标离开控件区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void event_ctrl_MouseLeave(System.Object sender, System.EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null)
            {
                return;
            }

            if (ctrl == pictureBox_close)
            {
                pictureBox_close.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.close_white_24_24;
            }
            else if (ctrl == pictureBox_min)
            {
                pictureBox_min.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.min_white_24_24; ;
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and sizes come from the form's resource file through ApplyResources. The code
        /// itself sets the default images, the transparent backgrounds and the borderless style
        /// that makes the custom bar necessary.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBase));
            this.toolTip_info = new System.Windows.Forms.ToolTip(this.components);
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.panel_top_right = new System.Windows.Forms.Panel();
            this.panel_top_right_top = new System.Windows.Forms.Panel();
            this.pictureBox_min = new System.Windows.Forms.PictureBox();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.panel_top.SuspendLayout();
            this.panel_top_right.SuspendLayout();
            this.panel_top_right_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip_info
            // 
            this.toolTip_info.AutomaticDelay = 200;
            this.toolTip_info.AutoPopDelay = 3000;
            this.toolTip_info.InitialDelay = 200;
            this.toolTip_info.ReshowDelay = 40;
            // 
            // panel_top
            // 
            this.panel_top.BackgroundImage = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.bk_clr_1;
            this.panel_top.Controls.Add(this.label_title);
            this.panel_top.Controls.Add(this.panel_top_right);
            resources.ApplyResources(this.panel_top, "panel_top");
            this.panel_top.Name = "panel_top";
            // 
            // label_title
            // 
            resources.ApplyResources(this.label_title, "label_title");
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Name = "label_title";
            // 
            // panel_top_right
            // 
            this.panel_top_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_top_right.Controls.Add(this.panel_top_right_top);
            resources.ApplyResources(this.panel_top_right, "panel_top_right");
            this.panel_top_right.Name = "panel_top_right";
            // 
            // panel_top_right_top
            // 
            this.panel_top_right_top.BackColor = System.Drawing.Color.Transparent;
            this.panel_top_right_top.Controls.Add(this.pictureBox_min);
            this.panel_top_right_top.Controls.Add(this.pictureBox_close);
            resources.ApplyResources(this.panel_top_right_top, "panel_top_right_top");
            this.panel_top_right_top.Name = "panel_top_right_top";
            // 
            // pictureBox_min
            // 
            this.pictureBox_min.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_min, "pictureBox_min");
            this.pictureBox_min.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.min_white_24_24;
            this.pictureBox_min.Name = "pictureBox_min";
            this.pictureBox_min.TabStop = false;
            this.pictureBox_min.Tag = "最小化";
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox_close, "pictureBox_close");
            this.pictureBox_close.Image = ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.close_white_24_24;
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Tag = "退出";
            // 
            // FrmBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBase";
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_top_right.ResumeLayout(false);
            this.panel_top_right_top.ResumeLayout(false);
            this.panel_top_right_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The top panel holds the title label and the right panel, whose inner panel holds both
        /// images.
        /// </summary>
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Panel panel_top_right;
        private System.Windows.Forms.Panel panel_top_right_top;
        private System.Windows.Forms.PictureBox pictureBox_min;
        private System.Windows.Forms.PictureBox pictureBox_close;
        private System.Windows.Forms.ToolTip toolTip_info;

    }
}
