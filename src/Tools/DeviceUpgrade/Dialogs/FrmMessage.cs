/*
 * Shows a message form with a text label, an icon chosen by message type, and one or two buttons
 * chosen by button set. The constructor reads two localized strings, sizes the form from a width
 * estimate of the text, and sets the result used when no button is pressed. The Load handler then
 * sets the icon, places the buttons from that final size, and centres the form. A button click
 * sets the result that fits the button set and closes the form.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Properties;
using ZENNEVAN.CS.Window;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Components;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    public class FrmMessage : FrmBase
    {
        /// <summary>
        /// Pixels given to each width unit counted by TextLength.
        /// </summary>
        const int perPixel = 8;

        private System.ComponentModel.IContainer components;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_ok;
        private System.Windows.Forms.Label label_info;
        private System.Windows.Forms.PictureBox picIcon;
        private ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton button_cancel;

        /// <summary>
        /// Reads this form's own resources; only String1 and String2 are taken from it, to label
        /// the YesNo buttons.
        /// </summary>
        private System.Resources.ResourceManager rm;

        private string string1;
        private string string2;

        private MsgButton msgBtn;
        private MsgType msgType;


        /// <summary>
        /// 实例化一个提示窗体
        /// </summary>
        /// <param name="text">提示内容</param>
        /// <param name="caption">窗体标题</param>
        /// <param name="btn">消息按钮</param>
        /// <param name="type">消息类型</param>
        public FrmMessage(string text, string caption, MsgButton btn, MsgType type)
        {
            rm = new System.Resources.ResourceManager(typeof(FrmMessage));

            this.string1 = rm.GetString("String1");
            this.string2 = rm.GetString("String2");

            this.InitializeComponent();

            this.TopMost = true;

            this.Title = caption;

            this.label_info.Text = text;

            this.msgBtn = btn;

            this.msgType = type;

            Load += event_this_load;
            FormClosing += event_this_closing;

            this.button_ok.Click += event_button_click;
            this.button_cancel.Click += event_button_click;

            int length = this.TextLength(text);

            // Width grows with the text. For example, eight ASCII characters plus four others give
            // 8 + 8 = 16 units, which is 128 pixels, plus the icon width and a 20 pixel margin.
            // Height stays fixed at 140.
            this.Width = perPixel * length + this.picIcon.Width + 20;

            this.Height = 140;

            // This is the result when the form is closed without a button: No for YesNo, Cancel
            // otherwise. ShowDialog clears it, so event_this_closing sets No again for YesNo.
            this.DialogResult = this.msgBtn == MsgButton.YesNo ? DialogResult.No : DialogResult.Cancel;
        }

         /// <summary>
         /// Characters with a code below 127 count as one width unit and all others as two, so
         /// non-ASCII text is treated as double width.
         /// </summary>
         private int CharLength(char c)
        {
            if (c < 127)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        private int TextLength(string text)
        {
            int result = 0;

            foreach (var c in text)
            {
                result += CharLength(c);
            }

            return result;
        }

        /// <summary>
        /// Any type other than Warn or Error, including Info, shows the info image.
        /// </summary>
        private void SetIcon()
        {
            if (msgType == MsgType.Info)
            {
                picIcon.Image = ResImages.info;
            }
            else if (msgType == MsgType.Warn)
            {
                picIcon.Image = ResImages.warn;
            }
            else if (msgType == MsgType.Error)
            {
                picIcon.Image = ResImages.error;
            }
            else
            {
                picIcon.Image = ResImages.info;
            }
        }

        /// <summary>
        /// Uses the final form size, so it must run after the constructor has set Width and Height.
        /// With Width 300 and a 75 pixel button, OK alone sits at X = 150 - 37 + 5 = 118. Two
        /// buttons are centred on the one-third and two-thirds lines. Any other button set keeps
        /// the designer positions.
        /// </summary>
        private void SetButton()
        {
            if (msgBtn == MsgButton.OK)
            {
                Point ptOk = new Point();

                ptOk.X = this.Width / 2 - button_ok.Width / 2 + 5;
                ptOk.Y = this.Height - button_ok.Height - 10;

                button_ok.Location = ptOk;

                this.button_cancel.Visible = false;
            }
            else if (msgBtn == MsgButton.OKCancel)
            {
                Point ptOk = new Point();

                ptOk.X = this.Width / 3 - button_ok.Width / 2 + 5;
                ptOk.Y = this.Height - button_ok.Height - 10;

                button_ok.Location = ptOk;

                Point ptCancel = new Point();

                ptCancel.X = this.Width * 2 / 3 - button_ok.Width / 2 + 5;
                ptCancel.Y = this.Height - button_ok.Height - 10;

                button_cancel.Location = ptCancel;
            }
            else if (msgBtn == MsgButton.YesNo)
            {
                Point ptOk = new Point();

                ptOk.X = this.Width / 3 - button_ok.Width / 2 + 5;
                ptOk.Y = this.Height - button_ok.Height - 10;

                button_ok.Location = ptOk;
                // YesNo reuses the OK and Cancel buttons and only relabels them from the resource
                // strings.
                this.button_ok.Text = this.string1;

                Point ptCancel = new Point();

                ptCancel.X = this.Width * 2 / 3 - button_ok.Width / 2 + 5;
                ptCancel.Y = this.Height - button_ok.Height - 10;

                button_cancel.Location = ptCancel;
                this.button_cancel.Text = this.string2;
            }
        }

        /// <summary>
        /// The position is set by hand with Manual start. Show(owner) and ShowDialog(owner) set
        /// Owner before Load runs, so those calls centre the form over the owner. Otherwise the
        /// form is centred on the primary screen's working area.
        /// </summary>
        private void SetPostion()
        {
            if (this.Owner == null)
            {
                this.StartPosition = FormStartPosition.Manual;

                Point pt = new Point();

                int width = Screen.PrimaryScreen.WorkingArea.Width;
                int height = Screen.PrimaryScreen.WorkingArea.Height;

                pt.X = width / 2 - this.Width / 2;
                pt.Y = height / 2 - this.Height / 2;

                this.Location = pt;
            }
            else
            {
                this.StartPosition = FormStartPosition.Manual;

                Point ptOwner=this.Owner.Location;

                Point pt = new Point();

                pt.X = ptOwner.X+this.Owner.Width / 2 - this.Width / 2;
                pt.Y = ptOwner.Y+this.Owner.Height / 2 - this.Height / 2;
                
                this.Location = pt;
            }
        }

        private void LoadMsgFrame()
        {
            SetIcon();
            SetButton();
            SetPostion();
        }

        /// <summary>
        /// Layout waits for Load so that the size, message type and owner are all final.
        /// </summary>
        private void event_this_load(object sender, EventArgs e)
        {
            LoadMsgFrame();
        }

        private void event_this_closing(object sender, FormClosingEventArgs e)
        {
            // A close without a button ends a modal dialog with Cancel.
            if (msgBtn == MsgButton.YesNo && this.DialogResult == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// OK maps to Yes under YesNo, and Cancel maps to No. Close is still needed because setting
        /// DialogResult ends only a modal dialog, not a form shown with Show.
        /// </summary>
        private void event_button_click(object sender, EventArgs e)
        {
            if (sender == button_ok)
            {
                if (msgBtn == MsgButton.YesNo)
                {
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (sender == button_cancel)
            {
                if (msgBtn == MsgButton.YesNo)
                {
                    this.DialogResult = DialogResult.No;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }

            this.Close();
        }

        /// <summary>
        /// The components container owns both StyleButtons, which InitializeComponent created with
        /// it.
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
        /// ApplyResources loads each control's localized text, size and position. The icon and
        /// button texts set here are defaults that SetIcon and SetButton may replace.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessage));
            this.button_ok = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            this.label_info = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.button_cancel = new ZENNEVAN.CS.Tools.DeviceUpgrade.Components.StyleButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.button_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.button_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.button_ok.ForeColor = System.Drawing.Color.White;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = false;
            // 
            // label_info
            // 
            resources.ApplyResources(this.label_info, "label_info");
            this.label_info.Name = "label_info";
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Image = global::ZENNEVAN.CS.Tools.DeviceUpgrade.ResImages.info;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.button_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkOrange;
            this.button_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DarkOrange;
            this.button_cancel.ForeColor = System.Drawing.Color.White;
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = false;
            // 
            // FrmMessage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.label_info);
            this.Controls.Add(this.button_ok);
            this.Name = "FrmMessage";
            this.Controls.SetChildIndex(this.button_ok, 0);
            this.Controls.SetChildIndex(this.label_info, 0);
            this.Controls.SetChildIndex(this.picIcon, 0);
            this.Controls.SetChildIndex(this.button_cancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
