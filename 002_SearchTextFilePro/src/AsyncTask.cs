/*
 * Runs a subclass's DoTask on its own background thread and reports start, progress and completion
 * through events. StartAsync creates the thread with the chosen apartment state and sets the busy
 * flag. The thread then runs Start, which resets the flags and error count, stamps the start time,
 * raises the started event, calls DoTask, and raises completion with either null or the caught
 * exception. Afterwards Start stamps the end time and clears the busy flag. Cancelling only sets a
 * flag, which DoTask can read through CancelPending.
 */
using System;
using System.Threading;

namespace SearchTextFilePro
{
	public abstract class AsyncTask
	{
		public virtual event AsyncTaskStartedHandler AsyncTaskStarted;
		public virtual event AsyncTaskProgressChangedHandler AsyncTaskProgressChanged;
		public virtual event AsyncTaskCompletedHandler AsyncTaskCompleted;

		/// <summary>
		/// Local-time stamps. Both stay null until the first run, and the end stays null while a
		/// run is in progress.
		/// </summary>
		protected DateTime? _startTime = null;
		protected DateTime? _endTime = null;

		private Thread _thread;
		private ApartmentState _apartmentState;

		private bool _isBusy;
		private bool _cancelPending;
		private bool _isCompleted;

		/// <summary>
		/// Reset to zero by each Start; subclasses add to it, and its final value goes to the
		/// completion event.
		/// </summary>
		protected int _errorsCounter;

		public bool IsBusy { get {	return _isBusy; } }
		public bool CancelPending { get { return _cancelPending; } }
		public bool IsCompleted { get { return _isCompleted; } }
		public int ErrorsCounter { get { return _errorsCounter; } }

		protected void SetApartmentState(ApartmentState apartmentState)
		{
			_apartmentState = apartmentState;
		}
		public virtual void StartAsync()
		{
			// Calling StartAsync again during an active run throws instead of starting a second
			// thread.
			if (_isBusy)
				throw new AsyncTaskStillRunningException();

			_thread = new Thread(this.Start);
			// The apartment state must be set before the thread starts; the default matches
			// SetApartmentState never having been called.
			if (_thread.GetApartmentState() != _apartmentState)
				_thread.SetApartmentState(_apartmentState);
			_thread.Name = this.GetType().FullName + " AsyncThread";
			_thread.IsBackground = true;
			// The busy flag is raised before the thread starts, so a short task cannot clear it
			// before it is set.
			_isBusy = true;
			_thread.Start();
		}
		public virtual void CancelAsync()
		{
			// Nothing interrupts the thread. Start resets this flag to false, so it only affects a
			// run that is already past that reset.
			_cancelPending = true;
		}

		public TimeSpan? Duration
		{
			get
			{
				// For example, a 10:00:00 start and a 10:00:05 end give five seconds. While
				// running, the time is measured to now; before any run the result is null.
				if (_startTime.HasValue)
				{
					TimeSpan duration;
					if (_endTime.HasValue)
						duration = _endTime.Value.Subtract(_startTime.Value);
					else
						duration = DateTime.Now.Subtract(_startTime.Value);
					return duration;
				}
				return null;
			}
		}

		public void Start()
		{
			_errorsCounter = 0;
			_cancelPending = false;
			_isCompleted = false;
			_startTime = DateTime.Now;
			_endTime = null;

			try
			{
				OnAsyncTaskStarted();
				DoTask();
				// An exception thrown by a completed handler here is caught below, which raises
				// completion again with that exception.
				OnAsyncTaskCompleted(null);
			}
			catch (Exception ex)
			{
				OnAsyncTaskCompleted(ex);
			}
			finally
			{
				// Runs whether or not DoTask threw, so IsBusy always ends false. Completion
				// handlers still see IsBusy as true.
				_endTime = DateTime.Now;
				_isBusy = false;
			}
		}

		protected abstract void DoTask();

		#region events invocation
		protected virtual void OnAsyncTaskStarted()
		{
			if (AsyncTaskStarted != null)
				AsyncTaskStarted(this, EventArgs.Empty);
		}
		protected virtual void OnAsyncTaskProgressChanged(int? progressPercentage, string phaseDescription, bool cancelable)
		{
			if (AsyncTaskProgressChanged != null)
				AsyncTaskProgressChanged(this, new AsyncTaskProgressChangedEventArgs(progressPercentage, phaseDescription, cancelable));
		}
		/// <summary>
		/// These overloads default cancelable to true and any omitted percentage or description to
		/// null.
		/// </summary>
		protected virtual void OnAsyncTaskProgressChanged(int? progressPercentage, string phaseDescription)
		{
			OnAsyncTaskProgressChanged(progressPercentage, phaseDescription, true);
		}

		protected virtual void OnAsyncTaskProgressChanged(int? progressPercentage, bool cancelable)
		{
			OnAsyncTaskProgressChanged(progressPercentage, null, cancelable);
		}
		protected virtual void OnAsyncTaskProgressChanged(string phaseDescription, bool cancelable)
		{
			OnAsyncTaskProgressChanged(null, phaseDescription, cancelable);
		}
		protected virtual void OnAsyncTaskProgressChanged(int? progressPercentage)
		{
			OnAsyncTaskProgressChanged(progressPercentage, null, true);
		}
		protected virtual void OnAsyncTaskProgressChanged(string phaseDescription)
		{
			OnAsyncTaskProgressChanged(null, phaseDescription, true);
		}
		protected virtual void OnAsyncTaskCompleted(Exception error)
		{
			// Set before the handlers run. The cancel flag passed with the event lets them tell a
			// cancelled run from a finished one.
			_isCompleted = true;

			if (AsyncTaskCompleted != null)
				AsyncTaskCompleted(this, new AsyncTaskCompletedEventArgs(_cancelPending, error, _errorsCounter));
		}
		#endregion
	}
}
