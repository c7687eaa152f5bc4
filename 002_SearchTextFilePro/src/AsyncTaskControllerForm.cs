using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;
using SearchTextFilePro.Properties;

namespace SearchTextFilePro
{
    /// <summary>
    /// Controls an asynchronous task, for display to the user
    /// </summary>
    public partial class AsyncTaskControllerForm : Form
    {
        #region Constructor

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            /// <param name="task"><see cref="AsyncTask"/> of whose execution we want to provide GUI</param>
            /// <param name="taskDescription">Task description</param>
            /// <param name="caption">Window caption</param>
            /// <param name="userCancelable">User can cancel the operation</param>
            public AsyncTaskControllerForm(AsyncTask task, string taskDescription, string caption, bool userCancelable)
            {
                InitializeComponent();

                Text = UIHelpers.NormalizeCaption(caption);
                // The bare description is kept so the label can be rebuilt with a phase name or a
                // percentage on every progress update.
                lblTaskDescription.Text = _taskDescription = taskDescription;
                _task = task;
                // The task raises these on its worker thread; they change the form, so they run on
                // the UI thread.
                _task.AsyncTaskProgressChanged += (s, e) => this.Invoke(new AsyncTaskProgressChangedHandler(AsyncTaskProgressChanged), s, e);
                _task.AsyncTaskCompleted += (s, e) => this.Invoke(new AsyncTaskCompletedHandler(AsyncTaskCompleted), s, e);
                btnCancel.Visible = userCancelable;
                // Cancel stays disabled until StartAsyncTask has actually started the task, so
                // cancellation is never requested for a task that is not running.
                btnCancel.Enabled = false;
                progressBar.Enabled = false;
                lblTimeRemaining.Text = string.Empty;
            }

        #endregion

        #region Properties

            /// <summary>
            /// Gets the task executed by this form
            /// </summary>
            public AsyncTask AsyncTask
            {
                get { return _task; }
            }

            /// <summary>
            /// Gets the task completed event args
            /// </summary>
            public AsyncTaskCompletedEventArgs AsyncTaskCompletedEventArgs
            {
                get { return _taskCompletedEventArgs; }
            }

        #endregion

        #region Overloads

            /// <summary>
            /// Executes the specified asynchronous task to completion and returns completion success
            /// </summary>
            /// <param name="task"><see cref="AsyncTask"/> of which we want to execute completely</param>
            /// <param name="taskDescription">Task description</param>
            /// <param name="caption">GUI caption - appended to head only</param>
            /// <param name="asynchronously">Execute asynchronously</param>
            /// <param name="owner">Form owner</param>
            /// <returns>True if user completed the execution, false if user cancelled it</returns>
            public static bool ExecuteCompletely(AsyncTask task, string taskDescription, string caption, bool asynchronously, Form owner)
            {
                return ExecuteCompletely(task, taskDescription, caption, asynchronously, true, owner);
            }

            /// <summary>
            /// Executes the specified asynchronous task to completion and returns completion success
            /// </summary>
            /// <param name="task"><see cref="AsyncTask"/> of which we want to execute completely</param>
            /// <param name="taskDescription">Task description</param>
            /// <param name="caption">GUI caption - appended to head only</param>
            /// <param name="asynchronously">Execute asynchronously</param>
            /// <param name="userCancelable">User can cancel</param>
            /// <param name="owner">Form owner</param>
            /// <returns>True if user completed the execution, false if user cancelled it</returns>
            public static bool ExecuteCompletely(AsyncTask task, string taskDescription, string caption, bool asynchronously, bool userCancelable, Form owner)
            {
                if (asynchronously)
                {
                    // Returns true only when AsyncTaskCompleted set DialogResult.OK. A cancelled
                    // task, or a dialog closed any other way, gives Cancel and so false.
                    using (AsyncTaskControllerForm asyncTaskControllerForm = new AsyncTaskControllerForm(task, taskDescription, caption, userCancelable))
                        return asyncTaskControllerForm.ShowDialog(owner) == DialogResult.OK;
                }

                // Synchronous path: the task runs on the calling thread under a wait cursor and
                // the result is always true. Exceptions from the task reach the caller.
                using (CursorHelper.Set(Cursors.WaitCursor, owner))
                {
                    task.Start();
                }

                return true;
            }

        #endregion

        #region Methods

            /// <summary>
            /// This override initializes the data and asynchronous task processing.
            /// </summary>
            /// <param name="e">Event args</param>
            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);

                // The task starts only once the dialog is shown, so progress and completion events
                // always find a visible form.
                StartAsyncTask();
            }

            /// <summary>
            /// Starts the async task
            /// </summary>
            private void StartAsyncTask()
            {
                try
                {
                    _cursorHelper = CursorHelper.Set(Cursors.AppStarting, this);
                    // If StartAsync throws, the lines below are skipped, so the cancel button and
                    // progress bar stay disabled.
                    _task.StartAsync();
                    btnCancel.Enabled = true;
                    progressBar.Enabled = true;
                    UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.Normal);
                    UIHelpers.SetTaskBarProgressValue(0, 100);
                }
                catch (AsyncTaskStillRunningException)
                {
                    // A previous run of the same task has not finished cancelling, so the dialog
                    // closes without starting anything.
                    UIHelpers.ShowErrorMessageBox(this, SearchTextFilePro.Resources.GlobalStrings.strProcessStillCancelling);
                    Close();
                }
            }

            /// <summary>
            /// Handles async task progress changed event
            /// </summary>
            /// <param name="sender">Event source</param>
            /// <param name="e">Event args</param>
            protected void AsyncTaskProgressChanged(AsyncTask sender, AsyncTaskProgressChangedEventArgs e)
            {
                // Updates are dropped once cancellation is pending or the form is closing. This
                // keeps the "cancelling" text in place and keeps controls that are being closed
                // from being touched.
                if (_task.CancelPending || _isFormClosing)
                    return;
                btnCancel.Visible = e.Cancelable;
                try
                {
                    // A null or negative percentage fails this test and is shown as indeterminate
                    // (marquee) progress.
                    if (e.ProgressPercentage >= 0)
                        ShowQuantifiableProgress(e);
                    else
                        ShowUnquantifiableProgress(e);
                }
                catch { } // Not being able to show progress is not fatal, but shouldn't happen
            }

            private void ShowUnquantifiableProgress(AsyncTaskProgressChangedEventArgs e)
            {
                lblTaskDescription.Text = string.Format("{0}{1}", _taskDescription, !string.IsNullOrWhiteSpace(e.PhaseDescription) ? " (" + e.PhaseDescription + ")" : String.Empty);
                lblTimeRemaining.Text = string.Empty;
                // The style is switched only when it changes, so repeated unquantifiable updates
                // don't reset the bar and taskbar state each time.
                if(progressBar.Style != ProgressBarStyle.Marquee)
                {
                    UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.Indeterminate);
                    progressBar.Style = ProgressBarStyle.Marquee;
                    progressBar.Update();
                }
            }

            private void ShowQuantifiableProgress(AsyncTaskProgressChangedEventArgs e)
            {
                if (progressBar.Style != ProgressBarStyle.Continuous)
                {
                    UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.Normal);
                    progressBar.Style = ProgressBarStyle.Continuous;
                    progressBar.Update();
                }
                // The taskbar gets the raw value, but the bar is clamped to 100, because setting
                // ProgressBar.Value above Maximum (default 100) throws
                // ArgumentOutOfRangeException.
                UIHelpers.SetTaskBarProgressValue(e.ProgressPercentage.Value, 100);
                progressBar.Value = e.ProgressPercentage.Value <= 100 ? e.ProgressPercentage.Value : 100;
                lblTaskDescription.Text = string.Format("{0} ({1}{2}%)", _taskDescription, !string.IsNullOrWhiteSpace(e.PhaseDescription) ? e.PhaseDescription + ": " : string.Empty, progressBar.Value);

                // An estimate needs non-zero progress, which avoids dividing by zero. It is also
                // held back for the first 5 seconds, while the rate is unreliable.
                if (progressBar.Value > 0 && _task.Duration != null && _task.Duration.Value.TotalSeconds > 5)
                {
                    UpdateEstimatedTimeRemaining(progressBar.Value);
                }
            }

            private int? _lastDisplayedSecondsRemaining = null;

            private void UpdateEstimatedTimeRemaining(int progressPercentage)
            {
                // Remaining = elapsed * (100 - p) / p. For example, 25% done after 20 s gives 20 *
                // 75 / 25 = 60 s left.
                var seconds = (int)Math.Round(((100 - progressPercentage) * _task.Duration.Value.TotalSeconds) / progressPercentage);
                // Both values are whole seconds, so a difference below 1 means the estimate is
                // unchanged and the label is not redrawn.
                if (_lastDisplayedSecondsRemaining.HasValue && Math.Abs(_lastDisplayedSecondsRemaining.Value - seconds) < 1)
                {
                    return;
                }

                _lastDisplayedSecondsRemaining = seconds;
                lblTimeRemaining.Text = string.Format(Resources.AsyncTaskControllerFormStrings.strTimeRemaining, TimeSpan.FromSeconds(seconds));
            }

            /// <summary>
            /// Handle async task completed event
            /// </summary>
            /// <param name="sender">Event source</param>
            /// <param name="e">Event args</param>
            protected void AsyncTaskCompleted(AsyncTask sender, AsyncTaskCompletedEventArgs e)
            {
                UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.NoProgress);
                if (!_isFormClosing)
                {
                    progressBar.Enabled = false;
                    lblTaskDescription.Text = _taskDescription;
                    lblTimeRemaining.Text = string.Empty;
                }
                _taskCompletedEventArgs = e;
                // DialogResult is set before Close so that ShowDialog in ExecuteCompletely returns
                // it.
                DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
                Close();
                // The cursor is also released in the FormClosing handler, so this call may run a
                // second time for the same helper.
                CursorHelper.Dispose(_cursorHelper);
            }

            /// <summary>
            /// Handle cancel button click
            /// </summary>
            /// <param name="sender">Event source</param>
            /// <param name="e">Event args</param>
            private void btnCancel_Click(object sender, EventArgs e)
            {
                // No more progress is shown once cancelling starts (see AsyncTaskProgressChanged),
                // so the bar switches to marquee until completion arrives.
                progressBar.Style = ProgressBarStyle.Marquee;
                lblTimeRemaining.Text = Resources.AsyncTaskControllerFormStrings.strCancelling;
                btnCancel.Enabled = false;
                _task.CancelAsync();
            }

            /// <summary>
            /// Handle form closing event
            /// </summary>
            /// <param name="sender">Event source</param>
            /// <param name="e">Event args</param>
            private void AsyncTaskControllerForm_FormClosing(object sender, FormClosingEventArgs e)
            {
                // The flag is set first so that progress and completion handlers stop updating
                // controls on a closing form.
                _isFormClosing = true;

                // Closing the dialog by any route asks the task to cancel.
                if (_task != null)
                    _task.CancelAsync();

                CursorHelper.Dispose(_cursorHelper);
            }

        #endregion

        #region Fields

            private bool _isFormClosing;        // True if form is closing
            private CursorHelper _cursorHelper; // Cursor helper for asynchronous task wait cursor display
            private AsyncTask _task;                        // Task
            private AsyncTaskCompletedEventArgs _taskCompletedEventArgs;    // Contains completion reason and exception if completed due to error
            private string _taskDescription;    // Task description

        #endregion
    }
}
