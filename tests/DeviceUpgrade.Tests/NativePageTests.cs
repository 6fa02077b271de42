/*
 * Drives the native upgrade page's jobs against the devices answering at 127.0.0.x: searching,
 * adding a range, activating, upgrading, stopping, switching Telnet, sorting and reaching a
 * device. All tests share one native page, so each first sets up the device list it needs through
 * ClearDevice or App.AddDevices. Results are read from list view cells by IP and column. Column 1
 * holds activated Yes/No, 2 the IPv4 address, 6 the serial number, 10 the progress, 11 the upgrade
 * status and 12 its message. Upgrades run in the background, so tests wait on cell texts with
 * App.WaitFor rather than reading them at once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZENNEVAN.CS.LIB.NetLibrary;
using ZENNEVAN.CS.Tools.DeviceUpgrade;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace DeviceUpgrade.Tests
{
    /// <summary>The jobs of the native upgrade page, on the SDK stand-in.</summary>
    public class NativePageTests
    {
        /// <summary>
        /// The main window's native page, shared by every test here; its devices and settings carry
        /// over from one test to the next.
        /// </summary>
        private readonly ALWindow wnd = App.Native;

        [Fact]
        public void SearchFillsTheListWithTheDevicesOfTheFile()
        {
            App.Ui(() => wnd.ClearDevice());
            App.Ui(() => App.Click(wnd, "button_search"));
            try
            {
                // Waits up to ten seconds for seven listed devices. The second click on the search
                // button is in finally, so it happens even if this wait times out.
                App.WaitFor(() => App.Ui(() => App.List(wnd).Items.Count) == 7, 10000);
            }
            finally
            {
                App.Ui(() => App.Click(wnd, "button_search"));
            }
            // Checks one activated device, one not activated, and the serial number column.
            Assert.Equal("Yes", App.Cell(wnd, "127.0.0.9", 1));
            Assert.Equal("No", App.Cell(wnd, "127.0.0.40", 1));
            Assert.Equal("SN21", App.Cell(wnd, "127.0.0.21", 6));
        }

        [Fact]
        public void AddingARangeFindsOnlyTheDevicesInsideIt()
        {
            App.Ui(() => wnd.ClearDevice());
            App.Post(() => App.Click(wnd, "button_add"));
            FrmAddDevice frm = App.Form<FrmAddDevice>();
            App.Ui(() =>
            {
                ((ZENNEVAN.CS.Window.Controls.IPCtrl)App.Get(frm, "ipCtrl_multi_begin")).IPv4 = "127.0.0.10";
                ((ZENNEVAN.CS.Window.Controls.IPCtrl)App.Get(frm, "ipCtrl_multi_end")).IPv4 = "127.0.0.29";
                ((ZENNEVAN.CS.Window.Controls.IPCtrl)App.Get(frm, "ipCtrl_multi_submask")).IPv4 = "255.255.255.0";
                App.Call(frm, "button_multi_add_Click", frm, EventArgs.Empty);
            });
            // The page searches the range once the dialog's ShowDialog has returned, all in one call.
            App.WaitFor(() => App.Ui(() => App.List(wnd).Items.Count > 0), 5000);
            string[] ips = App.Ui(() => App.List(wnd).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).OrderBy(s => s).ToArray());
            Assert.Equal(new[] { "127.0.0.10", "127.0.0.21" }, ips);
        }

        [Fact]
        public void ActivationSetsThePasswordOnceAndRefusesASecondTime()
        {
            App.AddDevices(wnd, "127.0.0.40");
            Device device = wnd._Devices[0];
            // Runs the dialog twice on the same device: the first round sets the password, and the
            // second must fail.
            for (int i = 0; i < 2; i++)
            {
                App.Post(() => wnd.ActivateDeivce(device));
                FrmActivateDevice frm = App.Form<FrmActivateDevice>();
                App.Ui(() =>
                {
                    ((TextBox)App.Get(frm, "textBox_pswd")).Text = "newpass_123";
                    ((Button)App.Get(frm, "button_activate")).PerformClick();
                });
                // Waits until the dialog has closed before the next round or the checks.
                App.WaitFor(() => App.Ui(() => !frm.Visible));
            }
            Assert.True(device._Activated);
            Assert.Equal("Yes", App.Cell(wnd, "127.0.0.40", 1));
            // The failure of the second activation is shown in its own message box, so the test
            // waits for that box before taking messages.
            App.WaitFor(() => App.Ui(() => Application.OpenForms.OfType<FrmMessage>().Any()));
            Assert.Equal(new[] { "Activating device 127.0.0.40 failed!" }, App.TakeMessages());
        }

        [Fact]
        public void UpgradingAllDevicesEndsInSuccess()
        {
            App.AddDevices(wnd, "127.0.0.9", "127.0.0.10");
            // Uses 300,000 bytes of firmware. Both devices must reach the success status and 100%
            // progress, and .10 must show the success message in column 12.
            App.Settings(wnd, App.Firmware("fw.bin", 300000), "admin12345");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.9", 11) == "成功" && App.Cell(wnd, "127.0.0.10", 11) == "成功");
            Assert.Equal("100%", App.Cell(wnd, "127.0.0.9", 10));
            Assert.Equal("100%", App.Cell(wnd, "127.0.0.10", 10));
            Assert.Equal("设备升级成功，请不要连续升级", App.Cell(wnd, "127.0.0.10", 12));
        }

        [Fact]
        public void StoppingAnUpgradeMarksItFailed()
        {
            App.AddDevices(wnd, "127.0.0.41");
            App.Settings(wnd, App.Firmware("big.bin", 5000000), "admin12345");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            // Waits for Running so the stop hits an upgrade in progress, kept going by the
            // 5,000,000-byte file.
            App.WaitFor(() => wnd._Devices[0]._UpgradeStatus == EM_UPGRADE_STATUS.Running);
            App.Ui(() => App.Click(wnd, "button_stop_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.41", 11) == "失败");
            Assert.Equal(EM_UPGRADE_STATUS.Fail, wnd._Devices[0]._UpgradeStatus);
        }

        [Fact]
        public void TelnetIsSwitchedForTheSelectedDevices()
        {
            App.AddDevices(wnd, "127.0.0.9", "127.0.0.21");
            // Selects every row so the Telnet job acts on both devices.
            App.Ui(() => { foreach (ListViewItem item in App.List(wnd).Items) item.Selected = true; });
            App.Ui(() => App.Click(wnd, "button_telnet_on"));
            // All results arrive in a single message, with one entry per device.
            string message = App.TakeMessages().Single();
            Assert.Contains("127.0.0.9: Telnet on succeeded", message);
            Assert.Contains("127.0.0.21: Telnet on succeeded", message);
        }

        [Fact]
        public void TelnetWithoutSelectionAsksForADevice()
        {
            App.AddDevices(wnd, "127.0.0.9");
            App.Ui(() => App.Click(wnd, "button_telnet_off"));
            // With no row selected, the job only asks for a device.
            Assert.Equal(new[] { "Select a device first!" }, App.TakeMessages());
        }

        [Fact]
        public void UpgradeFailuresAreReportedPerDevice()
        {
            App.AddDevices(wnd, "127.0.0.9", "127.0.0.30");
            // A wrong password makes the login fail on .9, and that row's message cell reports it.
            App.Settings(wnd, App.Firmware("fw.bin", 1000), "wrong_password");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.9", 11) == "失败");
            Assert.Equal("设备登录失败,请确认设备已经启动！", App.Cell(wnd, "127.0.0.9", 12));

            // Appending .missing gives a path that does not exist. The empty path after it is
            // reported as an empty upgrade file rather than a missing one.
            App.Settings(wnd, App.Firmware("fw.bin", 1000) + ".missing", "admin12345");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.30", 12) == "升级文件不存在");
            App.Settings(wnd, "", "admin12345");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.30", 12) == "升级文件为空");
        }

        [Fact]
        public void EmptyFirmwareFailsInTheDevice()
        {
            App.AddDevices(wnd, "127.0.0.42");
            // A zero-byte firmware gets through the transfer, and the device then reports a
            // processing failure.
            App.Settings(wnd, App.Firmware("empty.bin", 0), "admin12345");
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.42", 11) == "失败");
            Assert.Equal("数据传输完成，设备处理失败", App.Cell(wnd, "127.0.0.42", 12));
        }

        [Fact]
        public void ASecondUpgradeWithinTwoMinutesIsRefused()
        {
            App.AddDevices(wnd, "127.0.0.21");
            App.Settings(wnd, App.Firmware("fw.bin", 1000), "admin12345");
            // Two quick clicks log in and upgrade once: the SDK's login ids count the logins.
            uint before = Login();
            App.Ui(() => { App.Click(wnd, "button_start_all"); App.Click(wnd, "button_start_all"); });
            App.WaitFor(() => App.Cell(wnd, "127.0.0.21", 11) == "成功");
            Assert.Equal(before + 2, Login());
            // A third click right after success is refused with its own message, while the status
            // cell keeps the success text.
            App.Ui(() => App.Click(wnd, "button_start_all"));
            App.WaitFor(() => App.Cell(wnd, "127.0.0.21", 12) == "不要连续升级,请确认设备已经重启！");
            Assert.Equal("成功", App.Cell(wnd, "127.0.0.21", 11));
        }

        /// <summary>
        /// Logs in to .21 on port 27778 and out again at once, returning the id so a caller can
        /// count the logins made between two calls.
        /// </summary>
        private static uint Login()
        {
            int error = 0;
            uint id = NetClient.Net_LoginDevice("127.0.0.21", 27778, "admin", "admin12345", IntPtr.Zero, ref error);
            NetClient.Net_LogoutDevice(id);
            return id;
        }

        [Fact]
        public void ClickingTheIpv4HeaderSortsNumericallyAndAgainReverses()
        {
            App.AddDevices(wnd, "127.0.0.10", "127.0.0.9", "127.0.0.21");
            Func<string[]> order = () => App.Ui(() => App.List(wnd).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
            // Column 2 is the IPv4 address. Numeric order puts .9 before .10 and .21, where plain
            // text order would give .10, .21, .9. A second click on the same column reverses the
            // order.
            App.Ui(() => App.Call(wnd, "event_listView_ColumnClick", App.List(wnd), new ColumnClickEventArgs(2)));
            Assert.Equal(new[] { "127.0.0.9", "127.0.0.10", "127.0.0.21" }, order());
            App.Ui(() => App.Call(wnd, "event_listView_ColumnClick", App.List(wnd), new ColumnClickEventArgs(2)));
            Assert.Equal(new[] { "127.0.0.21", "127.0.0.10", "127.0.0.9" }, order());
        }

        [Fact]
        public void PingAndWebPageReachTheDevice()
        {
            App.AddDevices(wnd, "127.0.0.9");
            Device device = wnd._Devices[0];
            // Ping must succeed; opening the web page is only checked not to throw.
            Assert.True(device.PingTest(false));
            device.GoWeb();
        }
    }
}
