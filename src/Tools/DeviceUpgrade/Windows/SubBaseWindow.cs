/*
 * Base for dockable document windows that hold a list of devices and expose upgrade settings
 * through read-only properties. The list methods that take _device_lock do not interleave with
 * each other during lookups, additions, clearing and counting. The Load handler fills in the main
 * window reference and the window handle, so those stay null and IntPtr.Zero until the window has
 * loaded. The upgrade, import, export and refresh members are virtual hooks that do nothing or
 * return false here, leaving the real behavior to subclasses.
 */
using ZENNEVAN.CS.Window.UI.Docking;
using System.Collections.Generic;
using System;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    public class SubBaseWindow : DockContent, IWindows.ISubWindow, IWindows.IUnknownWindow
    {
        /// <summary>
        /// Defaults to ALWindow; AddDevice(Device) maps this value to the device type it stamps on
        /// each added device.
        /// </summary>
        protected IWindows.EM_WINDOW_TYPE _wndType = IWindows.EM_WINDOW_TYPE.ALWindow;
        protected IWindows.IMainWindow _mainWindow = null;

        protected string _importCfg = null;
        protected string _exportCfg = null;
        protected List<Device> _devices = null;
        protected string _upgradeFile = null;
        /// <summary>
        /// Every method here that searches, adds to, clears or counts _devices takes this lock.
        /// </summary>
        protected object _device_lock = new object();
        private IntPtr _int_ptr = IntPtr.Zero;
        protected string _username = "";
        protected string _password = "";
        protected int _port = 27778;
        protected string _search_ipv4_start = "";
        protected string _search_ipv4_end = "";
        protected Timer _timer = new Timer();

        public SubBaseWindow()
        {
            InitializeComponent();
            InitializeOtherComponent();
        }

        public IntPtr _IntPtr { get { return _int_ptr; } }
        public IWindows.IMainWindow _MainWindow { get { return _mainWindow; } }
        public IWindows.EM_WINDOW_TYPE _WndType { get { return _wndType; } }
        public List<Device> _Devices
        {
            get { return _devices; }
            set
            {
                _devices = value;
            }
        }
        public string _UpgradeFile { get { return _upgradeFile; } }
        public string _UserName { get { return _username; } }
        public string _Password { get { return _password; } }
        public int _Port { get { return _port; } }
        public string _Search_IPv4_Start { get { return _search_ipv4_start; } }
        public string _Search_IPv4_End { get { return _search_ipv4_end; } }
        public Timer _Timer { get { return _timer; } }
        public string SelectedIpv4 { get { return ""; } }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubBaseWindow));
            this.SuspendLayout();
            // 
            // SubBaseWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 278);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SubBaseWindow";
            this.Text = "BaseWindow";
            this.ResumeLayout(false);
        }

        private void InitializeOtherComponent()
        {
            // The list exists from construction, so the device methods can be called before Load.
            _devices = new List<Device>();
            this.CloseButton = true;
            this.CloseButtonVisible = true;
            // With HideOnClose false, closing the tab closes the window rather than hiding it for
            // reuse.
            this.HideOnClose = false;
            // Limits docking to the document area, so the window opens as a tab there.
            this.DockAreas = DockAreas.Document;
            this.Load += new EventHandler(event_this_load);
        }

        private void event_this_load(System.Object sender, System.EventArgs e)
        {
            // Gets the shared instance from WindowFactory, which creates the main window if none
            // exists yet.
            _mainWindow = WindowFactory.GetMainWindowInstance();

            // Reading Handle here records the native window handle, which exists by the time Load
            // fires.
            _int_ptr = Handle;
        }

        /// <summary>
        /// Scans the list in order and returns the index of the first device whose _loginId
        /// matches, or -1. IndexOf searches the list again to turn the match into an index.
        /// </summary>
        public virtual int GetDeviceIndex(uint loginId)
        {
            lock (_device_lock)
            {
                foreach(Device device in _devices)
                {
                    if (device._NetParam._loginId == loginId)
                    {
                        return _devices.IndexOf(device);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Gives the same kind of result as the loginId overload but matches with ==, returning -1
        /// when the instance is not in the list.
        /// </summary>
        public virtual int GetDeviceIndex(Device device)
        {
            lock (_device_lock)
            {
                foreach (Device d in _devices)
                {
                    if (d == device)
                    {
                        return _devices.IndexOf(d);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the first device with the given login id, or null if none matches.
        /// </summary>
        public virtual Device GetDevice(uint loginId)
        {
            lock (_device_lock)
            {
                foreach (Device device in _devices)
                {
                    if (device._NetParam._loginId == loginId)
                    {
                        return device;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// This method is empty here, so calls on a window that does not override it have no
        /// effect.
        /// </summary>
        public virtual void SetUpgradeProgress(int index, float pos)
        {

        }

        public virtual void SetUpgradeResult(int index, string info)
        {

        }
        public virtual void SetUpgradeResultDesc(int index, string info)
        {

        }

        /// <summary>
        /// This method and the import and export methods below return false unless overridden.
        /// </summary>
        public virtual bool UpdateCommonInfo()
        {
            return false;
        }

        public virtual bool ImportUpgradeCfg(string cfg)
        {
            return false;
        }

        public virtual bool ExportUpgradeCfg(string cfg)
        {
            return false;
        }

        public virtual ListViewItem FindListViewItem(Device device, ListView lv)
        {
            // Locks the ListView object itself and matches Tag by reference, because Tag is typed
            // as object.
            lock (lv)
            {
                foreach(ListViewItem lvi in lv.Items)
                {
                    if (lvi.Tag == device)
                    {
                        return lvi;
                    }
                }
            }

            return null;
        }
        public virtual Device FindDevice(EM_DEVICE_TYPE type, string ipv4, string mac)
        {
            lock (_device_lock)
            {
                Device fd = null;
                foreach(Device device in _devices)
                {
                    // Type, IPv4 and MAC must all match. The first match wins, and null is
                    // returned if none matches.
                    if (device._Type == type && device._Ipv4 == ipv4 && device._MAC == mac)
                    {
                        fd = device;
                        break;
                    }
                }
                return fd;
            }
        }
        /// <summary>
        /// Appends a new Device without checking for an existing one with the same type, IPv4 and
        /// MAC; FindDevice is the method that does that lookup.
        /// </summary>
        public virtual Device AddDevice(EM_DEVICE_TYPE type, string ipv4, string mac)
        {
            lock (_device_lock)
            {
                Device device = new Device(type, ipv4, mac);
                _devices.Add(device);
                return device;
            }
        }
        public virtual void AddDevice(Device device)
        {
            // A null device is ignored without error.
            if(device == null)
            {
                return;
            }

            EM_DEVICE_TYPE type;
            lock (_device_lock)
            {
                // Overwrites the device's own type with the one implied by this window's type. A
                // window type with no mapping gives Unknown.
                type = (_wndType == IWindows.EM_WINDOW_TYPE.ALWindow) ? EM_DEVICE_TYPE.ALDevice : 
                    ((_wndType == IWindows.EM_WINDOW_TYPE.HKWindow) ? EM_DEVICE_TYPE.HKDevice :
                    ((_wndType == IWindows.EM_WINDOW_TYPE.DHWindow) ? EM_DEVICE_TYPE.DHDevice : EM_DEVICE_TYPE.Unknown));
                device._Type = type;
                _devices.Add(device);
            }
        }
        public virtual void ClearDevice()
        {
            lock (_device_lock)
            {
                _devices.Clear();
            }
        }
        public virtual void StartAllUpgrade()
        {

        }
        public virtual void StopAllUpgrade()
        {

        }

        public virtual void SetTelnet(bool enable)
        {

        }

        /// <summary>
        /// Counts the devices whose _UpgradeStatus is Running at the moment of the call, while
        /// holding the lock.
        /// </summary>
        public int UpgradingDeviceCount()
        {
            lock (_device_lock)
            {
                int count = 0;
                foreach(var d in _devices)
                {
                    if(d._UpgradeStatus == EM_UPGRADE_STATUS.Running)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }

        public virtual void ActivateDeivce(object device)
        {
        }

        public virtual void RefreshDevice()
        {
        }
    }
}
