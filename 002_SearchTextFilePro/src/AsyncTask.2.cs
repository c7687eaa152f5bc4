using System;

namespace SearchTextFilePro
{
    #region Public delegates

    /// <summary>
    /// Handles the <see cref="AsyncTask.Started"/> event.
    /// </summary>
    public delegate void AsyncTaskStartedHandler(AsyncTask sender, EventArgs e);

    /// <summary>
    /// Handles the <see cref="AsyncTask.ProgressChanged"/> event.
    /// </summary>
    public delegate void AsyncTaskProgressChangedHandler(AsyncTask sender, AsyncTaskProgressChangedEventArgs e);

    /// <summary>
    /// Handles the <see cref="AsyncTask.Completed"/> event.
    /// </summary>
    public delegate void AsyncTaskCompletedHandler(AsyncTask sender, AsyncTaskCompletedEventArgs e);

    #endregion
}
