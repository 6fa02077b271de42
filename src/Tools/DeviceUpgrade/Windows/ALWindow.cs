/*
 * Drives one device-upgrade page. Devices found by the SDK's broadcast search or by an IP list
 * arrive through one native callback on an SDK thread. They are marshalled to the UI thread,
 * merged into the inherited device list and shown as rows of listView_devices tagged with their
 * Device. UpdateCommonInfo copies the form's upgrade settings into every device, and starting,
 * exporting and single-device upgrades call it first. The SetUpgrade methods take an index into
 * the device list and write to the row holding that device. Native structures are built in zeroed
 * unmanaged blocks that each caller frees in a finally.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using ZENNEVAN.CS.Common.Delegate;
using ZENNEVAN.CS.LIB.NetLibrary;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Components;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    /// <summary>
    /// 自有设备升级页面：搜索、添加、激活设备，批量升级与 Telnet 开关
    /// </summary>
    public partial class ALWindow : SubBaseWindow, IALWindow
    {
        /// <summary>
        /// Texts loaded from this page's resources: string1 is the caption of every message box
        /// here, string2 and string3 are the search button's idle and searching labels, and
        /// string13 and string14 fill the activated column.
        /// </summary>
        System.Resources.ResourceManager rm;
        string string1;
        string string2;
        string string3;
        string string4;
        string string5;
        string string6;
        string string7;
        string string8;
        string string9;
        string string10;
        string string11;
        string string12;
        string string13;
        string string14;

        /// <summary>
        /// Handle of the running broadcast search; 0 means none is running, and StopSearchDevices
        /// resets it to 0.
        /// </summary>
        private uint _search_handle = 0;
        // The delegate is kept in a field so native code can call it as long as the search runs.
        private fSearchDevicesCallBack _search_callback;
        /// <summary>
        /// Last clicked column and its order. They stay -1 and None until the first click, so the
        /// first click on any column sorts ascending.
        /// </summary>
        private int _sort_column = -1;
        private SortOrder _sort_order = SortOrder.None;

        // The SDK is initialised once per process, before the first page uses it.
        static ALWindow()
        {
            NetClient.Net_Init(null, IntPtr.Zero);
        }

        public ALWindow(string cfg)
        {
            // The strings are read before ImportUpgradeCfg runs, because it can show string5 and
            // string1 in a warning.
            this.rm = new System.Resources.ResourceManager(typeof(ALWindow));
            this.string1 = rm.GetString("String1");
            this.string2 = rm.GetString("String2");
            this.string3 = rm.GetString("String3");
            this.string4 = rm.GetString("String4");
            this.string5 = rm.GetString("String5");
            this.string6 = rm.GetString("String6");
            this.string7 = rm.GetString("String7");
            this.string8 = rm.GetString("String8");
            this.string9 = rm.GetString("String9");
            this.string10 = rm.GetString("String10");
            this.string11 = rm.GetString("String11");
            this.string12 = rm.GetString("String12");
            this.string13 = rm.GetString("String13");
            this.string14 = rm.GetString("String14");

            InitializeComponent();

            _wndType = EM_WINDOW_TYPE.ALWindow;
            _search_callback = new fSearchDevicesCallBack(event_search_devices_callback);
            this.textBox_user.Text = "admin";
            this.textBox_port.Text = _port.ToString();
            // A closed page ends its search here, and callbacks that still arrive after the window
            // handle is gone are dropped by MyInvoker.
            this.FormClosed += (sender, e) => StopSearchDevices();

            // When a cfg path is given the page is filled from it; on failure ImportUpgradeCfg
            // returns false and the fields keep whatever was read before the error.
            if (cfg != null)
            {
                ImportUpgradeCfg(cfg);
            }
        }

        #region 搜索与添加设备

        public void StartSearchDevices()
        {
            // A return of 0 means the search did not start, so the button keeps its idle label and
            // the next click tries again.
            _search_handle = NetClient.Net_StartSearchDevices(_search_callback, IntPtr.Zero, IntPtr.Zero);
            if (0 < _search_handle)
            {
                this.button_search.Text = this.string3;
            }
        }

        public void StopSearchDevices()
        {
            if (0 < _search_handle)
            {
                NetClient.Net_StopSearchDevices(_search_handle);
                _search_handle = 0;
            }
            this.button_search.Text = this.string2;
        }

        //搜索回调[在 SDK 线程中执行]
        private void event_search_devices_callback(IntPtr pDevSearchInfo, IntPtr pUser)
        {
            // The native struct is copied into a managed value before the callback returns. The
            // copy goes to the UI thread through a synchronous Invoke, so this SDK thread waits
            // until the row is shown.
            STU_DEVICE_SEARCH_INFO info = (STU_DEVICE_SEARCH_INFO)Marshal.PtrToStructure(pDevSearchInfo, typeof(STU_DEVICE_SEARCH_INFO));
            MyInvoker.InvokeHandler(this, new MyWindowParamInvokeHandler(ShowSearchedDevice), info);
        }

        //将搜索到的设备加入列表[在UI线程中执行]
        private void ShowSearchedDevice(object obj)
        {
            STU_DEVICE_SEARCH_INFO info = (STU_DEVICE_SEARCH_INFO)obj;
            // Only the netcard at nCurNetCardIndex supplies the IPv4 address and the network
            // settings.
            STU_SEARCH_NETCARD card = info.stuNetCardArr[info.nCurNetCardIndex];
            string ipv4 = ToText(card.IPv4_Address);
            string mac = ToText(info.szMac);

            // A device is matched by type, IPv4 and MAC, so repeated replies for one device
            // refresh its existing entry and row instead of adding a second.
            Device device = FindDevice(EM_DEVICE_TYPE.ALDevice, ipv4, mac);
            if (device == null)
            {
                device = AddDevice(EM_DEVICE_TYPE.ALDevice, ipv4, mac);
                device._RelatedSubWindow = this;
            }
            device._SearchProtocolType = info.nProtocolType;
            device._Activated = info.bActivated;
            device._DeviceType = ToText(info.szDeviceType);
            device._SN = ToText(info.szSerialNumber);
            device._SoftwareVersion = ToText(info.szSoftVersion);
            device._NetcardEthname = ToText(card.szName);
            device._IPv4SubMask = ToText(card.IPv4_SubnetMask);
            device._IPv4Gateway = ToText(card.IPv4_DefaultGateway);
            device._DhcpEnable = card.IPv4_DhcpEnable;
            device._NetParam._port = info.nDtsPort;
            device._HttpPort = info.nHttpPort;
            ShowDevice(device);
        }

        //显示设备所在行，没有则新增一行
        private void ShowDevice(Device device)
        {
            ListViewItem item = FindListViewItem(device, this.listView_devices);
            if (item == null)
            {
                // The index column gets the row count plus one when the row is created and is
                // never renumbered, so after a sort the numbers stay with their devices.
                item = new ListViewItem((this.listView_devices.Items.Count + 1).ToString());
                // Subitems are addressed by EM_COLUMN_TYPE values, so the enum has to follow the
                // column order of listView_devices; this loop makes one cell for each column up to
                // UpgradeResultDesc.
                for (int i = 1; i <= (int)EM_COLUMN_TYPE.UpgradeResultDesc; i++)
                {
                    item.SubItems.Add("");
                }
                item.SubItems[(int)EM_COLUMN_TYPE.UpgradeProgress].Text = "0%";
                // The Tag links the row to its device; the context menu and Telnet handlers read
                // the device back from it.
                item.Tag = device;
                this.listView_devices.Items.Add(item);
            }
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceActivated].Text = device._Activated ? this.string13 : this.string14;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceIpv4].Text = device._Ipv4;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceType].Text = device._DeviceType;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceDesc].Text = device._Desc;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceMAC].Text = device._MAC;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceSN].Text = device._SN;
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceSoftVer].Text = device._SoftwareVersion;
            item.SubItems[(int)EM_COLUMN_TYPE.DevicePort].Text = device._Port.ToString();
            item.SubItems[(int)EM_COLUMN_TYPE.DeviceHttpPort].Text = device._HttpPort.ToString();
        }

        //按 IP 添加设备
        private void AddDevicesByIPs()
        {
            FrmAddDevice frm = new FrmAddDevice(this);
            if (DialogResult.OK != frm.ShowDialog(this))
            {
                return;
            }

            List<string> ips = new List<string>();
            if (frm.IpAddType == 0)
            {
                ips.Add(frm.SingleIPv4.ToString());
            }
            else
            {
                uint begin = (uint)IPAddress.NetworkToHostOrder((int)frm.MultiIPv4Begin.Address);
                uint end = (uint)IPAddress.NetworkToHostOrder((int)frm.MultiIPv4End.Address);
                // szIPs holds 0x4000 / 16 = 1024 addresses.
                for (uint ip = begin; ip <= end && ips.Count < 1024; ip++)
                {
                    ips.Add(new IPAddress((uint)IPAddress.HostToNetworkOrder((int)ip)).ToString());
                }
            }

            STU_DEVICE_IP_SEARCH_INFO info = new STU_DEVICE_IP_SEARCH_INFO();
            info.dwSize = (uint)Marshal.SizeOf(typeof(STU_DEVICE_IP_SEARCH_INFO));
            info.nIpNum = ips.Count;
            info.szIPs = new char[0x4000];
            for (int i = 0; i < ips.Count; i++)
            {
                // Address i starts at char i * 16. A dotted IPv4 has at most 15 chars, so each
                // slot keeps a trailing NUL from the zeroed array.
                ips[i].CopyTo(0, info.szIPs, i * 16, ips[i].Length);
            }

            IntPtr ptr = ToNative(info, (int)info.dwSize);
            try
            {
                // ASCII gives one byte per char, all 0x4000 of them, and these are written over
                // the szIPs field after StructureToPtr.
                byte[] slots = Encoding.ASCII.GetBytes(info.szIPs);
                Marshal.Copy(slots, 0, ptr + (int)Marshal.OffsetOf(typeof(STU_DEVICE_IP_SEARCH_INFO), "szIPs"), slots.Length);
                // Replies to this search come through the same callback as the broadcast search
                // and are merged the same way.
                NetClient.Net_SearchDevicesByIPs(ptr, _search_callback, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 3000);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        public override void ClearDevice()
        {
            base.ClearDevice();
            // The base clears the device list and the rows are removed too, so the next new row is
            // numbered from 1 again.
            this.listView_devices.Items.Clear();
        }

        #endregion

        #region 激活

        public override void ActivateDeivce(object obj)
        {
            Device device = obj as Device;
            if (device == null)
            {
                return;
            }

            FrmActivateDevice frm = new FrmActivateDevice(this, device);
            if (DialogResult.OK != frm.ShowDialog(this))
            {
                return;
            }

            STU_DEVICE_ACTIVATE_INFO info = new STU_DEVICE_ACTIVATE_INFO();
            info.dwSize = (uint)Marshal.SizeOf(typeof(STU_DEVICE_ACTIVATE_INFO));
            // Each ToChars array keeps its last char as NUL; for example, size 0x10 holds at most
            // 15 chars, which fits a dotted IPv4.
            info.szMac = ToChars(device._MAC, 40);
            info.szPassword = ToChars(frm.Password, 0x40);
            info.szEncType = new char[0x20];
            info.szDeviceIpv4 = ToChars(device._Ipv4, 0x10);
            info.reserved = new byte[240];

            bool activated;
            IntPtr ptr = ToNative(info, (int)info.dwSize);
            try
            {
                activated = NetClient.Net_ActivateDevice(ptr, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }

            // On failure the device keeps its state. On success it is marked activated with the
            // new password and its row is redrawn.
            if (!activated)
            {
                MyMessageBox.Show(this, string.Format(this.string4, device._Ipv4), this.string1, MsgButton.OK, MsgType.Error);
                return;
            }
            device._Activated = true;
            device._ActivatePswd = frm.Password;
            ShowDevice(device);
        }

        #endregion

        #region 升级

        public override bool UpdateCommonInfo()
        {
            int port;
            // A port that does not parse as an int stops here with a warning, before any field or
            // device is changed.
            if (!int.TryParse(this.textBox_port.Text, out port))
            {
                MyMessageBox.Show(this, this.string5, this.string1, MsgButton.OK, MsgType.Warn);
                return false;
            }
            _upgradeFile = this.textBox_file.Text;
            _username = this.textBox_user.Text;
            _password = this.textBox_pswd.Text;
            _port = port;

            // Every device gets the same file, credentials and port and is bound to this page, all
            // under the lock that guards the device list.
            lock (_device_lock)
            {
                foreach (Device device in _devices)
                {
                    device._UpgradeFile = _upgradeFile;
                    device._NetParam._username = _username;
                    device._NetParam._password = _password;
                    device._NetParam._port = _port;
                    device._RelatedSubWindow = this;
                }
            }
            return true;
        }

        public override void StartAllUpgrade()
        {
            // The form values are pushed to the devices first, so each upgrade starts with what is
            // currently typed.
            if (!UpdateCommonInfo())
            {
                return;
            }
            lock (_device_lock)
            {
                foreach (Device device in _devices)
                {
                    device.StartUpgrade();
                }
            }
        }

        public override void StopAllUpgrade()
        {
            lock (_device_lock)
            {
                foreach (Device device in _devices)
                {
                    device.StopUpgrade();
                }
            }
        }

        public override void SetUpgradeProgress(int index, float pos)
        {
            // pos is scaled by 100 and rounded half to even; for example, 0.456 gives 46% and
            // 0.125 gives 12%.
            SetCell(index, EM_COLUMN_TYPE.UpgradeProgress, string.Format("{0}%", (int)Math.Round(pos * 100)));
        }

        public override void SetUpgradeResult(int index, string info)
        {
            SetCell(index, EM_COLUMN_TYPE.UpgradeResult, info);
        }

        public override void SetUpgradeResultDesc(int index, string info)
        {
            SetCell(index, EM_COLUMN_TYPE.UpgradeResultDesc, info);
        }

        //写设备所在行的一格[在UI线程中执行]
        private void SetCell(int index, EM_COLUMN_TYPE column, string text)
        {
            // An index outside the device list is ignored. The lock is released before the Invoke
            // below, which waits for the UI thread; holding it there could block against UI code
            // such as StartAllUpgrade, which takes the same lock.
            Device device;
            lock (_device_lock)
            {
                if (index < 0 || index >= _devices.Count)
                {
                    return;
                }
                device = _devices[index];
            }

            MyInvoker.InvokeHandler(this, new MyWindowInvokeHandler(() =>
            {
                // The row is found by its device rather than by index, so sorting the list does
                // not send the text to the wrong row, and a row already removed is skipped.
                ListViewItem item = FindListViewItem(device, this.listView_devices);
                if (item != null)
                {
                    item.SubItems[(int)column].Text = text;
                }
            }));
        }

        #endregion

        #region Telnet

        public override void SetTelnet(bool enable)
        {
            List<string> results = new List<string>();
            // Only selected rows are switched, with one call each, and every outcome goes into one
            // message joined by semicolons; with nothing selected, string10 is shown instead.
            foreach (ListViewItem item in this.listView_devices.SelectedItems)
            {
                Device device = (Device)item.Tag;
                bool ok = device.SetTelnet(SelectedIpv4, enable);
                results.Add(string.Format(ok ? this.string8 : this.string9, device._Ipv4, enable ? this.string6 : this.string7));
            }
            if (results.Count == 0)
            {
                MyMessageBox.Show(this, this.string10, this.string1);
                return;
            }
            MyMessageBox.Show(this, string.Join("; ", results), this.string1);
        }

        #endregion

        #region 升级配置文件

        public override bool ImportUpgradeCfg(string cfg)
        {
            try
            {
                Ini ini = new Ini(cfg);
                // Keys are read from the upgrade section and are the same keys ExportUpgradeCfg
                // writes.
                string password = ini.ReadVal("upgrade", "password");
                this.textBox_file.Text = ini.ReadVal("upgrade", "file");
                this.textBox_user.Text = ini.ReadVal("upgrade", "user");
                // The password is stored encrypted by the main window's MyDES; an empty value
                // stays empty and is not passed to Decrypt.
                this.textBox_pswd.Text = password == "" ? "" : WindowFactory.GetMainWindowInstance()._DES.Decrypt(password);
                this.textBox_port.Text = ini.ReadVal("upgrade", "port");
            }
            catch (Exception)
            {
                // Any failure while reading or decrypting returns false, and fields set before the
                // failure keep their new text.
                return false;
            }
            // The port is validated and the values are pushed to the devices only after every
            // field is filled.
            return UpdateCommonInfo();
        }

        public override bool ExportUpgradeCfg(string cfg)
        {
            if (!UpdateCommonInfo())
            {
                return false;
            }
            Ini ini = new Ini(cfg);
            ini.WriteVal("upgrade", "file", _upgradeFile);
            ini.WriteVal("upgrade", "user", _username);
            // Encrypt and Decrypt use the main window's single instance, so a file written here
            // reads back only with the same key.
            ini.WriteVal("upgrade", "password", WindowFactory.GetMainWindowInstance()._DES.Encrypt(_password));
            ini.WriteVal("upgrade", "port", _port.ToString());
            return true;
        }

        #endregion

        #region 事件

        private void event_search_Click(object sender, EventArgs e)
        {
            // The button toggles the search; a nonzero handle means a search is running.
            if (0 < _search_handle)
                StopSearchDevices();
            else
                StartSearchDevices();
        }

        private void event_add_Click(object sender, EventArgs e)
        {
            AddDevicesByIPs();
        }

        private void event_clear_Click(object sender, EventArgs e)
        {
            ClearDevice();
        }

        private void event_start_all_Click(object sender, EventArgs e)
        {
            StartAllUpgrade();
        }

        private void event_stop_all_Click(object sender, EventArgs e)
        {
            StopAllUpgrade();
        }

        private void event_telnet_on_Click(object sender, EventArgs e)
        {
            SetTelnet(true);
        }

        private void event_telnet_off_Click(object sender, EventArgs e)
        {
            SetTelnet(false);
        }

        private void event_browse_Click(object sender, EventArgs e)
        {
            string file = _MainWindow.ShowOpenFileDialog(this.string11, this.string12);
            // A null or empty result leaves the path unchanged.
            if (!string.IsNullOrEmpty(file))
            {
                this.textBox_file.Text = file;
            }
        }

        //点击列头排序，再次点击同一列反向排序
        private void event_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the same column flips Ascending to Descending and Descending back to
            // Ascending, while a different column always starts Ascending. For example, clicking
            // column 2 three times sorts ascending, then descending, then ascending.
            _sort_order = (e.Column == _sort_column && _sort_order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
            _sort_column = e.Column;
            this.listView_devices.ListViewItemSorter = new ListViewItemComparer(e.Column, _sort_order);
            this.listView_devices.Sort();
        }

        //右键菜单
        private void event_menu_Click(object sender, EventArgs e)
        {
            if (this.listView_devices.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected row is acted on, even when several are selected.
            Device device = (Device)this.listView_devices.SelectedItems[0].Tag;

            if (sender == this.toolStripMenuItem_activate)
            {
                ActivateDeivce(device);
            }
            else if (sender == this.toolStripMenuItem_upgrade)
            {
                // A single-device upgrade also takes the current form values first, and it does
                // not start if the port is invalid.
                if (UpdateCommonInfo())
                {
                    device.StartUpgrade();
                }
            }
            else if (sender == this.toolStripMenuItem_stop)
            {
                device.StopUpgrade();
            }
            else if (sender == this.toolStripMenuItem_ping)
            {
                device.PingTest();
            }
            else if (sender == this.toolStripMenuItem_web)
            {
                device.GoWeb();
            }
        }

        #endregion

        // Mono copies a char array field only up to its first NUL and writes no terminator, so the
        // block is zeroed first, and the IP slots, which hold several strings, are copied as bytes.
        private static IntPtr ToNative(object structure, int size)
        {
            // The caller owns the returned block and must free it with FreeHGlobal, which both
            // callers do in a finally.
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, ptr, size);
            // fDeleteOld is false because the fresh block holds no earlier structure to release.
            Marshal.StructureToPtr(structure, ptr, false);
            return ptr;
        }

        private static string ToText(char[] chars)
        {
            // Text ends at the first NUL, and null gives an empty string; for example,
            // {'1','0','\0','x'} gives "10".
            return chars == null ? "" : new string(chars).Split('\0')[0];
        }

        private static char[] ToChars(string text, int size)
        {
            char[] chars = new char[size];
            // At most size - 1 chars are copied, so the last char stays NUL. Longer text is cut,
            // and a null text throws.
            text.CopyTo(0, chars, 0, Math.Min(text.Length, size - 1));
            return chars;
        }
    }
}
