/*
 * Entry point: picks the UI language from a registry value under the tool's uninstall key, then
 * creates the main window through WindowFactory and runs it as the application's message loop.
 */
using System;
using System.Windows.Forms;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using Microsoft.Win32;
using System.Globalization;
using System.Threading;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // read language setting
            string language = string.Empty;
            RegistryKey key, forkey; //声明注册表变量
            try
            {
                key = Registry.LocalMachine; 
                // Opened read-only under HKLM's WOW6432Node path. A missing key leaves language
                // empty.
                forkey = key.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\DeviceUpgradeTool", false);
                if (forkey != null)
                {
                    language = forkey.GetValue("Language").ToString();
                }
            }
            catch(Exception ex)
            {
                // Any registry exception is shown in a message box, and startup continues with
                // language empty.
                MessageBox.Show(ex.Message);
            }
            
            int l ;
            // TryParse leaves l at 0 for empty or non-numeric text, which falls to the default
            // branch and keeps the system UI culture.
            int.TryParse(language, out l);
            // Only 1033 and 1028 change the UI culture, and this happens before any window or
            // resource lookup, so localized resources follow it.
            switch (l)
            {
                case 1033:    // english
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                    break;
                case 1028:    // chinese
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-Hant");
                    break;
                default:
                    break;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainWindow wnd = WindowFactory.CreateWindowInstance(EM_WINDOW_TYPE.MainWindow, null) as MainWindow;
            Application.Run(wnd);
        }
    }
}
