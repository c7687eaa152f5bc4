using System;

namespace SearchTextFilePro
{
    #region Public delegates

    /// <summary>
    /// Handles the <see cref="AsyncTask.AsyncTaskStarted"/> event.
    /// </summary>
    public delegate void AsyncTaskStartedHandler(AsyncTask sender, EventArgs e);

    /// <summary>
    /// Handles the <see cref="AsyncTask.AsyncTaskProgressChanged"/> event.
    /// </summary>
    public delegate void AsyncTaskProgressChangedHandler(AsyncTask sender, AsyncTaskProgressChangedEventArgs e);

    /// <summary>
    /// Handles the <see cref="AsyncTask.AsyncTaskCompleted"/> event.
    /// </summary>
    public delegate void AsyncTaskCompletedHandler(AsyncTask sender, AsyncTaskCompletedEventArgs e);

    #endregion
}
