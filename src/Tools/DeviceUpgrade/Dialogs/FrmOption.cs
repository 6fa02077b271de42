/*
 * Shows the program's version and update time, both taken from the main window and formatted into
 * resource strings, under a title also read from resources.
 */
using System;

using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    public partial class FrmOption : FrmBase
    {
        System.Resources.ResourceManager rm;
        string string1;
        string string2;
        string string3;

        private IMainWindow _mainWindow;

        public FrmOption(IMainWindow mainWindow)
        {
            this.rm = new System.Resources.ResourceManager(typeof(FrmOption));
            this.string1 = this.rm.GetString("String1");
            this.string2 = this.rm.GetString("String2");
            this.string3 = this.rm.GetString("String3");
            
            InitializeComponent();
            
            // This must be set before InitializeOtherComponent runs, because that method reads
            // Version and UpdateTime from it.
            _mainWindow = mainWindow;
            
            InitializeOtherComponent();
        }

        #region private method

        /// <summary>
        /// 初始化其他组件和变量
        /// </summary>
        private void InitializeOtherComponent()
        {
            this.Title = this.string1;
            // string2 and string3 are format patterns: the value appears where a pattern holds
            // {0}, and a pattern without it shows no value.
            this.label_ver.Text = String.Format(this.string2, this._mainWindow.Version);
            this.label_update_time.Text = String.Format(this.string3, this._mainWindow.UpdateTime);
        }

        #endregion
    }
}
