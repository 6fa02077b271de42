/*
 * Shows a device's description, serial number and MAC address read-only, fixes the user name to
 * admin, and asks for a password. While typing, the password box accepts only letters, digits and
 * underscores. The activate button accepts the password only when it has at least eight
 * characters, then closes with OK so the caller can read Password; Cancel closes with Cancel.
 */
using System;
using System.Text.RegularExpressions;

using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    /// <summary>
    /// 激活
    /// </summary>
    public partial class FrmActivateDevice : FrmBase
    {
        System.Resources.ResourceManager rm;
        string string1;
        string string2;
        string string3;
        string string4;
        string string5;

        private ISubWindow _wnd;
        private Device _device;
        
        public FrmActivateDevice(ISubWindow wnd, Device device)
        {
            this.rm = new System.Resources.ResourceManager(typeof(FrmActivateDevice));
            this.string1 = this.rm.GetString("String1");
            this.string2 = this.rm.GetString("String2");
            this.string3 = this.rm.GetString("String3");
            this.string4 = this.rm.GetString("String4");
            this.string5 = this.rm.GetString("String5");
            
            InitializeComponent();

            // _device must be set before InitializeOtherComponent runs, because that method copies
            // its fields into the text boxes.
            _wnd = wnd;
            _device = device;

            InitializeOtherComponent();
        }

        /// <summary>
        /// Returns the box's current text; the caller reads it once the dialog has closed with OK.
        /// </summary>
        public string Password
        {
            get
            {
                return this.textBox_pswd.Text;
            }
        }

        #region private method

        /// <summary>
        /// 初始化其他组件和变量
        /// </summary>
        private void InitializeOtherComponent()
        {
            this.Title = this.string1;
            this.textBox_device_type.Text = _device._Desc;
            this.textBox_device_sn.Text = _device._SN;
            this.textBox_mac.Text = _device._MAC;
            this.textBox_user.Text = "admin";
        }

        #endregion

        #region event

        /// <summary>
        /// 文本框的文本改变 -> 正则验证密码格式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_pswd_TextChanged(object sender, EventArgs e)
        {
            string pswd = this.textBox_pswd.Text;
            // The character class matches anything outside A–Z, a–z, 0–9 and underscore, so
            // "abc-1" is rejected and "Abc_123" passes. Clearing the box below fires this handler
            // again with an empty string, which the empty check lets straight through.
            if (!string.IsNullOrEmpty(pswd) && Regex.Match(pswd, "[^0-9a-zA-Z_]").Success)
            {
                MyMessageBox.Show(this.string3, this.string2);
                this.textBox_pswd.Text = "";
                this.textBox_pswd.Focus();
            }
        }

        private void styleButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void button_activate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBox_pswd.Text))
            {
                MyMessageBox.Show(this.string4, this.string2);
                this.textBox_pswd.Focus();
                return;
            }
            else if (this.textBox_pswd.Text.Length < 8)
            {
                // Length is counted in characters: "abc_1234" (8) passes, while "abc_123" (7)
                // lands here.
                MyMessageBox.Show(this.string5, this.string2);
                this.textBox_pswd.Focus();
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void checkBox_pswd_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off so the password shows as plain text; '*' masks it again when
            // the box is unchecked.
            this.textBox_pswd.PasswordChar = this.checkBox_pswd.Checked ? '\0' : '*';   
        }

        #endregion

    }
}
