/*
 * Static entry points that build a FrmMessage and show it either modelessly or as a modal dialog,
 * with or without an owner form. Overloads without a button set or type use a single OK button
 * with the info icon. Passing an owner centres the message over that form; otherwise the message
 * is centred on the primary screen.
 */
using System.Windows.Forms;
using ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Windows
{
    /// <summary>
    /// 弹出消息窗体
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>
        /// Returns at once with no result. WinForms disposes a modelessly shown form when it
        /// closes, so no using block is needed here.
        /// </summary>
        public static void Show(string text, string caption)
        {
            new FrmMessage(text, caption, MsgButton.OK, MsgType.Info).Show();
        }

        public static void Show(string text, string caption, MsgButton msgBtn, MsgType msgType)
        {
            new FrmMessage(text, caption, msgBtn, msgType).Show();
        }

        /// <summary>
        /// ShowDialog overloads block and return the choice, then dispose the dialog. Closing
        /// without a button yields No or Cancel.
        /// </summary>
        public static DialogResult ShowDialog(string text, string caption)
        {
            using (FrmMessage frm = new FrmMessage(text, caption, MsgButton.OK, MsgType.Info)) return frm.ShowDialog();
        }

        public static DialogResult ShowDialog(string text, string caption, MsgButton msgBtn, MsgType msgType)
        {
            using (FrmMessage frm = new FrmMessage(text, caption, msgBtn, msgType)) return frm.ShowDialog();
        }

        /// <summary>
        /// The message is an owned form, so it stays above the owner and closes with it.
        /// </summary>
        public static void Show(Form owner, string text, string caption)
        {
            new FrmMessage(text, caption, MsgButton.OK, MsgType.Info).Show(owner);
        }

        public static void Show(Form owner, string text, string caption, MsgButton msgBtn, MsgType msgType)
        {
            new FrmMessage(text, caption, msgBtn, msgType).Show(owner);
        }

        public static DialogResult ShowDialog(Form owner, string text, string caption)
        {
            using (FrmMessage frm = new FrmMessage(text, caption, MsgButton.OK, MsgType.Info)) return frm.ShowDialog(owner);
        }

        public static DialogResult ShowDialog(Form owner, string text, string caption, MsgButton msgBtn, MsgType msgType)
        {
            using (FrmMessage frm = new FrmMessage(text, caption, msgBtn, msgType)) return frm.ShowDialog(owner);
        }
    }
}
