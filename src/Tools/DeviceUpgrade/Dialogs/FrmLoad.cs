/*
 * Borderless splash form that shows a marquee bar while a worker thread shows three status texts
 * in turn and then closes the form with OK. Its four texts are read from the form's resources in
 * the constructor, before InitializeComponent, and the first one becomes the close button's
 * tooltip. Hover handlers swap the close image between white and red and show or blank the version
 * line. Clicking the close image ends the form with Cancel, so the caller can tell the two
 * outcomes apart by DialogResult.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Common.Delegate;
using System.Security.Cryptography;
using System.Resources;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    public class FrmLoad : Form
    {
        #region InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, and not when called
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoad));
            this.label_info = new System.Windows.Forms.Label();
            this.label_title = new System.Windows.Forms.Label();
            this.progressBar_info = new System.Windows.Forms.ProgressBar();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            this.toolTip_info = new System.Windows.Forms.ToolTip(this.components);
            this.label_company = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.SuspendLayout();
            // 
            // label_info
            // 
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.BackColor = System.Drawing.Color.Transparent;
            this.label_info.Name = "label_info";
            this.toolTip_info.SetToolTip(this.label_info, resources.GetString("label_info.ToolTip"));
            // 
            // label_title
            // 
            resources.ApplyResources(this.label_title, "label_title");
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Name = "label_title";
            this.toolTip_info.SetToolTip(this.label_title, resources.GetString("label_title.ToolTip"));
            // 
            // progressBar_info
            // 
            resources.ApplyResources(this.progressBar_info, "progressBar_info");
            this.progressBar_info.MarqueeAnimationSpeed = 20;
            this.progressBar_info.Name = "progressBar_info";
            this.progressBar_info.Step = 20;
            this.progressBar_info.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.toolTip_info.SetToolTip(this.progressBar_info, resources.GetString("progressBar_info.ToolTip"));
            // 
            // pictureBox_close
            // 
            resources.ApplyResources(this.pictureBox_close, "pictureBox_close");
            this.pictureBox_close.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_close.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.close_white_24_24;
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.TabStop = false;
            this.toolTip_info.SetToolTip(this.pictureBox_close, resources.GetString("pictureBox_close.ToolTip"));
            // 
            // toolTip_info
            // 
            this.toolTip_info.AutomaticDelay = 100;
            this.toolTip_info.AutoPopDelay = 3000;
            this.toolTip_info.InitialDelay = 100;
            this.toolTip_info.ReshowDelay = 20;
            // 
            // label_company
            // 
            resources.ApplyResources(this.label_company, "label_company");
            this.label_company.BackColor = System.Drawing.Color.Transparent;
            this.label_company.Name = "label_company";
            this.toolTip_info.SetToolTip(this.label_company, resources.GetString("label_company.ToolTip"));
            // 
            // FrmLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.bk_clr_1;
            this.Controls.Add(this.label_company);
            this.Controls.Add(this.pictureBox_close);
            this.Controls.Add(this.progressBar_info);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.label_info);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoad";
            this.toolTip_info.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// GetString resolves against the current UI culture, which Program sets before any window
        /// is created.
        /// </summary>
        private ResourceManager rm = new ResourceManager(typeof(FrmLoad));
        string string1 = null;
        string string2 = null;
        string string3 = null;
        string string4 = null;

        /// <summary>
        /// Formats the main window's Version with a fixed suffix. It is shown only while the
        /// pointer is over label_company.
        /// </summary>
        public string versionInfo
        {
            get 
            {
                return string.Format("V{0} from ZENNEVAN Tech.", this._mainWindow.Version);
            }
        }

        /// <summary>
        /// Placeholder shown in label_company when the pointer leaves; it is a run of spaces and
        /// not an empty string.
        /// </summary>
        public string emptyVersionInfo
        {
            get
            {
                return "                              ";
            }
        }

        /// <summary>
        /// mainWindow is stored after InitializeComponent and is read only when versionInfo is
        /// built on hover.
        /// </summary>
        public FrmLoad(IMainWindow mainWindow)
        {
            string1 = rm.GetString("String1");
            string2 = rm.GetString("String2");
            string3 = rm.GetString("String3");
            string4 = rm.GetString("String4");
            InitializeComponent();

            _mainWindow = mainWindow;
            InitializeOtherComponent();
        }

        private void InitializeOtherComponent()
        {
            this.Load += new EventHandler(event_this_load);

            this.label_info.Text = "";
            this.label_company.Text = emptyVersionInfo;

            // ctrls mouse
            this.label_company.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
            this.label_company.MouseLeave += new EventHandler(event_ctrl_MouseLeave);

            // close pictrue box
            this.toolTip_info.SetToolTip(this.pictureBox_close, string1);
            this.pictureBox_close.Click += new EventHandler(event_this_close);
            this.pictureBox_close.MouseEnter += new EventHandler(event_ctrl_MouseEnter);
            this.pictureBox_close.MouseLeave += new EventHandler(event_ctrl_MouseLeave);
        }

        /// <summary>
        /// Label updates go through MyInvoker.InvokeHandler with the form, because loadThreadFunc
        /// calls this from a worker thread.
        /// </summary>
        private void InvokeShowLoadInfo(string info)
        {
            MyInvoker.InvokeHandler((Form)this, 
                new MyParamInvokeHandler(
                    (object obj) => {

                        this.label_info.Text = obj.ToString();

                        return;
                    }), 
                info);
        }

        /// <summary>
        /// The DialogResult is boxed as the handler argument, cast back inside the handler, and the
        /// form then closes with it.
        /// </summary>
        private void InvokeCloseWindow(bool isOk)
        {
            MyInvoker.InvokeHandler((Form)this,
                new MyParamInvokeHandler(
                    (object obj) => {
                        this.DialogResult = (DialogResult)obj;
                        this.Close();
                        return;
                    }),
                isOk ? DialogResult.OK : DialogResult.Cancel);
        }

        /// <summary>
        /// The pauses of 300, 500, 1000 and 500 ms add up to about 2.3 s before the form closes
        /// itself with OK.
        /// </summary>
        private void loadThreadFunc(object param)
        {
            System.Threading.Thread.Sleep(300);
            InvokeShowLoadInfo(string2);

            System.Threading.Thread.Sleep(500);
            InvokeShowLoadInfo(string3);

            System.Threading.Thread.Sleep(1000);
            InvokeShowLoadInfo(string4);

            System.Threading.Thread.Sleep(500);
            InvokeCloseWindow(true);
        }

        /// <summary>
        /// Runs loadThreadFunc on a worker started from Load, so the delays do not block the form's
        /// own thread.
        /// </summary>
        private void event_this_load(object sender, EventArgs e)
        {
            MyParamInvokeHandler thFunc = new MyParamInvokeHandler(this.loadThreadFunc);
            MyInvoker.InvokeHandlerThread(thFunc, null, true);
        }

        private void event_this_close(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Only the close image and the company label react to hovering; any other sender changes
        /// nothing.
        /// </summary>
        private void event_ctrl_MouseEnter(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctrl = (sender as System.Windows.Forms.Control);
            if (null == ctrl)
            {
                return;
            }

            if (ctrl == this.pictureBox_close)
            {
                (ctrl as PictureBox).Image = ResImages.close_red_24_24;
            }
            else if (ctrl == this.label_company)
            {
                (ctrl as Label).Text = versionInfo;
            }
        }

        private void event_ctrl_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Control ctrl = (sender as System.Windows.Forms.Control);
            if (null == ctrl)
            {
                return;
            }

            if (ctrl == this.pictureBox_close)
            {
                (ctrl as PictureBox).Image = ResImages.close_white_24_24;
            }
            else if (ctrl == this.label_company)
            {
                (ctrl as Label).Text = emptyVersionInfo;
            }
        }

        // member ctrl
        private IMainWindow _mainWindow;
        private System.ComponentModel.IContainer components;
        private Label label_info;
        private Label label_title;
        private ProgressBar progressBar_info;
        private PictureBox pictureBox_close;
        private ToolTip toolTip_info;
        private Label label_company;
    }
}
