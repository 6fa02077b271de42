/*
 * Exercises the main window and its pages: exporting and importing upgrade settings, adding an
 * extra page, the close confirmation with and without running upgrades, the splash screen's early
 * close, the help manual and the caption buttons. Tests that end the program run through
 * App.InNewProgram, so the shared main window used by the other tests survives. Wherever an action
 * opens a modal dialog, it is started with App.Post and the dialog is fetched with App.Form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZENNEVAN.CS.Tools.DeviceUpgrade;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.IWindows;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;

namespace DeviceUpgrade.Tests
{
    /// <summary>Settings files, extra pages, closing, help and the window's own buttons.</summary>
    public class MainWindowTests
    {
        [Fact]
        public void ExportThenImportRestoresTheSettingsWithTheirPasswordEncrypted()
        {
            ALWindow wnd = App.Native;
            string muf = Path.Combine(App.Dir, "settings.muf");
            // Settings get known values, are written to the file, then cleared before import, so
            // the asserted values can only have come from the file.
            App.Settings(wnd, "/fw/v2.bin", "Secret_99");
            App.Ui(() => ((TextBox)App.Get(wnd, "textBox_port")).Text = "4000");
            Assert.True(App.Ui(() => wnd.ExportUpgradeCfg(muf)));
            App.Settings(wnd, "", "");
            Assert.True(App.Ui(() => wnd.ImportUpgradeCfg(muf)));
            // The password must not appear as plain text in the exported file, yet import must
            // give it back unchanged.
            Assert.DoesNotContain("Secret_99", File.ReadAllText(muf));
            Assert.Equal(new object[] { "/fw/v2.bin", "admin", "Secret_99", 4000 }, new object[] { wnd._UpgradeFile, wnd._UserName, wnd._Password, wnd._Port });
            // Clears the settings again so later tests on the shared native page start without
            // them.
            App.Settings(wnd, "", "");
        }

        [Fact]
        public void AnAddedPageIsRegisteredActiveAndCountedWhenClosing()
        {
            App.Post(() => App.Click(App.Main, "pictureBox_add"));
            FrmAddPage frm = App.Form<FrmAddPage>();
            App.Ui(() => ((Button)App.Get(frm, "button_ok")).PerformClick());
            App.WaitFor(() => App.Main._ExtraWindows.Count == 1);
            ALWindow page = (ALWindow)App.Main._ExtraWindows[0];
            Assert.Same(page, App.ActiveContent());
            try
            {
                App.AddDevices(page, "127.0.0.10");
                // A 5,000,000-byte firmware keeps the upgrade running long enough for the close
                // attempt to find it in progress.
                App.Settings(page, App.Firmware("big.bin", 5000000), "admin12345");
                App.Ui(() => App.Click(page, "button_start_all"));
                App.WaitFor(() => App.Main.UpgradingDeviceCount() == 1);
                App.Ui(() => App.Click(App.Main, "pictureBox_close"));
                // With one device upgrading, closing shows a refusal instead of the exit question,
                // and the window stays visible.
                Assert.Equal(new[] { "Devices are upgrading, the tool cannot exit now!" }, App.TakeMessages());
                Assert.True(App.Main.Visible);
            }
            finally
            {
                // Stops the upgrade and closes the page even if an assert failed, so no running
                // upgrade or extra page carries into later tests.
                App.Ui(() => page.StopAllUpgrade());
                App.WaitFor(() => App.Main.UpgradingDeviceCount() == 0);
                App.Ui(() => page.Close());
            }
            // Closing the page removes it from the extra windows and makes the native page the
            // active content again.
            Assert.Empty(App.Main._ExtraWindows);
            Assert.Same(App.Main._NativeWindow, App.ActiveContent());
        }

        [Fact]
        public void OneClickOnCloseAsksOnceAndNoKeepsTheWindow()
        {
            App.Post(() => App.Click(App.Main, "pictureBox_close"));
            FrmMessage ask = App.Form<FrmMessage>();
            Assert.Equal("Exit the batch upgrade tool?", App.Ui(() => ((Label)App.Get(ask, "label_info")).Text));
            App.Ui(() => ((Button)App.Get(ask, "button_cancel")).PerformClick());
            App.WaitFor(() => App.Ui(() => !Application.OpenForms.OfType<FrmMessage>().Any()));
            // Leaves time for a second confirmation to appear; none may, because one click must
            // ask only once.
            System.Threading.Thread.Sleep(500);
            Assert.Empty(App.TakeMessages());
            Assert.True(App.Ui(() => App.Main.Visible));
        }

        [Fact]
        public void YesClosesTheExtraPagesAndTheNativePageAndEndsTheProgram()
        {
            // Runs in a separate program because answering Yes ends it.
            App.InNewProgram(CloseWithAnExtraPage);
        }

        static void CloseWithAnExtraPage()
        {
            List<Exception> errors = App.Errors();
            App.Post(() => App.Click(App.Main, "pictureBox_add"));
            FrmAddPage frm = App.Form<FrmAddPage>();
            App.Ui(() => ((Button)App.Get(frm, "button_ok")).PerformClick());
            App.WaitFor(() => App.Main._ExtraWindows.Count == 1);
            Form page = (Form)App.Main._ExtraWindows[0];
            App.Post(() => App.Click(App.Main, "pictureBox_close"));
            FrmMessage ask = App.Form<FrmMessage>();
            App.Ui(() => ((Button)App.Get(ask, "button_ok")).PerformClick());
            // Allows five seconds for the whole shutdown.
            App.WaitFor(() => App.Main.IsDisposed, 5000);
            // The extra page and the native page must both be disposed along with the main window,
            // with no error recorded.
            Assert.True(page.IsDisposed && ((Form)App.Main._NativeWindow).IsDisposed);
            Assert.Empty(errors);
        }

        [Fact]
        public void ClosingTheSplashEarlyAsksOnceAndNoKeepsTheProgramRunning()
        {
            // keepSplash leaves the splash screen up, so its close icon can be clicked while
            // loading is still going on.
            App.InNewProgram(CloseTheSplashEarly, keepSplash: true);
        }

        static void CloseTheSplashEarly()
        {
            List<Exception> errors = App.Errors();
            App.Post(() => App.Click(App.Splash, "pictureBox_close"));
            FrmMessage ask = App.Form<FrmMessage>();
            App.Ui(() => ((Button)App.Get(ask, "button_cancel")).PerformClick());
            // The loader thread still shows two texts and closes the splash with OK, about two
            // seconds after it started.
            Thread.Sleep(3000);
            // Answering No must not be followed by another question. Once loading ends, the main
            // window shows and the splash is hidden.
            Assert.Empty(App.TakeMessages());
            Assert.True(App.Ui(() => App.Main.Visible && !App.Splash.Visible));
            Assert.Empty(errors);
        }

        [Fact]
        public void TheManualLiesBesideTheProgramForHelp()
        {
            string dir = Path.GetDirectoryName(typeof(WindowFactory).Assembly.Location);
            // The manual must lie next to the program's assembly. Clicking help is then only
            // checked not to throw.
            Assert.True(File.Exists(Path.Combine(dir, "批量升级工具操作手册.docx")));
            App.Ui(() => App.Click(App.Main, "pictureBox_help"));
        }

        [Fact]
        public void DraggingAndMinimisingRunThroughTheUser32StandIn()
        {
            // Without a window manager the X server keeps the window's state, so only the calls
            // themselves are checked here.
            App.Ui(() =>
            {
                // The handler is called directly with empty event arguments, which is enough to
                // reach its drag call.
                App.Call(App.Main, "event_this_move_MouseDown", App.Main, EventArgs.Empty);
                App.Click(App.Main, "pictureBox_min");
            });
        }
    }
}
