/*
 * Lists the choices for message prompts: which buttons appear (OK, OK/Cancel, Yes/No) and the
 * prompt's severity.
 */
namespace ZENNEVAN.CS.Tools.DeviceUpgrade.Dialogs
{
    /// <summary>提示框样式</summary>
    public enum MsgButton
    {
        OK,

        OKCancel,

        YesNo
    }

    /// <summary>提示框类型</summary>
    public enum MsgType
    {
        /// <summary>信息</summary>
        Info,

        /// <summary>警告</summary>
        Warn,

        /// <summary>错误</summary>
        Error
    }
}
