using System;
using System.ComponentModel;
using System.Threading;

namespace SearchTextFilePro.Licensing
{
    /// <summary>
    /// Runs DoTask on a background thread and reports completion through a wait handle and an
    /// event.
    /// </summary>
    public abstract class SimpleAsyncTask : IDisposable
    {
        private Thread _thread;
        private ManualResetEvent _onAsyncTaskCompleted;
        private Exception _error;
        private bool _disposed;

        public Exception Error { get { return _error; } }

        public static bool TryExecute(SimpleAsyncTask instance, out Exception error, TimeSpan? timeOut)
        {
            try
            {
                // The event must exist before the thread starts, or StartTask could finish without
                // signaling it.
                using (instance._onAsyncTaskCompleted = new ManualResetEvent(false))
                {
                    instance.StartAsync();

                    // block this thread until the asyn operation completes or a timeout is reached
                    if (!instance._onAsyncTaskCompleted.WaitOne(timeOut.HasValue ? timeOut.Value : TimeSpan.FromMilliseconds(Timeout.Infinite)))
                    {
                        // timeout is reached, cancel the asynchronous task and wait for it to end:
                        // it records the abort as its error and signals the event before it is disposed
                        instance._thread.Abort();
                        instance._thread.Join();
                    }
                    // The error is read only after the worker has signaled or been joined, so it
                    // is already stored.
                    error = instance._error;
                    // Success means DoTask returned without an exception.
                    return error == null;
                }
            }
            catch (Exception exception)
            {
                error = exception;
                return false;
            }
        }

        public void StartAsync()
        {
            _thread = new Thread(StartTask);
            _thread.Name = GetType().FullName;
            // Runs as a background thread, so a pending task does not keep the process alive at
            // exit.
            _thread.IsBackground = true;
            _thread.Start();
        }

        private void StartTask()
        {
            try
            {
                DoTask();
            }
            catch (Exception exception)
            {
                _error = exception;
            }
            finally
            {
                // notify the waiting blocking thread that the task was completed, if any
                if (_onAsyncTaskCompleted != null)
                    _onAsyncTaskCompleted.Set();

                // notify the caller that the async operation completed, if any
                OnSimpleAsyncTaskCompleted(_error);
            }
        }

        /// <summary>
        /// Runs on the worker thread; anything it throws becomes the task's error.
        /// </summary>
        protected abstract void DoTask();

        public event SimpleAsyncTaskCompletedHandler SimpleAsyncTaskCompleted;

        private void OnSimpleAsyncTaskCompleted(Exception error)
        {
            // The event is raised on the worker thread, not on the caller's.
            if (SimpleAsyncTaskCompleted != null)
                SimpleAsyncTaskCompleted(this, new AsyncCompletedEventArgs(error, error != null, null));
        }

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_onAsyncTaskCompleted != null)
                        _onAsyncTaskCompleted.Dispose();
                }
                // Null afterwards, so a task that finishes late skips signaling the disposed
                // event.
                _onAsyncTaskCompleted = null;
                this._disposed = true;
            }
        }

        #endregion
    }
}
