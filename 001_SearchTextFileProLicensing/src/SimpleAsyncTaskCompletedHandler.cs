using System.ComponentModel;

namespace SearchTextFilePro.Licensing
{
    /// <summary>
    /// Raised on the task's own thread once a SimpleAsyncTask has completed.
    /// </summary>
    public delegate void SimpleAsyncTaskCompletedHandler(SimpleAsyncTask sender, AsyncCompletedEventArgs e);
}
