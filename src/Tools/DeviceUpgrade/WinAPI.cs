using System;
using System.Runtime.InteropServices;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    /// <summary>WinAPI 类导入</summary>
    public static class WinAPI
    {
        /// <summary>WM_SYSCOMMAND->在系统命令过程中发送的消息(命令类型)</summary>
        public const int WM_SYSCOMMAND = 0x0112;

        /// <summary>SC_MOVE->(命令类型)</summary>
        public const int SC_MOVE = 0xF010;

        /// <summary>HTCAPTION->客户端中的标题栏</summary>
        public const int HTCAPTION = 2;

        /// <summary>释放窗口鼠标捕获</summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>发送窗口消息</summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int IParam);
    }
}
