using System;
using System.Windows.Forms;

using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    /// <summary>
    /// 添加升级页面：选择 WindowFactory 能创建的页面类型，确定后加到主界面并登记为扩展页面
    /// </summary>
    public partial class FrmAddPage : FrmBase
    {
        System.Resources.ResourceManager rm;
        string string1;
        string string2;

        // The page types WindowFactory creates, in the order of the combo box items.
        private readonly EM_WINDOW_TYPE[] _types = { EM_WINDOW_TYPE.ALWindow };

        public FrmAddPage()
        {
            this.rm = new System.Resources.ResourceManager(typeof(FrmAddPage));
            this.string1 = this.rm.GetString("String1");
            this.string2 = this.rm.GetString("String2");

            InitializeComponent();

            this.Title = this.string1;
            this.comboBox_type.Items.Add(this.string2);
            this.comboBox_type.SelectedIndex = 0;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            IMainWindow mainWindow = WindowFactory.GetMainWindowInstance();
            ISubWindow window = mainWindow.AddWindow(_types[this.comboBox_type.SelectedIndex]) as ISubWindow;
            mainWindow._ExtraWindows.Add(window);
            // A page closed from its tab is disposed, so it leaves the list too.
            ((Form)window).FormClosed += (s, args) => mainWindow._ExtraWindows.Remove(window);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
