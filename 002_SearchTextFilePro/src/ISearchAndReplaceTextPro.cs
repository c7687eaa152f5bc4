/*
 * Exception and event-argument types for an asynchronous task: completion arguments add an error
 * count to cancellation and error, and progress arguments carry an optional percentage, a phase
 * text and a cancelable flag.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SearchTextFilePro
{
	public class AsyncTaskStillRunningException : Exception
	{
		public AsyncTaskStillRunningException()
			: base()
		{ }
	}

	public class AsyncTaskCompletedEventArgs : AsyncCompletedEventArgs
	{
		public int ErrorsCounter;

		/// <summary>
		/// The parameter order differs from the base constructor, which takes the error first; user
		/// state is always null.
		/// </summary>
		public AsyncTaskCompletedEventArgs(bool cancelled, Exception error, int errorsCounter)
			: base(error, cancelled, null)
		{
			this.ErrorsCounter = errorsCounter;
		}
	}

	public class AsyncTaskProgressChangedEventArgs : EventArgs
	{
		private int? _progressPercentage = null;

		public int? ProgressPercentage
		{
			get { return this._progressPercentage; }
		}

		private string _phaseDescription = null;

		public string PhaseDescription
		{
			get { return this._phaseDescription; }
		}

		private bool _cancelable = true;

		/// <summary>
		/// Cancelable is the only member settable after construction.
		/// </summary>
		public bool Cancelable
		{
			get { return this._cancelable; }
			set { this._cancelable = value; }
		}

		public AsyncTaskProgressChangedEventArgs(int? progressPercentage, string phaseDescription, bool cancelable)
		{
			this._progressPercentage = progressPercentage;
			this._phaseDescription = phaseDescription;
			this._cancelable = cancelable;
		}
	}
}
