/*
 * Hands out window instances by type. The main window is created lazily once and then shared,
 * while each ALWindow request builds a new window with the given cfg, which is otherwise unused.
 */
using System.Windows.Forms;

using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    public class WindowFactory
    {
        /// <summary>
        /// Stays null until the first GetMainWindowInstance call.
        /// </summary>
        private static IWindows.IMainWindow _mainWindow = null;
        public static IWindows.IMainWindow GetMainWindowInstance()
        {
            if (_mainWindow == null)
            {
                _mainWindow = new Windows.MainWindow();
            }
            return _mainWindow;
        }

        public static IWindows.IUnknownWindow CreateWindowInstance(IWindows.EM_WINDOW_TYPE type, string cfg =null)
        {
            IWindows.IUnknownWindow window = null;

            // Types without a case return null.
            switch (type)
            {
                case IWindows.EM_WINDOW_TYPE.MainWindow:
                    window = GetMainWindowInstance();
                    break;
                case IWindows.EM_WINDOW_TYPE.ALWindow:
                    window = new ALWindow(cfg);
                    break;
            }

            return window;
        }

    }
}
