/*
 * Lets the user pick either one IPv4 address or a begin–end range inside one subnet, validates the
 * choice, and hands it back through public fields after closing with OK. IpAddType tells the
 * caller which fields are filled: 0 means SingleIPv4, and 1 means MultiIPv4Begin, MultiIPv4End and
 * MultiSubMask. Accepted values are stored under section "ip" of config.ini in the startup folder,
 * under keys single, multiBegin, multiEnd and mask, and are loaded into the inputs the next time
 * the dialog opens.
 */
using System;
using System.Net;
using System.Windows.Forms;

using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    /// <summary>
    /// 添加设备
    /// </summary>
    public partial class FrmAddDevice : FrmBase
    {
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

        /// <summary>
        /// Its _WndType picks the dialog title in InitializeOtherComponent.
        /// </summary>
        private ISubWindow _wnd;
        //添加类型
        public int IpAddType;
        //单IP添加
        public IPAddress SingleIPv4;
        //多IP添加
        public IPAddress MultiIPv4Begin;
        public IPAddress MultiIPv4End;
        public IPAddress MultiSubMask;
        //初始化
        public Ini ini = new Ini(Application.StartupPath + "\\config.ini");

        /// <summary>
        /// Resource strings are loaded before InitializeComponent, and _wnd is stored before
        /// InitializeOtherComponent, which reads both.
        /// </summary>
        public FrmAddDevice(ISubWindow wnd)
        {
            this.rm = new System.Resources.ResourceManager(typeof(FrmAddDevice));
            this.string1 = this.rm.GetString("String1");
            this.string2 = this.rm.GetString("String2");
            this.string3 = this.rm.GetString("String3");
            this.string4 = this.rm.GetString("String4");
            this.string5 = this.rm.GetString("String5");
            this.string6 = this.rm.GetString("String6");
            this.string7 = this.rm.GetString("String7");
            this.string8 = this.rm.GetString("String8");
            this.string9 = this.rm.GetString("String9");

            InitializeComponent();

            _wnd = wnd;
            InitializeOtherComponent();
        }

        #region private method

        /// <summary>
        /// 初始化其他组件和变量
        /// </summary>
        private void InitializeOtherComponent()
        {
            // ALWindow uses string1 and HKWindow uses string2; any other window type, DHWindow
            // included, uses string3.
            string title = _wnd._WndType == EM_WINDOW_TYPE.ALWindow ? this.string1 : _wnd._WndType == EM_WINDOW_TYPE.HKWindow ? this.string2 : this.string3;
            this.Title = title;

            // Puts the initial focus on the single-address input, which sits on the first tab.
            this.ip_single.Select();

            //IP 地址
            ip_single.IPv4 = ini.ReadVal("ip", "single");
            // ReadVal gives an empty string for an absent key, so the inputs start blank on a
            // first run. The mask input also takes its stored value here in place of the
            // designer's 255.255.255.0.
            ipCtrl_multi_begin.IPv4 = ini.ReadVal("ip", "multiBegin");
            ipCtrl_multi_end.IPv4 = ini.ReadVal("ip", "multiEnd");
            ipCtrl_multi_submask.IPv4 = ini.ReadVal("ip", "mask");
        }

        /// <summary>
        /// Maps each of the three window types to the device type of the same family, and anything
        /// else to Unknown.
        /// </summary>
        private EM_DEVICE_TYPE GetDeviceType(EM_WINDOW_TYPE type)
        {
            if (EM_WINDOW_TYPE.ALWindow == type)
            {
                return EM_DEVICE_TYPE.ALDevice;
            }
            else if (EM_WINDOW_TYPE.HKWindow == type)
            {
                return EM_DEVICE_TYPE.HKDevice;
            }
            else if (EM_WINDOW_TYPE.DHWindow == type)
            {
                return EM_DEVICE_TYPE.DHDevice;
            }
            else
            {
                return EM_DEVICE_TYPE.Unknown;
            }
        }

        #endregion

        #region event

        /// <summary>
        /// 单IP添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_single_add_Click(object sender, EventArgs e)
        {
            //验证数据
            if (!IPAddress.TryParse(this.ip_single.IPv4, out _))
            {
                // Any text that IPAddress.TryParse rejects, such as a blank input, stops here,
                // leaving the public fields and the ini file unchanged.
                MyMessageBox.Show(this.string5,this.string4);
                return;
            }

            IpAddType = 0;

            // The text was checked above as a full address, so Parse does not throw here.
            SingleIPv4 = IPAddress.Parse(this.ip_single.IPv4);
            
            //保存数据
            ini.WriteVal("ip", "single", SingleIPv4.ToString());

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void button_multi_add_Click(object sender, System.EventArgs e)
        {
            //验证数据
            if (!IPAddress.TryParse(this.ipCtrl_multi_begin.IPv4, out _) || !IPAddress.TryParse(this.ipCtrl_multi_end.IPv4, out _))
            {
                MyMessageBox.Show(this.string6, this.string4);
                return;
            }

            //验证数据
            if (!IPAddress.TryParse(this.ipCtrl_multi_submask.IPv4, out _))
            {
                MyMessageBox.Show(this.string7, this.string4);
                return;
            }

            //验证数据
            IPAddress ipv4Begin = IPAddress.Parse(this.ipCtrl_multi_begin.IPv4);
            // All three texts parse without throwing, because each one passed TryParse above.
            IPAddress ipv4End = IPAddress.Parse(this.ipCtrl_multi_end.IPv4);
            IPAddress subMask = IPAddress.Parse(this.ipCtrl_multi_submask.IPv4);
            if ((ipv4Begin.Address & subMask.Address) != (ipv4End.Address & subMask.Address))
            {
                MyMessageBox.Show(this.string8, this.string4);
                return;
            }
            else if ((uint)IPAddress.NetworkToHostOrder((int)ipv4Begin.Address) >= (uint)IPAddress.NetworkToHostOrder((int)ipv4End.Address))
            {
                MyMessageBox.Show(this.string9, this.string4);
                return;
            }
          
            IpAddType = 1;

            this.MultiIPv4Begin = ipv4Begin;
            this.MultiIPv4End = ipv4End;
            this.MultiSubMask = subMask;
            
            //保存数据
           
            ini.WriteVal("ip", "multiBegin", MultiIPv4Begin.ToString());
            // The values are written only after every check has passed, so a refused range never
            // reaches the ini file.
            ini.WriteVal("ip", "multiEnd", MultiIPv4End.ToString());
            ini.WriteVal("ip", "mask", MultiSubMask.ToString());

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void tabControl_all_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the single-address tab; any other index is the range tab, where the begin
            // input takes focus.
            if (this.tabControl_all.SelectedIndex == 0)
            {
                this.ip_single.Focus();
            }
            else
            {
                this.ipCtrl_multi_begin.Focus();
            }
        }
        #endregion
    }
}
