/*
 * Checks the dialog rules the upgrade jobs depend on. These are the result a message box reports
 * for each button and for its close icon, the input checks and memory of the add-device dialog,
 * and the password rules of the activation dialog. App helpers reach private controls and handlers
 * by their names, so renaming a control or handler breaks these tests. Modal dialogs are opened
 * through App.Post and then fetched with App.Form, because the call that shows them does not
 * return until they close.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Windows;
using ZENNEVAN.CS.Window.Controls;

namespace DeviceUpgrade.Tests
{
    /// <summary>The rules of the dialogs that the jobs rest on.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Each row gives the button set and the result before any click, which is also the result
        /// after closing. It then gives the results after the first button (button_ok) and the
        /// second (button_cancel). For YesNo these are No, Yes, No.
        /// </summary>
        [Theory]
        [InlineData(MsgButton.YesNo, DialogResult.No, DialogResult.Yes, DialogResult.No)]
        [InlineData(MsgButton.OKCancel, DialogResult.Cancel, DialogResult.OK, DialogResult.Cancel)]
        public void MessageButtonsGiveTheirResults(MsgButton buttons, DialogResult closed, DialogResult first, DialogResult second)
        {
            App.Ui(() =>
            {
                FrmMessage box = new FrmMessage("text", "caption", buttons, MsgType.Info);
                // A fresh box already reports the closing result, so dismissing it without any
                // button gives No or Cancel rather than None.
                Assert.Equal(closed, box.DialogResult);
                App.Call(box, "event_button_click", App.Get(box, "button_ok"), EventArgs.Empty);
                Assert.Equal(first, box.DialogResult);
                App.Call(box, "event_button_click", App.Get(box, "button_cancel"), EventArgs.Empty);
                Assert.Equal(second, box.DialogResult);
                box.Dispose();
            });
            // Shown modally and closed by its close icon, the box still answers as promised.
            DialogResult shown = DialogResult.None;
            App.Post(() => shown = MyMessageBox.ShowDialog(App.Main, "text", "caption", buttons, MsgType.Info));
            FrmMessage modal = App.Form<FrmMessage>();
            App.Ui(() => App.Click(modal, "pictureBox_close"));
            // The initial None marks that the modal call has not yet returned, so the wait ends
            // only once ShowDialog has given its answer.
            App.WaitFor(() => shown != DialogResult.None);
            Assert.Equal(closed, shown);
        }

        /// <summary>
        /// Builds an add-device dialog on the native page and fills all four address fields, so one
        /// helper serves both the single-address and the range handlers.
        /// </summary>
        private static FrmAddDevice AddDialog(string single, string begin, string end, string mask)
        {
            return App.Ui(() =>
            {
                FrmAddDevice frm = new FrmAddDevice(App.Native);
                ((IPCtrl)App.Get(frm, "ip_single")).IPv4 = single;
                ((IPCtrl)App.Get(frm, "ipCtrl_multi_begin")).IPv4 = begin;
                ((IPCtrl)App.Get(frm, "ipCtrl_multi_end")).IPv4 = end;
                ((IPCtrl)App.Get(frm, "ipCtrl_multi_submask")).IPv4 = mask;
                return frm;
            });
        }

        [Theory]
        [InlineData("button_single_add_Click", "", "10.0.0.200", "255.255.255.0", "Enter an IP address!")]
        [InlineData("button_single_add_Click", "10.0..", "10.0.0.200", "255.255.255.0", "Enter an IP address!")]
        [InlineData("button_multi_add_Click", "", "10.0.0.", "255.255.255.0", "Enter the begin and end IP addresses!")]
        [InlineData("button_multi_add_Click", "", "10.0.0.200", "255.255..", "Enter the subnet mask!")]
        [InlineData("button_multi_add_Click", "", "10.0.1.200", "255.255.255.0", "The begin and end addresses are not in one subnet!")]
        [InlineData("button_multi_add_Click", "", "10.0.0.1", "255.255.255.0", "The begin address must be below the end address!")]
        public void AddDeviceRefusesBadInput(string button, string single, string end, string mask, string message)
        {
            FrmAddDevice frm = AddDialog(single, "10.0.0.100", end, mask);
            App.Ui(() => App.Call(frm, button, frm, EventArgs.Empty));
            Assert.Equal(new[] { message }, App.TakeMessages());
            // A refused input must not close the dialog with OK.
            Assert.NotEqual(DialogResult.OK, frm.DialogResult);
        }

        [Fact]
        public void AddDeviceRemembersTheLastInput()
        {
            // Both handlers are invoked so that the single address and the range are each stored;
            // a newly built dialog must then come up with those values.
            FrmAddDevice frm = AddDialog("192.168.7.8", "10.1.2.3", "10.1.2.9", "255.255.255.0");
            App.Ui(() => App.Call(frm, "button_single_add_Click", frm, EventArgs.Empty));
            App.Ui(() => App.Call(frm, "button_multi_add_Click", frm, EventArgs.Empty));
            FrmAddDevice again = App.Ui(() => new FrmAddDevice(App.Native));
            Assert.Equal("192.168.7.8", App.Ui(() => ((IPCtrl)App.Get(again, "ip_single")).IPv4));
            Assert.Equal("10.1.2.9", App.Ui(() => ((IPCtrl)App.Get(again, "ipCtrl_multi_end")).IPv4));
        }

        [Fact]
        public void ActivationPasswordMustHaveEightAllowedCharacters()
        {
            App.AddDevices(App.Native, "127.0.0.9");
            FrmActivateDevice frm = App.Ui(() => new FrmActivateDevice(App.Native, App.Native._Devices[0]));
            TextBox pswd = (TextBox)App.Get(frm, "textBox_pswd");
            // Setting the text alone triggers the check: the hyphen is refused at once and the box
            // is emptied.
            App.Ui(() => pswd.Text = "abc-1");
            Assert.Equal(new[] { "The password may hold only letters, digits and underscores!" }, App.TakeMessages());
            Assert.Equal("", App.Ui(() => pswd.Text));
            // abc_123 has seven characters, one short of the minimum, so activation is refused
            // with the length message; abc_1234 then reaches eight and closes with OK.
            App.Ui(() => { pswd.Text = "abc_123"; App.Call(frm, "button_activate_Click", frm, EventArgs.Empty); });
            Assert.Equal(new[] { "The password needs at least 8 characters!" }, App.TakeMessages());
            App.Ui(() => { pswd.Text = "abc_1234"; App.Call(frm, "button_activate_Click", frm, EventArgs.Empty); });
            Assert.Equal(DialogResult.OK, frm.DialogResult);
        }
    }
}
