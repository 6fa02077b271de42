/*
 * Runs a set of subscribed handlers on a background thread, next to a Device reference that it
 * only stores. Handlers are combined into one multicast delegate. Start stops any earlier thread,
 * then runs every handler in subscription order on a new thread with the given argument. Stop
 * waits 100 ms, aborts the thread if it has not finished, ignores any exception and forgets the
 * thread.
 */
using System.Threading;
using ZENNEVAN.CS.Common.Delegate;

namespace ZENNEVAN.CS.Tools.DeviceUpgrade
{
    public class DeviceThread
    {
        #region Variables

        private Device _device;

        Thread _thread = null;

        /// <summary>
        /// Null until a handler is added; removing the last handler sets it back to null, and then
        /// Start does nothing.
        /// </summary>
        private MyParamInvokeHandler _thread_handler = null;

        #endregion

        #region Constructors

        public DeviceThread()
        {
        }

        public DeviceThread(Device device)
            : this()
        {
            this._device = device;
        }

        #endregion

        #region Properties

        public Device _Device
        {
            get { return _device; }
            set { _device = value; }
        }

        #endregion

        #region Public Methods

        public void AddHandler(MyParamInvokeHandler handler)
        {
            if (handler == null) return;

            _thread_handler += handler;
        }

        public void RemoveHandler(MyParamInvokeHandler handler)
        {
            if (handler == null) return;

            _thread_handler -= handler;
        }

        public void ClearHandler()
        {
            if (_thread_handler != null)
            {
                _thread_handler = null;
            }
        }


        public void Start(object obj)
        {
            if (_thread_handler == null) return;

            this.Stop();

            // Binding Invoke captures the delegate as it is at this moment, so handlers added or
            // removed later do not change what this thread runs.
            _thread = new Thread(_thread_handler.Invoke);
            _thread.IsBackground = true;
            _thread.Start(obj);

        }

        public void Stop()
        {
            if (_thread == null)
                return;

            try
            {
                Thread.Sleep(100);

                if (_thread.ThreadState != ThreadState.Stopped)
                {
                    _thread.Abort();
                }
            }
            catch
            {
            }
            finally
            {
                _thread = null;
            }
        }

        #endregion
    }
}
