using System.Threading;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Common.Delegate
{
    /// <summary>无参委托</summary>
    public delegate void MyInvokeHandler();

    /// <summary>窗口无参委托</summary>
    public delegate void MyWindowInvokeHandler();

    /// <summary>带参委托</summary>
    public delegate void MyParamInvokeHandler(object param);

    /// <summary>窗口带参委托</summary>
    public delegate void MyWindowParamInvokeHandler(object param);

    /// <summary>
    /// Runs handlers on a control's UI thread or on a new thread. The window overloads take a Form,
    /// so a bare lambda passed with a Form picks them over the control overload.
    /// </summary>
    public static class MyInvoker
    {
        /// <summary>在控件所属线程中执行</summary>
        public static void InvokeHandler(Control control, MyParamInvokeHandler handler, object param)
        {
            if (control.InvokeRequired)
                Invoke(control, handler, param);
            else
                handler(param);
        }

        /// <summary>在窗口所属线程中执行</summary>
        public static void InvokeHandler(Form window, MyWindowInvokeHandler handler)
        {
            if (window.InvokeRequired)
                Invoke(window, handler);
            else
                handler();
        }

        /// <summary>在窗口所属线程中执行</summary>
        public static void InvokeHandler(Form window, MyWindowParamInvokeHandler handler, object param)
        {
            if (window.InvokeRequired)
                Invoke(window, handler, param);
            else
                handler(param);
        }

        /// <summary>
        /// A control whose window is already gone (closed or disposed) takes no more handlers: the
        /// call is dropped instead of throwing on the calling thread.
        /// </summary>
        private static void Invoke(Control control, System.Delegate handler, params object[] args)
        {
            try { control.Invoke(handler, args); }
            catch (System.InvalidOperationException) when (!control.IsHandleCreated) { }
        }

        /// <summary>在新线程中执行</summary>
        public static void InvokeHandlerThread(MyInvokeHandler handler, bool isBackground)
        {
            Thread thread = new Thread(() => handler());
            thread.IsBackground = isBackground;
            thread.Start();
        }

        /// <summary>在新线程中执行</summary>
        public static void InvokeHandlerThread(MyParamInvokeHandler handler, object param, bool isBackground)
        {
            Thread thread = new Thread(() => handler(param));
            thread.IsBackground = isBackground;
            thread.Start();
        }
    }
}
