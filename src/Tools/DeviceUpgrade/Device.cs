/*
 * Represents one device found on the network. It holds the address, identity and login fields
 * shown in its row, and runs an upgrade from a file through NetClient. StartUpgrade and
 * StopUpgrade look up the device's row index in the related sub-window and run Upgrade_Start_al or
 * Upgrade_Stop_al on a worker, and they do so only for ALDevice. Upgrade_Start_al checks the file,
 * pings the device, logs in and starts the transfer with event_upgrade_callback_al as the
 * callback. That callback fills the first half of the progress bar during the transfer, then polls
 * the device through wait_for_device_al for the second half. The login and upgrade ids kept in
 * _NetParam are shared by all of these paths.
 */
using System;
using ZENNEVAN.CS.Common.Delegate;
using ZENNEVAN.CS.LIB.CommonLibrary;
using ZENNEVAN.CS.LIB.NetLibrary;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    public class Device
    {
        /// <summary>
        /// Minimum gap, 120000 ms (two minutes), that StartUpgrade requires after _LastTime. A
        /// click one minute after the last transfer ended is refused with a message.
        /// </summary>
        private const int _TIME_OUT = 2 * 60 * 1000;

        /// <summary>
        /// Passed unchanged as the last argument of Net_StartUpgrade.
        /// </summary>
        private const uint _SYNC_SIZE = 45000;

        /// <summary>
        /// Number of seconds wait_for_device_al keeps polling after the transfer before it reports
        /// failure.
        /// </summary>
        private const int WAIT_FOR_DEVICE_TIME_OUT = 60;

        private int _searchProtocolType;

        private bool _activated;
        private string _name = "";
        private EM_DEVICE_TYPE _type = EM_DEVICE_TYPE.Unknown;
        private bool _dhcpEnable;
        private string _desc = "";
        private string _ipv4 = "";
        private string _mac = "";
        private string _sn = "";
        private string _softver = "";
        private string _submask = "";
        private string _defalutGateway = "";
        private string _netCardEthname = "";
        private int _httpPort;
        private string _upgrade_file = "";
        private DeviceThread _upgrade_thread;
        private ISubWindow _releated_subwindow;
        private EM_UPGRADE_STATUS _upgrade_status;

        /// <summary>
        /// Stamped by the callback when a transfer completes or is terminated. The default date
        /// lies far in the past, so the first StartUpgrade passes the _TIME_OUT check.
        /// </summary>
        public System.DateTime _LastTime = new DateTime(2000,1,1);

        /// <summary>
        /// Kept in a field so that the delegate instance handed to Net_StartUpgrade stays reachable
        /// for as long as this Device is.
        /// </summary>
        private fUpgradeCallBack _upgrade_callback_al = null;
        private DeviceThread _get_upgrade_progress_thread = null;

        private bool _stop_get_progress = false;

        // Held by StartUpgrade's worker from its guard until the upgrade has started or failed.
        private readonly object _upgrade_lock = new object();

        /// <summary>
        /// Holds the credentials, port, login id, upgrade id and last error used by NetClient
        /// calls. A login id above zero means an open session, and an upgrade id above zero means
        /// an upgrade in progress.
        /// </summary>
        public NetParam _NetParam = new NetParam();

        //device info
        public int _SearchProtocolType
        {
            get { return _searchProtocolType; }
            set { _searchProtocolType = value; }
        }

        public bool _Activated
        {
            get { return _activated; }
            set { _activated = value; }
        }

        public string _Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public EM_DEVICE_TYPE _Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public string _DeviceType { get; set; }

        public string _Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        public string _Ipv4
        {
            get { return _ipv4; }
            set { _ipv4 = value; }
        }

        public string _MAC
        {
            get { return _mac; }
            set { _mac = value; }
        }

        public string _SN
        {
            get { return _sn; }
            set { _sn = value; }
        }

        public string _SoftwareVersion
        {
            get { return _softver; }
            set { _softver = value; }
        }

        public string _IPv4SubMask
        {
            get { return _submask; }
            set { _submask = value; }
        }

        public string _IPv4Gateway
        {
            get { return _defalutGateway; }
            set { _defalutGateway = value; }
        }

        public bool _DhcpEnable
        {
            get { return _dhcpEnable; }
            set { _dhcpEnable = value; }
        }

        public string _NetcardEthname
        {
            get { return _netCardEthname; }
            set { _netCardEthname = value; }
        }

        public string _ActivatePswd { get; set; }
        public string _NetCardIpv4 { get; set; }

        /// <summary>
        /// Read-only view of _NetParam._port, which the constructor sets to 0.
        /// </summary>
        public int _Port
        {
            get { return _NetParam._port; }
        }
        public int _HttpPort
        {
            get { return _httpPort; }
            set { _httpPort = value; }
        }
        public string _UpgradeFile
        {
            get { return _upgrade_file; }
            set { _upgrade_file = value; }
        }

        public ISubWindow _RelatedSubWindow
        {
            get { return _releated_subwindow; }
            set { _releated_subwindow = value; }
        }
        public EM_UPGRADE_STATUS _UpgradeStatus
        {
            get { return _upgrade_status; }
            set { _upgrade_status = value; }
        }

        /// <summary>
        /// Stops both worker threads if they exist. This runs only when the Device is
        /// garbage-collected, so it gives no guarantee about when they stop.
        /// </summary>
        ~Device()
        {
            if (_upgrade_thread != null)
            {
                _upgrade_thread.Stop();
            }
            if (_get_upgrade_progress_thread != null)
            {
                _get_upgrade_progress_thread.Stop();
            }
        }

        // default value
        public Device(EM_DEVICE_TYPE type, string ip, string mac)
        {
            _ipv4 = ip;
            _type = type;
            // The description follows the type: ALDevice gets the "our device" text and any other
            // type gets the "unknown device" text.
            _desc = type == EM_DEVICE_TYPE.ALDevice ? "我司设备" : "未知设备";
            _mac = mac;

            _DeviceType = "";
            _IPv4SubMask = "";
            _IPv4Gateway = "";
            _SN = "";
            _ActivatePswd = "admin123";

            _upgrade_thread = new DeviceThread(this);

            // An error of -1 and zero ids mark a device with no session and no upgrade, which is
            // what StartUpgrade's guard expects.
            _NetParam._error = -1;
            _NetParam._loginId = 0;
            _NetParam._username = "";
            _NetParam._password = "";
            _NetParam._port = 0;
            _NetParam._upgradeId = 0;

            _upgrade_callback_al = this.event_upgrade_callback_al;
            _get_upgrade_progress_thread = new DeviceThread();
        }

        // internal function
        protected bool Login_al()
        {
            // login
            _NetParam._loginId = NetClient.Net_LoginDevice(_ipv4, _NetParam._port,
                _NetParam._username, _NetParam._password, System.IntPtr.Zero, ref _NetParam._error);

            // Net_LoginDevice returns the session id and writes its error code into
            // _NetParam._error. The id is stored even when it fails, and any value of zero or
            // below counts as failure.
            if ( 0 >= _NetParam._loginId)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Closes the session only when a positive login id is held, then resets it to 0. Calling
        /// it twice, or with no login, does nothing, and it always returns true.
        /// </summary>
        protected bool Logout_al()
        {
            if (0 < _NetParam._loginId)
            {
                NetClient.Net_LogoutDevice(_NetParam._loginId);
                _NetParam._loginId = 0;
            }
            return true;
        }

        /// <summary>
        /// obj is the row index that StartUpgrade boxes. Each failed check writes progress 1.0, a
        /// failure result and a reason into that row, sets Fail, and returns before any later step
        /// runs.
        /// </summary>
        protected void Upgrade_Start_al(object obj)
        {
            Int32 index = (Int32)obj;

            _upgrade_status = EM_UPGRADE_STATUS.Prepare;
            _releated_subwindow.SetUpgradeProgress(index, 0f);
            _releated_subwindow.SetUpgradeResult(index, "升级中");
            _releated_subwindow.SetUpgradeResultDesc(index, "正在准备升级，请耐心等待");

            // 检查文件是否为空
            if (string.IsNullOrEmpty(_upgrade_file))
            {
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "升级文件为空");
                return;
            }

            if (!System.IO.File.Exists(_upgrade_file))
            {
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "升级文件不存在");
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                return;
            }

            // ping 测试
            if (!this.PingTest(false))
            {
                // PingTest is called with false so that it opens no message box from this worker
                // thread. If the 3-second ping fails, the start ends here.
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "设备无法通信,请确认设备接入网络！");
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                return;
            }

            // Drops any session left from an earlier attempt, so the login id from Login_al does
            // not overwrite an id that is still open.
            Logout_al();

            // log in
            if (!Login_al())
            {
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "设备登录失败,请确认设备已经启动！");
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                return;
            }

            // start upgrade
            System.IntPtr user = _releated_subwindow._IntPtr;
            // The sub-window's handle is passed as the user value. event_upgrade_callback_al turns
            // it back into a window with Control.FromHandle, so progress only appears if that
            // handle belongs to an ALWindow.
            _NetParam._upgradeId = NetClient.Net_StartUpgrade(_NetParam._loginId, _UpgradeFile,
                _upgrade_callback_al, user, (int)_SYNC_SIZE);

            // A non-positive upgrade id means the start failed. The session that was just opened
            // is closed before the failure is reported.
            if (0 >= _NetParam._upgradeId)
            {
                Logout_al();
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "升级准备阶段失败或发生异常！");
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                return;
            }

            // begin uprgrade
            NetClient.Net_SendUpgrade(_NetParam._upgradeId);
        }

        /// <summary>
        /// When a live upgrade id is held, this stops the upgrade, waits 20 ms, logs out, and then
        /// marks the row failed unless the upgrade had already succeeded. When no upgrade id is
        /// held, it only resets the row to a blank Prepare state.
        /// </summary>
        protected void Upgrade_Stop_al(object obj)
        {
            Int32 index = (Int32)obj;
            if (0 <= _NetParam._loginId && 0 < _NetParam._upgradeId)
            {
                NetClient.Net_StopUpgrade(_NetParam._upgradeId);
                _NetParam._upgradeId = 0;

                System.Threading.Thread.Sleep(20);
                Logout_al();
            }
            else
            {
                _upgrade_status = EM_UPGRADE_STATUS.Prepare;
                _releated_subwindow.SetUpgradeProgress(index, 0);
                _releated_subwindow.SetUpgradeResult(index, "");
                _releated_subwindow.SetUpgradeResultDesc(index, "");
                return;
            }

            // A stop after Success just clears the row. Any other status means the upgrade was
            // interrupted, so the row tells the user to restart the device.
            if (_upgrade_status != EM_UPGRADE_STATUS.Success)
            {
                _upgrade_status = EM_UPGRADE_STATUS.Fail;
                _releated_subwindow.SetUpgradeProgress(index, 1.0f);
                _releated_subwindow.SetUpgradeResult(index, "失败");
                _releated_subwindow.SetUpgradeResultDesc(index, "用户终止升级，请重启设备");
            }
            else
            {
                _upgrade_status = EM_UPGRADE_STATUS.Prepare;
                _releated_subwindow.SetUpgradeProgress(index, 0);
                _releated_subwindow.SetUpgradeResult(index, "");
                _releated_subwindow.SetUpgradeResultDesc(index, "");
            }
        }

        // Function
        public void StartUpgrade()
        {
            // GetDeviceIndex returns -1 when this device has no row, and then nothing is queued.
            Int32 index = _releated_subwindow.GetDeviceIndex(this);
            if (-1 == index)
            {
                return;
            }

            MyInvoker.InvokeHandlerThread(new MyInvokeHandler(
                () => { lock (_upgrade_lock) {
                    // This check and the guard below run on the worker thread under the device's
                    // lock, held until Upgrade_Start_al has set an upgrade id, so of two quick
                    // clicks only the first upgrades.
                    if (_upgrade_status == EM_UPGRADE_STATUS.Running || 0 < _NetParam._upgradeId)
                    {
                        return;
                    }

                    // Example: with _LastTime at 10:00:00, a click at 10:01:30 is 90000 ms later,
                    // which is below 120000, so only the message is written.
                    if (DateTime.Now.Subtract(_LastTime).TotalMilliseconds < _TIME_OUT)
                    {
                        _releated_subwindow.SetUpgradeResultDesc(index, "不要连续升级,请确认设备已经重启！");
                        return;
                    }

                    if (_type == EM_DEVICE_TYPE.ALDevice)
                    {
                        Upgrade_Start_al(index);
                    }

                    return;
                } }), true);

        }

        /// <summary>
        /// Looks up the row the same way and runs Upgrade_Stop_al on a worker. It does not take
        /// _upgrade_lock, so it can run while a start is still inside its guard.
        /// </summary>
        public void StopUpgrade()
        {
            Int32 index = _releated_subwindow.GetDeviceIndex(this);
            if (-1 == index)
            {
                return;
            }

            MyInvoker.InvokeHandlerThread(new MyInvokeHandler(
                () =>
                {
                    if (_type == EM_DEVICE_TYPE.ALDevice)
                    {
                        Upgrade_Stop_al(index);
                    }

                    return;
                }), true);
        }

        /// <summary>
        /// Copies both addresses into unmanaged ANSI strings and passes IntPtr.Zero as the local
        /// address when none is given. Any exception is swallowed and leaves the result false, and
        /// the finally block frees whichever buffers were allocated.
        /// </summary>
        public bool SetTelnet(string strLocalIp, bool bEnable)
        {
            string strDeviceIp = this._ipv4;
            bool bRetVal = false;

            IntPtr hDeviceIp = IntPtr.Zero;
            IntPtr LocalIp = IntPtr.Zero;

            try
            {
                hDeviceIp = Marshal.StringToHGlobalAnsi(strDeviceIp);

                if (!string.IsNullOrEmpty(strLocalIp))
                {
                    LocalIp = Marshal.StringToHGlobalAnsi(strLocalIp);
                }

                bRetVal = NetClient.Net_SetDeviceTelnet(bEnable, hDeviceIp, LocalIp, 2000);
            }
            catch
            {
            }
            finally
            {
                if (IntPtr.Zero != hDeviceIp)
                {
                    Marshal.FreeHGlobal(hDeviceIp);
                }
                if (IntPtr.Zero != LocalIp)
                {
                    Marshal.FreeHGlobal(LocalIp);
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Sends one ping to _ipv4 with a 3000 ms timeout. When showMsg is true, the result is
        /// shown in a box owned by the related sub-window, so that sub-window must be a Form for
        /// the cast to succeed.
        /// </summary>
        public bool PingTest(bool showMsg = true)
        {
            System.Net.NetworkInformation.PingReply pr;
            using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                pr = ping.Send(this._ipv4, 3000);
            if (System.Net.NetworkInformation.IPStatus.Success != pr.Status)
            {
                if (showMsg)
                {
                    MyMessageBox.Show((Form)this._releated_subwindow, string.Format("Ping \"{0}\" 测试失败！", this._ipv4), "提示", MsgButton.OK, MsgType.Warn);
                }
                return false;
            }

            if (showMsg)
            {
                MyMessageBox.Show((Form)this._releated_subwindow, string.Format("Ping \"{0}\" 测试成功！", this._ipv4), "提示", MsgButton.OK, MsgType.Info);
            }

            return true;
        }

        public void GoWeb()
        {
            if (string.IsNullOrEmpty(this._ipv4))
            {
                return;
            }
            System.Diagnostics.Process.Start("iexplore.exe", string.Format("http://{0}:{1}",this._ipv4, this._httpPort.ToString()));
        }

        // 设备升级完成后，设备需要一段时间完成初始化，检查设备能否提供服务
        public bool wait_for_device_al(uint loginId, System.IntPtr user)
        {
            // The window comes from the handle and the device from the login id, so progress is
            // reported for whichever listed device holds loginId.
            ALWindow wnd = (System.Windows.Forms.Control.FromHandle(user)) as ALWindow;
            if (null == (wnd as ALWindow))
            {
                return false;
            }

            Device device = wnd.GetDevice(loginId);
            if (null == device)
            {
                return false;
            }

            Int32 index = this._releated_subwindow.GetDeviceIndex(device);
            if (0 > index)
            {
                return false;
            }

            // The status buffer is allocated at the library's fixed length and zeroed, so the
            // trailing NULs can be trimmed before each comparison.
            STU_UPGRADE_PROGRESS_INFO info = new STU_UPGRADE_PROGRESS_INFO();
            info.status = new char[__RY_LIB_CONST.BUFFER_STRING_LEN_64];
            Array.Clear(info.status, 0, __RY_LIB_CONST.BUFFER_STRING_LEN_64);

            bool upgrade_status = false;

            System.DateTime begin = DateTime.Now;
            System.DateTime end = System.DateTime.Now;
            // Each pass polls with a 5000 timeout argument and checks the 60-second deadline
            // before reading the status, so a result that arrives after the deadline counts as
            // failure. "Succeed", "Succeedng", "Failed" and "Cancel" end the loop, and any other
            // status sleeps 1 s and polls again.
            while (true)
            {
                NetClient.Net_UpgradeProgress(loginId, ref info, 5000);

                end = System.DateTime.Now;
                if (WAIT_FOR_DEVICE_TIME_OUT < end.Subtract(begin).TotalSeconds)
                {
                    upgrade_status = false;
                    break;
                }

                string status = new string(info.status);

                if ("Succeed" == status.TrimEnd(new char[] { '\0' }) || "Succeedng" == status.TrimEnd(new char[] { '\0' }))
                {
                    upgrade_status = true;
                    break;
                }
                else if ("Failed" == status.TrimEnd(new char[] { '\0' }))
                {
                    upgrade_status = false;
                    break;
                }
                else if ("Cancel" == status.TrimEnd(new char[] { '\0' }))
                {
                    upgrade_status = false;
                    break;
                }
                else if ("Upgrading" == status.TrimEnd(new char[] { '\0' }))
                {
                    device._UpgradeStatus = EM_UPGRADE_STATUS.Running;
                    // The device-side percentage fills the second half of the bar. For example, 40
                    // gives 0.5 + 40 * 0.01 * 0.5 = 0.7, and 100 gives 1.0.
                    float progress = (float)info.progress * 0.01f * 0.5f;
                    wnd.SetUpgradeProgress(index, 0.5f + progress);
                    System.Threading.Thread.Sleep(1 * 1000);
                    continue;
                }
                else
                {
                    System.Threading.Thread.Sleep(1 * 1000);
                    continue;
                }
            }

            return upgrade_status;
        }

        /// <summary>
        /// Called with transfer sizes while the upgrade runs. A sendSize of -1 marks the end of the
        /// transfer, -2 marks termination, and any other value is progress. Calls with a zero
        /// handle, or a handle that is not an ALWindow, are ignored.
        /// </summary>
        public void event_upgrade_callback_al(uint loginId, uint upgradeId, int totalSize, int sendSize, System.IntPtr user)
        {
            if (System.IntPtr.Zero == user)
            {
                return;
            }

            // parent window
            ALWindow wnd = (System.Windows.Forms.Control.FromHandle(user)) as ALWindow;
            if (null == (wnd as ALWindow))
            {
                return;
            }

            float total_send_progress = 0;
            // Row updates are passed to MyInvoker.InvokeHandler with the window. The device and
            // its row are looked up again inside, so a device removed in the meantime is skipped.
            MyInvoker.InvokeHandler(wnd, new MyWindowInvokeHandler(() => {
                    // correspond to login id
                    Device device = wnd.GetDevice(loginId);
                    if (null == device)
                    {
                        return;
                    }

                    Int32 index = this._releated_subwindow.GetDeviceIndex(device);
                    if (0 > index)
                    {
                        return;
                    }

                    // The post-transfer check is moved onto a worker through InvokeHandlerThread,
                    // because wait_for_device_al sleeps and polls for up to a minute.
                    if (-1 == sendSize)
                    {
                        MyInvokeHandler ast_handler = new MyInvokeHandler(() =>
                        {

                            // begin check whether upgrade successfully
                            device._UpgradeStatus = EM_UPGRADE_STATUS.Running;
                            // _LastTime is stamped when the transfer ends, so the _TIME_OUT gap
                            // counts from this point and not from the device's final answer.
                            device._LastTime = System.DateTime.Now;
                            wnd.SetUpgradeProgress(index, (float)0.5);
                            wnd.SetUpgradeResult(index, "升级中...");
                            wnd.SetUpgradeResultDesc(index, "数据传输完成，设备正在处理......");

                            if (!wait_for_device_al(loginId, user))
                            {
                                device._UpgradeStatus = EM_UPGRADE_STATUS.Fail;
                                wnd.SetUpgradeProgress(index, 1);
                                wnd.SetUpgradeResult(index, "失败");
                                wnd.SetUpgradeResultDesc(index, "数据传输完成，设备处理失败");
                            }
                            else
                            {
                                device._UpgradeStatus = EM_UPGRADE_STATUS.Success;
                                wnd.SetUpgradeProgress(index, 1);
                                wnd.SetUpgradeResult(index, "成功");
                                wnd.SetUpgradeResultDesc(index, "设备升级成功，请不要连续升级");
                            }

                            // After the check, the upgrade id is stopped and cleared and the
                            // session is closed. This lets StartUpgrade's guard pass again once
                            // _TIME_OUT has elapsed.
                            if (0 <= _NetParam._loginId && 0 < _NetParam._upgradeId)
                            {
                                NetClient.Net_StopUpgrade(_NetParam._upgradeId);
                                _NetParam._upgradeId = 0;

                                System.Threading.Thread.Sleep(100);
                                Logout_al();
                            }

                            return;
                        });

                        MyInvoker.InvokeHandlerThread(ast_handler, true);

                        return;
                    }
                    else if (-2 == sendSize)
                    {
                        // Marks failure and stamps _LastTime. The upgrade id is not cleared here,
                        // so StartUpgrade stays blocked until StopUpgrade clears it.
                        device._UpgradeStatus = EM_UPGRADE_STATUS.Fail;

                        device._LastTime = System.DateTime.Now;
                        wnd.SetUpgradeProgress(index, 1);
                        wnd.SetUpgradeResult(index, "失败");
                        wnd.SetUpgradeResultDesc(index, "升级终止，需重新启动设备");
                        return;
                    }

                    // The transfer fills the first half of the bar. For example, 22500 of 45000
                    // bytes gives 0.5, which is shown as 0.25.
                    total_send_progress = (float)sendSize / totalSize;
                    device._UpgradeStatus = EM_UPGRADE_STATUS.Running;
                    wnd.SetUpgradeProgress(index, total_send_progress * 0.5f);
                    wnd.SetUpgradeResult(index, "升级中...");
                    wnd.SetUpgradeResultDesc(index, "");
                }));

            return;
        }
    }
}
