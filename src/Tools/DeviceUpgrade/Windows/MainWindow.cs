/*
 * A borderless main window that hosts device-upgrade pages in a docking container and gives them a
 * custom title bar. The constructor loads nine resource strings, builds the controls, creates the
 * settings-keyed MyDES instance and the page list, then wires events, recolours the dock skin,
 * docks the built-in ALWindow page and centres the form. Title-bar buttons lead to modal dialogs,
 * to the help file, or to config import and export, which go to whichever page is active. Closing
 * is refused while any page reports devices upgrading. When closing goes ahead, every extra page
 * and the built-in page are closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Management;
using System.Diagnostics;

using ZENNEVAN.CS.Window.UI.Docking;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Common.Crypt;
using ZENNEVAN.CS.Common.Delegate;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    /// <summary>
    /// Implements IMainWindow so pages and dialogs such as FrmLoad and FrmOption, which receive
    /// this instance, can reach the notify bar, the file dialogs, the DES helper and the page list.
    /// </summary>
    public class MainWindow : Form, IMainWindow, IUnknownWindow
    {
        /// <summary>
        /// Owns only the ToolTip, which is the one component created with this container; the child
        /// controls are disposed through the Controls collection by the base class.
        /// </summary>
        System.ComponentModel.IContainer components;
        #region 界面控件
       private Panel panel_top;
       private Panel panel_bottom;
       private Panel panel_top_right;
       private Panel panel_top_right_top;
       private PictureBox pictureBox_min;
       private PictureBox pictureBox_close;
       private Label label_title;
       private PictureBox pictureBox_option;
       private DockPanel window_container;
       private ToolTip toolTip_info;
       private Label label_notify;
       private PictureBox pictureBox_add;
       private PictureBox pictureBox_open;
       private PictureBox pictureBox_save;
       private PictureBox pictureBox_help;
        #endregion

       private System.Resources.ResourceManager rm;

       /// <summary>
       /// Resource texts used as they stand: string1 is the caption of both close prompts, string2
       /// and string3 are their messages, string4 to string6 are notify-bar texts, string7 and
       /// string9 are dialog titles, and string8 is the file filter shared by import and export.
       /// </summary>
       private string string1;
       private string string2;
       private string string3;
       private string string4;
       private string string5;
       private string string6;
       private string string7;
       private string string8;
       private string string9;

        /// <summary>
        /// Sets layout and tooltip text from the form's resources and builds a full dock skin with
        /// system colours. InitializeSubWindowContainer later overwrites most of those skin colours
        /// on the same gradient objects, so colour changes made here mostly do not show.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            DockPanelSkin dockPanelSkin1 = new ZENNEVAN.CS.Window.UI.Docking.DockPanelSkin();
            AutoHideStripSkin autoHideStripSkin1 = new ZENNEVAN.CS.Window.UI.Docking.AutoHideStripSkin();
            DockPanelGradient dockPanelGradient1 = new ZENNEVAN.CS.Window.UI.Docking.DockPanelGradient();
            TabGradient tabGradient1 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            DockPaneStripSkin dockPaneStripSkin1 = new ZENNEVAN.CS.Window.UI.Docking.DockPaneStripSkin();
            DockPaneStripGradient dockPaneStripGradient1 = new ZENNEVAN.CS.Window.UI.Docking.DockPaneStripGradient();
            TabGradient tabGradient2 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            DockPanelGradient dockPanelGradient2 = new ZENNEVAN.CS.Window.UI.Docking.DockPanelGradient();
            TabGradient tabGradient3 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new ZENNEVAN.CS.Window.UI.Docking.DockPaneStripToolWindowGradient();
            TabGradient tabGradient4 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            TabGradient tabGradient5 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            DockPanelGradient dockPanelGradient3 = new ZENNEVAN.CS.Window.UI.Docking.DockPanelGradient();
            TabGradient tabGradient6 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            TabGradient tabGradient7 = new ZENNEVAN.CS.Window.UI.Docking.TabGradient();
            this.window_container = new ZENNEVAN.CS.Window.UI.Docking.DockPanel();
            this.toolTip_info = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox_option = new System.Windows.Forms.PictureBox();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.label_notify = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.panel_top_right = new System.Windows.Forms.Panel();
            this.panel_top_right_top = new System.Windows.Forms.Panel();
            this.pictureBox_add = new System.Windows.Forms.PictureBox();
            this.pictureBox_open = new System.Windows.Forms.PictureBox();
            this.pictureBox_save = new System.Windows.Forms.PictureBox();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.pictureBox_min = new System.Windows.Forms.PictureBox();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_option)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.panel_top_right.SuspendLayout();
            this.panel_top_right_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.SuspendLayout();
            // 
            // window_container
            // 
            resources.ApplyResources(this.window_container, "window_container");
            this.window_container.ActiveAutoHideContent = null;
            this.window_container.BackColor = System.Drawing.Color.Transparent;
            this.window_container.DockBackColor = System.Drawing.SystemColors.Control;
            this.window_container.Name = "window_container";
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.window_container.Skin = dockPanelSkin1;
            this.toolTip_info.SetToolTip(this.window_container, resources.GetString("window_container.ToolTip"));
            this.toolTip_info.AutomaticDelay = 200;
            this.toolTip_info.AutoPopDelay = 3000;
            this.toolTip_info.InitialDelay = 200;
            this.toolTip_info.ReshowDelay = 40;
            // 
            // pictureBox_option
            // 
            resources.ApplyResources(this.pictureBox_option, "pictureBox_option");
            this.pictureBox_option.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_option.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.opt_white_24_24;
            this.pictureBox_option.Name = "pictureBox_option";
            this.pictureBox_option.TabStop = false;
            this.pictureBox_option.Tag = "选项";
            this.toolTip_info.SetToolTip(this.pictureBox_option, resources.GetString("pictureBox_option.ToolTip"));
            // 
            // panel_bottom
            // 
            resources.ApplyResources(this.panel_bottom, "panel_bottom");
            this.panel_bottom.BackgroundImage = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.bk_clr_1;
            this.panel_bottom.Controls.Add(this.label_notify);
            this.panel_bottom.Name = "panel_bottom";
            this.toolTip_info.SetToolTip(this.panel_bottom, resources.GetString("panel_bottom.ToolTip"));
            // 
            // label_notify
            // 
            resources.ApplyResources(this.label_notify, "label_notify");
            this.label_notify.BackColor = System.Drawing.Color.Transparent;
            this.label_notify.ForeColor = System.Drawing.Color.White;
            this.label_notify.Name = "label_notify";
            this.toolTip_info.SetToolTip(this.label_notify, resources.GetString("label_notify.ToolTip"));
            // 
            // panel_top
            // 
            resources.ApplyResources(this.panel_top, "panel_top");
            this.panel_top.BackColor = System.Drawing.Color.Black;
            this.panel_top.BackgroundImage = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.bk_clr_1;
            this.panel_top.Controls.Add(this.pictureBox_option);
            this.panel_top.Controls.Add(this.label_title);
            this.panel_top.Controls.Add(this.panel_top_right);
            this.panel_top.Name = "panel_top";
            this.toolTip_info.SetToolTip(this.panel_top, resources.GetString("panel_top.ToolTip"));
            // 
            // label_title
            // 
            resources.ApplyResources(this.label_title, "label_title");
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Name = "label_title";
            this.toolTip_info.SetToolTip(this.label_title, resources.GetString("label_title.ToolTip"));
            // 
            // panel_top_right
            // 
            resources.ApplyResources(this.panel_top_right, "panel_top_right");
            this.panel_top_right.BackColor = System.Drawing.Color.Transparent;
            this.panel_top_right.Controls.Add(this.panel_top_right_top);
            this.panel_top_right.Name = "panel_top_right";
            this.toolTip_info.SetToolTip(this.panel_top_right, resources.GetString("panel_top_right.ToolTip"));
            // 
            // panel_top_right_top
            // 
            resources.ApplyResources(this.panel_top_right_top, "panel_top_right_top");
            this.panel_top_right_top.BackColor = System.Drawing.Color.Transparent;
            this.panel_top_right_top.Controls.Add(this.pictureBox_add);
            this.panel_top_right_top.Controls.Add(this.pictureBox_open);
            this.panel_top_right_top.Controls.Add(this.pictureBox_save);
            this.panel_top_right_top.Controls.Add(this.pictureBox_help);
            this.panel_top_right_top.Controls.Add(this.pictureBox_min);
            this.panel_top_right_top.Controls.Add(this.pictureBox_close);
            this.panel_top_right_top.Name = "panel_top_right_top";
            this.toolTip_info.SetToolTip(this.panel_top_right_top, resources.GetString("panel_top_right_top.ToolTip"));
            // 
            // pictureBox_add
            // 
            resources.ApplyResources(this.pictureBox_add, "pictureBox_add");
            this.pictureBox_add.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_add.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.add_white_24_24;
            this.pictureBox_add.Name = "pictureBox_add";
            this.pictureBox_add.TabStop = false;
            this.pictureBox_add.Tag = "添加升级页面";
            this.toolTip_info.SetToolTip(this.pictureBox_add, resources.GetString("pictureBox_add.ToolTip"));
            // 
            // pictureBox_open
            // 
            resources.ApplyResources(this.pictureBox_open, "pictureBox_open");
            this.pictureBox_open.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_open.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.folder_white_24_24;
            this.pictureBox_open.Name = "pictureBox_open";
            this.pictureBox_open.TabStop = false;
            this.pictureBox_open.Tag = "打开升级配置";
            this.toolTip_info.SetToolTip(this.pictureBox_open, resources.GetString("pictureBox_open.ToolTip"));
            // 
            // pictureBox_save
            // 
            resources.ApplyResources(this.pictureBox_save, "pictureBox_save");
            this.pictureBox_save.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_save.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.save_white_24_24;
            this.pictureBox_save.Name = "pictureBox_save";
            this.pictureBox_save.TabStop = false;
            this.pictureBox_save.Tag = "保存当前配置";
            this.toolTip_info.SetToolTip(this.pictureBox_save, resources.GetString("pictureBox_save.ToolTip"));
            // 
            // pictureBox_help
            // 
            resources.ApplyResources(this.pictureBox_help, "pictureBox_help");
            this.pictureBox_help.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_help.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.question_white_24_24;
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.TabStop = false;
            this.pictureBox_help.Tag = "帮助";
            this.toolTip_info.SetToolTip(this.pictureBox_help, resources.GetString("pictureBox_help.ToolTip"));
            // 
            // pictureBox_min
            // 
            resources.ApplyResources(this.pictureBox_min, "pictureBox_min");
            this.pictureBox_min.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_min.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.min_white_24_24;
            this.pictureBox_min.Name = "pictureBox_min";
            this.pictureBox_min.TabStop = false;
            this.pictureBox_min.Tag = "最小化";
            this.toolTip_info.SetToolTip(this.pictureBox_min, resources.GetString("pictureBox_min.ToolTip"));
            // 
            // pictureBox_close
            // 
            resources.ApplyResources(this.pictureBox_close, "pictureBox_close");
            this.pictureBox_close.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_close.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.close_white_24_24;
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Tag = "退出";
            this.toolTip_info.SetToolTip(this.pictureBox_close, resources.GetString("pictureBox_close.ToolTip"));
            // 
            // MainWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.window_container);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_top);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IsMdiContainer = true;
            this.Name = "MainWindow";
            this.toolTip_info.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_option)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_top_right.ResumeLayout(false);
            this.panel_top_right_top.ResumeLayout(false);
            this.panel_top_right_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_add)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_open)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposing the container releases the ToolTip; the base call then disposes the controls
        /// and the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Strings are read before any control exists. The order of the three calls matters:
        /// InitializeOtherComponent subscribes to controls and docks pages into window_container,
        /// so InitializeComponent must run first. A missing resource key leaves the matching field
        /// null.
        /// </summary>
        public MainWindow()
        {
            this.rm = new System.Resources.ResourceManager(typeof(MainWindow));
            this.string1 = rm.GetString("String1");
            this.string2 = rm.GetString("String2");
            this.string3 = rm.GetString("String3");
            this.string4 = rm.GetString("String4");
            this.string5 = rm.GetString("String5");
            this.string6 = rm.GetString("String6");
            this.string7 = rm.GetString("String7");
            this.string8 = rm.GetString("String8");
            this.string9 = rm.GetString("String9");


            InitializeComponent();
            InitializeMembers();
            InitializeOtherComponent(); 
        }

        ~MainWindow()
        {
            ZENNEVAN.CS.LIB.NetLibrary.NetClient.Net_Exit();
        }

        #region 字段与属性定义

        private ALWindow _native_window;                //自定义页面1
        private List<ISubWindow> _extra_windows;        //自定义页面集合
        /// <summary>
        /// Built from a key in application settings and exposed read-only through _DES.
        /// </summary>
        private MyDES _des;
        public string Version { get { return "1.07.1"; } }
        public string UpdateTime { get { return "2019-5-7"; } }

        public MyDES _DES
        {
            get { return _des; }
        }
        public EM_WINDOW_TYPE _WndType
        {
            get { return EM_WINDOW_TYPE.MainWindow; }
        }
        public IALWindow _NativeWindow
        {
            get { return _native_window; }
        }
        /// <summary>
        /// Starts empty and is only read in this class: UpgradingDeviceCount sums it and the
        /// closing handler closes its entries.
        /// </summary>
        public List<ISubWindow> _ExtraWindows
        {
            get { return _extra_windows; }
        }
        #endregion
        #region 字段与属性初始化

        //初始化字段数据
        private void InitializeMembers()
        {
            // Runs after InitializeComponent and before InitializeOtherComponent, so the list
            // exists before any handler can read it.
            _des = new MyDES(Properties.Settings.Default.DESKey);
            _extra_windows = new List<ISubWindow>();
        }
        //初始化其它组件
        private void InitializeOtherComponent()
        {
            this.Load += new EventHandler(event_this_load);
            this.FormClosing += new FormClosingEventHandler(event_this_closing);
            this.label_notify.Text = "";

            //鼠标框选拖动窗体自己
            label_title.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top_right.MouseDown += new MouseEventHandler(event_this_move_MouseDown);
            panel_top_right_top.MouseDown += new MouseEventHandler(event_this_move_MouseDown);

            //按钮鼠标事件
            pictureBox_option.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
            pictureBox_option.MouseLeave += new EventHandler(event_ctrl_MouseLeave);

            // Every child of this panel is cast to PictureBox, so adding any other control type
            // here throws InvalidCastException. Each of the six has a Tag, and that Tag becomes
            // its tooltip, replacing the resource tooltip. pictureBox_option is outside this panel
            // and keeps its resource tooltip.
            foreach (PictureBox ctrl in this.panel_top_right_top.Controls)
            {
                ctrl.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
                ctrl.MouseLeave += new EventHandler(event_ctrl_MouseLeave);
                toolTip_info.SetToolTip(ctrl, ctrl.Tag.ToString());
            }
            pictureBox_option.Click += new EventHandler(event_this_about);
            pictureBox_add.Click += new EventHandler(event_this_add_page);
            pictureBox_open.Click += new EventHandler(event_this_open_cfg);
            pictureBox_save.Click += new EventHandler(event_this_save_cfg);

            pictureBox_min.Click += new EventHandler(event_this_minimum);
            pictureBox_close.Click += new EventHandler(event_this_close);

            // These repeat the two subscriptions above, so one click runs event_this_minimum and
            // event_this_close twice each. The closecount toggle in event_this_close depends on
            // this double call; removing one pair without changing that toggle makes every other
            // close click do nothing.
            pictureBox_min.Click += new EventHandler(event_this_minimum);
            pictureBox_close.Click += new EventHandler(event_this_close);

            pictureBox_help.Click += new EventHandler(event_this_help);

            //初始化子窗体容器
            InitializeSubWindowContainer();
            //初始化子窗体
            InitializeSubWindows();
            //初始化起始位置
            SetStartPosition();
        }
        //初始化子窗体容器
        private void InitializeSubWindowContainer()
        {
            // Recolours the gradient objects that InitializeComponent attached to the skin. Every
            // strip, caption and tab gets the same RGB value with white text, except the active
            // document tab, which is black on white.
            DockPanelSkin skin = this.window_container.Skin;

            AutoHideStripSkin autoHideSkin = skin.AutoHideStripSkin;
            autoHideSkin.DockStripGradient.StartColor = Color.FromArgb(43, 87, 154);
            autoHideSkin.DockStripGradient.EndColor = Color.FromArgb(43, 87, 154);
            autoHideSkin.TabGradient.TextColor = Color.White;
            autoHideSkin.TabGradient.StartColor = Color.FromArgb(43, 87, 154);
            autoHideSkin.TabGradient.EndColor = Color.FromArgb(43, 87, 154);


            DockPaneStripSkin docPaneSkin = skin.DockPaneStripSkin;
            docPaneSkin.DocumentGradient.ActiveTabGradient.TextColor = Color.Black;
            docPaneSkin.DocumentGradient.ActiveTabGradient.StartColor = Color.White;
            docPaneSkin.DocumentGradient.ActiveTabGradient.EndColor = Color.White;
            TabGradient inactiveSkin = docPaneSkin.DocumentGradient.InactiveTabGradient;
            inactiveSkin.TextColor = Color.White;
            inactiveSkin.StartColor = Color.FromArgb(43, 87, 154);
            inactiveSkin.EndColor = Color.FromArgb(43, 87, 154);
            DockPanelGradient stripSkin = docPaneSkin.DocumentGradient.DockStripGradient;
            stripSkin.StartColor = Color.FromArgb(43, 87, 154);
            stripSkin.EndColor = Color.FromArgb(43, 87, 154);

            DockPaneStripToolWindowGradient toolWndSkin = docPaneSkin.ToolWindowGradient;
            toolWndSkin.ActiveCaptionGradient.TextColor = Color.White;
            toolWndSkin.ActiveCaptionGradient.StartColor = Color.FromArgb(43, 87, 154);
            toolWndSkin.ActiveCaptionGradient.EndColor = Color.FromArgb(43, 87, 154);

            toolWndSkin.ActiveTabGradient.TextColor = Color.White;
            toolWndSkin.ActiveTabGradient.StartColor = Color.FromArgb(43, 87, 154);
            toolWndSkin.ActiveTabGradient.EndColor = Color.FromArgb(43, 87, 154);

            toolWndSkin.DockStripGradient.StartColor = Color.FromArgb(43, 87, 154);
            toolWndSkin.DockStripGradient.EndColor = Color.FromArgb(43, 87, 154);

            toolWndSkin.InactiveCaptionGradient.TextColor = Color.White;
            toolWndSkin.InactiveCaptionGradient.StartColor = Color.FromArgb(43, 87, 154);
            toolWndSkin.InactiveCaptionGradient.EndColor = Color.FromArgb(43, 87, 154);

            toolWndSkin.InactiveTabGradient.TextColor = Color.White;
            toolWndSkin.InactiveTabGradient.StartColor = Color.FromArgb(43, 87, 154);
            toolWndSkin.InactiveTabGradient.EndColor = Color.FromArgb(43, 87, 154);

            // All four dock sides get the same portion value; float windows open at 800 by 600.
            this.window_container.DockLeftPortion = 300;
            this.window_container.DockBottomPortion = 300;
            this.window_container.DockRightPortion = 300;
            this.window_container.DockTopPortion = 300;
            this.window_container.DefaultFloatWindowSize = new Size(800, 600);
            this.window_container.ShowDocumentIcon = true;
        }
        //初始化子窗体
        private void InitializeSubWindows()
        {
            // The cast gives null if the factory returns anything other than an ALWindow, and the
            // next line would then throw. This page has no close button, so it stays docked for
            // the life of the form.
            _native_window = WindowFactory.CreateWindowInstance(EM_WINDOW_TYPE.ALWindow, null) as ALWindow;
            _native_window.CloseButton = false;
            _native_window.CloseButtonVisible = false;
            _native_window.Show(this.window_container, DockState.Document);
            _native_window.Activate();
        }
        //设置主窗口起始位置
        private void SetStartPosition()
        {
            // Centres on the primary working area using only its width and height, measured from
            // point (0,0). Example: a 1920 by 1040 area and a 1000 by 700 form give (460, 170). A
            // form wider than the area gets a negative X, such as -40 for a width of 2000.
            int sw, sh;
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            sw = r.Width;
            sh = Screen.PrimaryScreen.WorkingArea.Height;
            Point pos = new Point((sw - this.Width) / 2, (sh - this.Height) / 2);
            this.StartPosition = FormStartPosition.Manual;
            this.Location = pos;
        }
        //打开文档
        private void OpenHelpDocument()
        {
            // A missing manual returns silently, and any exception from Process.Start is
            // swallowed, so the help button can do nothing without any message.
            string fileName = System.Windows.Forms.Application.StartupPath + "\\批量升级工具操作手册.docx";
            if (!File.Exists(fileName)) return;

            try { Process.Start(fileName); }
            catch { }
        }

        #endregion
        #region 系统自带事件

        //窗体加载事件
        private void event_this_load(object sender, EventArgs e)
        {
            // FrmLoad is modal; if it returns Cancel the main window closes at once. That close
            // passes through event_this_closing too.
            FrmLoad f = new FrmLoad(this);
            if (DialogResult.Cancel == f.ShowDialog())
                this.Close();
        }
        //窗口关闭事件
        void event_this_closing(object sender, FormClosingEventArgs e)
        {
            // The checks run in order: refuse while any page is upgrading, then ask for a Yes.
            // Both refusals set e.Cancel, so nothing below runs and no page is closed.
            if (0 < UpgradingDeviceCount())
            {
                MyMessageBox.Show(this, this.string2, this.string1, MsgButton.OK, MsgType.Info);
                e.Cancel = true;
                return;
            }
            if (DialogResult.Yes != MyMessageBox.ShowDialog(this, this.string3, this.string1, MsgButton.YesNo, MsgType.Info))
            {
                e.Cancel = true;
                return;
            }
            // A copy of the list is iterated, so the loop still completes if closing a page
            // changes _extra_windows.
            foreach (ISubWindow wnds in _extra_windows.ToArray())
                ((Form)wnds).Close();
            ((Form)_native_window).Close();
        }
        //窗口移动事件
        private void event_this_move_MouseDown(object sender, EventArgs e)
        {
            // Mouse capture is released before the message is sent to this form's own handle; the
            // hand cursor is set before that call and restored once it returns.
            this.Cursor = Cursors.Hand;
            WinAPI.ReleaseCapture();
            WinAPI.SendMessage(base.Handle, 0x112, 0xf012, 0);   //0xF012
            this.Cursor = Cursors.Default;
        }
        //退出程序
        private void event_this_close(object sender, EventArgs e)
        {
            // The counter toggles 1,0,1,0 across these calls. Each click on pictureBox_close is
            // wired twice; the second, even-numbered call is skipped so the checks and prompts of
            // event_this_closing run once per click. Other closes do not touch the counter.
            closecount = (closecount = closecount + 1) % 2;
            if (closecount == 0) return;
            this.Close();
        }
        //最小化窗口
        private void event_this_minimum(object sender, EventArgs e)
        {
            // The guard makes the second of the two subscribed calls per click a no-op.
            if (this.WindowState == FormWindowState.Minimized) return;
            this.WindowState = FormWindowState.Minimized;
        }
        //窗口标题帮助事件
        private void event_this_help(object sender, EventArgs e)
        {
            // OpenHelpDocument is passed to MyInvoker.InvokeHandlerThread instead of being called
            // directly on this handler.
            MyInvokeHandler invokeHandler = new MyInvokeHandler(this.OpenHelpDocument);
            MyInvoker.InvokeHandlerThread(invokeHandler, true);
        }
        //菜单点击事件
        private void event_this_about(object sender, EventArgs e)
        {
            // ShowDialog does not dispose a form, so it is disposed after it returns; passing this
            // form as owner lets CenterParent centre it on this window.
            FrmOption frm = new FrmOption(this);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            frm.Dispose();
        }
        //新增自定义升级页面
        private void event_this_add_page(object sender, EventArgs e)
        {
            // The notify text stays up while the modal FrmAddPage is open and is cleared once it
            // returns, whatever its result.
            ShowNotify(this.string4);
            FrmAddPage frm = new FrmAddPage();
            frm.ShowDialog(this);
            frm.Dispose();
            ShowNotify("");
        }
        //导入升级配置
        private void event_this_open_cfg(object sender, EventArgs e)
        {
            ShowNotify(this.string5);
            ImportUpgradeCfg();
            ShowNotify("");
        }
        //导出升级配置
        private void event_this_save_cfg(object sender, EventArgs e)
        {
            ShowNotify(this.string6);
            ExportUpgradeCfg();
            ShowNotify("");
        }
        //按钮鼠标进入事件
        private void event_ctrl_MouseEnter(object sender, EventArgs e)
        {
            // Swaps each button to its hover image. Every branch returns, and a control that
            // matches no branch is left unchanged; event_ctrl_MouseLeave restores the normal
            // images in the same way.
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            if (ctrl == this.pictureBox_close)
            { (ctrl as PictureBox).Image = ResImages.close_red_24_24; return; }
            if (ctrl == this.pictureBox_min)
            { (ctrl as PictureBox).Image = ResImages.min_white_24_24_in; return; }
            if (ctrl == this.pictureBox_help)
            { (ctrl as PictureBox).Image = ResImages.question_white_24_24_in; return; }
            if (ctrl == this.pictureBox_option)
            { (ctrl as PictureBox).Image = ResImages.opt_white_24_24_in; return; }
            if (ctrl == this.pictureBox_add)
            { (ctrl as PictureBox).Image = ResImages.add_white_24_24_in; return; }
            if (ctrl == this.pictureBox_open)
            { (ctrl as PictureBox).Image = ResImages.folder_white_24_24_in; return; }
            if (ctrl == this.pictureBox_save)
            { (ctrl as PictureBox).Image = ResImages.save_white_24_24_in; return; }
        }
        //按钮鼠标离开事件
        private void event_ctrl_MouseLeave(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;
            if (ctrl == null) return;
            if (ctrl == this.pictureBox_close)
            { (ctrl as PictureBox).Image = ResImages.close_white_24_24; return; }
            if (ctrl == this.pictureBox_min)
            { (ctrl as PictureBox).Image = ResImages.min_white_24_24; return; }
            if (ctrl == this.pictureBox_help)
            { (ctrl as PictureBox).Image = ResImages.question_white_24_24; return; }
            if (ctrl == this.pictureBox_option)
            { (ctrl as PictureBox).Image = ResImages.opt_white_24_24; return; }
            if (ctrl == this.pictureBox_add)
            { (ctrl as PictureBox).Image = ResImages.add_white_24_24; return; }
            if (ctrl == this.pictureBox_open)
            { (ctrl as PictureBox).Image = ResImages.folder_white_24_24; return; }
            if (ctrl == this.pictureBox_save)
            { (ctrl as PictureBox).Image = ResImages.save_white_24_24; return; }
        }
        #endregion

        //动态产生控件类型
        public EM_DEVICE_TYPE GetDeviceType(String wndType)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name not in
            // EM_WINDOW_TYPE. A defined name with no branch here, such as "MainWindow", gives
            // EM_DEVICE_TYPE.Unknown; "DHWindow" gives DHDevice.
            EM_WINDOW_TYPE _wnd_type = (EM_WINDOW_TYPE)Enum.Parse(typeof(EM_WINDOW_TYPE), wndType);
            if (_wnd_type == EM_WINDOW_TYPE.ALWindow)
            {
                return EM_DEVICE_TYPE.ALDevice;
            }
            if (_wnd_type == EM_WINDOW_TYPE.DHWindow)
            {
                return EM_DEVICE_TYPE.DHDevice;
            }
            if (_wnd_type == EM_WINDOW_TYPE.HKWindow)
            {
                return EM_DEVICE_TYPE.HKDevice;
            }
            return EM_DEVICE_TYPE.Unknown;
        }
        //在通知栏显示提示信息[在UI线程中执行]
        public void ShowNotify(String info)
        {
            // The label is set through MyInvoker.InvokeHandler rather than directly, so background
            // code can call this method; obj is the info argument passed on.
            MyInvoker.InvokeHandler(this, (MyWindowParamInvokeHandler)
                ((obj) =>
                {
                    label_notify.Text = obj.ToString();
                }), info);
        }
        //显示打开文件对话框
        public String ShowOpenFileDialog(String title, String filter)
        {
            // A cancelled dialog returns null. The using block disposes the dialog on both paths,
            // after FileName has been read.
            using (OpenFileDialog file = new OpenFileDialog())
            {
                file.CheckPathExists = true;
                file.RestoreDirectory = true;
                file.Title = title;
                file.Filter = filter;

                if (DialogResult.OK != file.ShowDialog(this))
                    return null;
                return file.FileName;
            }
        }
        //显示保存文件路径对话框
        public String ShowSaveFileDialog(String title, String filter)
        {
            using (SaveFileDialog file = new SaveFileDialog())
            {
                file.CheckPathExists = true;
                file.RestoreDirectory = true;
                file.Title = title;
                file.Filter = filter;
                // AddExtension appends the filter's extension to a bare name, so with a filter
                // that ends in ".muf", typing "cfg" yields "cfg.muf" and passes the later check.
                file.AddExtension = true;


                if (DialogResult.OK != file.ShowDialog(this))
                    return null;
                return file.FileName;
            }
        }
        //导入升级配置
        public void ImportUpgradeCfg()
        {
            String fileName = ShowOpenFileDialog(this.string7, this.string8);
            if (String.IsNullOrEmpty(fileName)) return;//用户取消
            // Both checks fail silently. The extension test ignores case through ToLower, so
            // "A.MUF" passes. If the active dock content is not an ISubWindow, the file is ignored
            // as well.
            if (!File.Exists(fileName) || !fileName.ToLower().EndsWith(".muf")) return;
            ISubWindow win = window_container.ActiveContent as ISubWindow;
            if (win == null) return;
            win.ImportUpgradeCfg(fileName);
        }
        //导出升级配置
        public void ExportUpgradeCfg()
        {
            String fileName = ShowSaveFileDialog(this.string9, this.string8);
            if (String.IsNullOrEmpty(fileName)) return;//用户取消
            // Unlike import, this does not check that the file exists, because it may be new. Any
            // name not ending in ".muf" returns without saving or telling the user.
            if (!fileName.ToLower().EndsWith(".muf")) return;
            ISubWindow win = window_container.ActiveContent as ISubWindow;
            if (win == null) return;
            win.ExportUpgradeCfg(fileName);
        }

        //增加一个自定义升级页面
        public IUnknownWindow AddWindow(EM_WINDOW_TYPE type)
        {
            // The factory result must be a DockContent, or the first cast throws. HideOnClose is
            // false, so the page's close button closes it rather than hiding it. The new page is
            // shown but not added to _extra_windows here.
            IUnknownWindow window = WindowFactory.CreateWindowInstance(type, null);
            ((DockContent)window).CloseButton = true;
            ((DockContent)window).CloseButtonVisible = true;
            ((DockContent)window).HideOnClose = false;
            ((DockContent)window).Show(this.window_container, DockState.Document);
            return window;
        }
        //升级中的设备总台数
        public int UpgradingDeviceCount()
        {
            // The built-in page must already exist, because it is read without a null check; it is
            // created in the constructor. Extra pages add their counts only if they are in
            // _extra_windows.
            int cnt = 0;
            cnt += _native_window.UpgradingDeviceCount();
            foreach (ISubWindow wnd in _extra_windows)
            {
                cnt += wnd.UpgradingDeviceCount();
            }
            return cnt;
        }
        /// <summary>
        /// Parity of close-button calls, used only by event_this_close: 1 after an odd number of
        /// calls, 0 after an even number.
        /// </summary>
        private int closecount = 0;
    }
}
