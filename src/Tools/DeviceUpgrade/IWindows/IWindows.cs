/*
 * Declares the contracts the device upgrade windows program against. IUnknownWindow gives each
 * window its EM_WINDOW_TYPE. IMainWindow adds shared services (version text, a MyDES instance,
 * notifications, file dialogs, device type lookup from a type string) and creates windows through
 * AddWindow. ISubWindow links back to its main window and holds a device list, credentials, port
 * and upgrade file. Sub-windows look devices up by login id or by type, IPv4 and MAC, and their
 * progress and result setters take a row index of the kind GetDeviceIndex returns. IALWindow
 * extends ISubWindow only with starting and stopping a device search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZENNEVAN.CS.Common.Crypt;
using ZENNEVAN.CS.LIB.NetLibrary;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows
{
    /// <summary>窗口类型</summary>
    public enum EM_WINDOW_TYPE
    {
        /// <summary>
        /// Values are implicit, 0 to 3 in declaration order, so inserting a member shifts every
        /// later value.
        /// </summary>
        MainWindow,
        /// <summary>
        /// Value 1, one higher than EM_DEVICE_TYPE.ALDevice (0), so a direct cast between the two
        /// enums is off by one: EM_DEVICE_TYPE.HKDevice (1) casts to ALWindow, not HKWindow.
        /// </summary>
        ALWindow,
        HKWindow,
        /// <summary>
        /// Value 3, while EM_DEVICE_TYPE.DHDevice is 2.
        /// </summary>
        DHWindow
    }

    /// <summary>自有设备界面接口</summary>
    public interface IALWindow : ISubWindow
    {
        /// <summary>开始搜索</summary>
        void StartSearchDevices();

        /// <summary>停止搜索</summary>
        void StopSearchDevices();
    }

    /// <summary>主界面接口</summary>
    public interface IMainWindow : IUnknownWindow
    {
        /// <summary>软件版本号</summary>
        string Version { get; }

        /// <summary>软件更新日期</summary>
        string UpdateTime { get; }

        /// <summary>加解密</summary>
        MyDES _DES { get; }

        /// <summary>自有设备界面</summary>
        IALWindow _NativeWindow { get; }

        /// <summary>其他扩展界面</summary>
        List<ISubWindow> _ExtraWindows { get; }

        /// <summary>根据类型获取设备类型</summary>
        EM_DEVICE_TYPE GetDeviceType(string type);

        /// <summary>显示通知</summary>
        void ShowNotify(string info);

        /// <summary>对话文件打开</summary>
        string ShowOpenFileDialog(string title, string filter);

        /// <summary>对话文件保存</summary>
        string ShowSaveFileDialog(string title, string filter);

        /// <summary>添加窗口</summary>
        IUnknownWindow AddWindow(EM_WINDOW_TYPE type);

        /// <summary>升级设备个数</summary>
        int UpgradingDeviceCount();
    }

    /// <summary>子界面接口</summary>
    public interface ISubWindow : IUnknownWindow
    {
        /// <summary>主界面</summary>
        IMainWindow _MainWindow { get; }

        /// <summary>设备列表</summary>
        List<Device> _Devices { get; }

        /// <summary>界面句柄</summary>
        IntPtr _IntPtr { get; }

        /// <summary>升级包文件</summary>
        string _UpgradeFile { get; }

        /// <summary>用户名称</summary>
        string _UserName { get; }

        /// <summary>密码</summary>
        string _Password { get; }

        /// <summary>端口</summary>
        int _Port { get; }

        /// <summary>选择设备 IP</summary>
        string SelectedIpv4 { get; }

        /// <summary>根据登录 id 获取设备索引</summary>
        int GetDeviceIndex(uint loginId);
        
        /// <summary>获取设备索引</summary>
        int GetDeviceIndex(Device device);

        /// <summary>根据登录 id 获取设备</summary>
        Device GetDevice(uint loginId);

        /// <summary>设置升级进度</summary>
        void SetUpgradeProgress(int index, float pos);

        /// <summary>设置升级结果</summary>
        void SetUpgradeResult(int index, string info);

        /// <summary>设置升级结果描述</summary>
        void SetUpgradeResultDesc(int index, string info);

        /// <summary>更新公共信息</summary>
        bool UpdateCommonInfo();

        /// <summary>导入配置文件</summary>
        bool ImportUpgradeCfg(string cfg);

        /// <summary>导出配置文件</summary>
        bool ExportUpgradeCfg(string cfg);

        /// <summary>找到 LvItem</summary>
        ListViewItem FindListViewItem(Device device, ListView lv);

        /// <summary>查找设备</summary>
        /// <param name="ipv4">ip 协议版本号 4</param>
        /// <param name="mac">网卡</param>
        Device FindDevice(EM_DEVICE_TYPE type, string ipv4, string mac);

        /// <summary>添加设备 1</summary>
        /// <param name="ipv4">ip 协议版本号 4</param>
        /// <param name="mac">网卡</param>
        /// <returns>设备</returns>
        Device AddDevice(EM_DEVICE_TYPE type, string ipv4, string mac);

        /// <summary>添加设备 2</summary>
        void AddDevice(Device device);

        /// <summary>清除设备</summary>
        void ClearDevice();

        /// <summary>激活设备</summary>
        void ActivateDeivce(object device);

        /// <summary>启动所有升级</summary>
        void StartAllUpgrade();

        /// <summary>停止所有升级</summary>
        void StopAllUpgrade();

        /// <summary>升级设备个数</summary>
        int UpgradingDeviceCount();

        /// <summary>设置 Telnet 开关</summary>
        void SetTelnet(bool enable);
    }
    
    /// <summary>未知界面接口</summary>
    public interface IUnknownWindow
    {
        /// <summary>界面类型</summary>
        EM_WINDOW_TYPE _WndType { get; }
    }
}
