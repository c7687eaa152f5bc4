using System;
using System.Text;
using System.IO;
using System.Threading;

namespace SearchTextFilePro
{
	/// <summary>
	/// Provides a method to open file with a timeout.
	/// </summary>
	public class AsyncFileOpener : IDisposable
	{
		/// <summary>
		/// The exception is thrown if the file cannot be opened within a timeout.
		/// </summary>
        public class TimeOutExpiredException : IOException
		{
			public TimeOutExpiredException(int timeOutSeconds) : base((string.Format("Timeout expired ({0} seconds)", timeOutSeconds))) { }
		}
		private bool _disposed;
		private string _fileName;
		private Encoding _encoding;
		private StreamReader _openedStreamReader = null;
		private Exception _catchedException = null;
		private StreamReader OpenedStreamReader
		{
			get { return _openedStreamReader; }
		}
		private Exception CatchedException
		{
			get { return _catchedException; }
		}
		private bool HasSucceeded
		{
			get
			{
				// Success needs both no exception and a reader, since an aborted thread leaves
				// neither set.
				return _catchedException == null && _openedStreamReader != null;
			}
		}
		// not a public method since it does not have timeout parameter,
		// it is better to use the other of the Open methods.
		private AsyncFileOpener(string fileName, Encoding encoding)
		{
			_fileName = fileName;
			_encoding = encoding;
		}
		/// <summary>
		/// Opens the specified file and returns the StreamReader object.
		/// </summary>
		/// <param name="fileName">The name of the file to be opened.</param>
		/// <param name="encoding">The file encoding.</param>
		/// <param name="timeOutSeconds">If <paramref name="timeOutSeconds">timeOutSeconds</paramref> is less than or equeal to zero, timeout is not used.</param>
		/// <exception cref="TimeOutExpiredException">If the file cannot be opened within a timeout.</exception>
		/// <returns>The StreamReader.</returns>
		public static StreamReader Open(string fileName, Encoding encoding, int timeOutSeconds)
		{
			// we dont need timeout, let's just open the file
			if (timeOutSeconds <= 0)
				return encoding == null ? new StreamReader(fileName, true) : new StreamReader(fileName, encoding, true);

			// let's try to open file with timeout
			using (AsyncFileOpener openHelper = new AsyncFileOpener(fileName, encoding))
			{
				// The open runs on its own thread so the caller can stop waiting after the
				// timeout; results come back through the fields, not return values.
				Thread thread = new Thread(new ThreadStart(openHelper.TryOpen));
				thread.Start();
				// Join takes milliseconds, so 5 seconds waits up to 5000 ms. A very large value
				// overflows the int multiplication.
				if (!thread.Join(timeOutSeconds * 1000))
				{ // timeout expired
					// After the abort the reader field may still be null, which makes HasSucceeded
					// false and turns this into a timeout error below.
					thread.Abort();
				}
				// A caught exception from the worker is rethrown here on the calling thread; only
				// when there is none is the timeout reported.
				if (!openHelper.HasSucceeded)
					throw openHelper.CatchedException == null ? new TimeOutExpiredException(timeOutSeconds) : openHelper.CatchedException;

				StreamReader openedStreamReader = openHelper.OpenedStreamReader;
				// Clearing the field hands ownership to the caller, so Dispose at the end of the
				// using block does not close the returned reader.
				openHelper._openedStreamReader = null;
				return openedStreamReader;
			}
		}
		/// <summary>
		/// Opens the specified file within a timeout and returns the StreamReader object.
		/// If an exception occurs while opening file, the procedure does not throw (re-throw) an exception,
		/// <paramref name="exception">exception</paramref> parameter used to deal with it.
		/// </summary>
		/// <param name="fileName">The name of the file to be opened.</param>
		/// <param name="encoding">The file encoding.</param>
		/// <param name="timeOutSeconds">If <paramref name="timeOutSeconds">timeOutSeconds</paramref> is less than or equeal to zero, timeout is not used.</param>
		/// <param name="openedFileStream">The StreamReader object if function succeded and null if failed.</param>
		/// <param name="exception">Exception if function failed (if function succeded the <paramref name="exception">exception</paramref> parameter is null).</param>
		/// <returns>True if function succeded.</returns>
		public static bool TryOpen(string fileName, Encoding encoding, int timeOutSeconds, out StreamReader openedFileStream, out Exception exception)
		{
			openedFileStream = null;
			exception = null;
			try
			{
				// Open either returns a reader or throws, so reaching the return means the out
				// reader is set.
				openedFileStream = Open(fileName, encoding, timeOutSeconds);
				return true;
			}
			catch (Exception e)
			{
				exception = e;
				// Open only assigns the out value after it returns, so on an exception this is
				// still null here.
				if (openedFileStream != null)
					openedFileStream.Close();
				return false;
			}
		}
		// the main idea of this procedure is this:
		// this procedure has no arguments because it is executed on
		// the new thread, so it is not possible to pass parameters directly,
		// there are memeber variables, _fileName and _encoding, to fix this.
		// secondly, an exception might occur inside thread anywhere, e.g. exception
		// will fail the procedure executing on the new thread uncaughted, if exception
		// occurs on different thread than main thread, the procedure in the main thread
		// where exceptions are handled by user code does not know anything about that.
		// the _catchedException field is used to handle this, it fixes two problems:
		// if an exception occurs on different thread, it is now catched by this procedure.
		// and the caught exception is passed to main procedure trough the _catchedException field.
		private void TryOpen()
		{
			try
			{
				// Every exception is stored rather than left to escape, because an unhandled
				// exception on this worker thread would never reach the caller.
				_openedStreamReader = _encoding == null ? new StreamReader(_fileName, true) : new StreamReader(_fileName, _encoding, true);
			}
			catch (Exception e)
			{
				_catchedException = e;
				return;
			}
		}
		/// <summary>
		/// <see cref="IDisposable.Dispose">IDisposable.Dispose</see>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Implementation according to <see cref="IDisposable">IDisposable</see> pattern.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Repeated Dispose calls do nothing after the first.
			if (_disposed)
				return;

			// Only a reader the caller never took is closed here; a handed-over reader was already
			// cleared from the field.
			if (disposing && _openedStreamReader!=null)
				_openedStreamReader.Dispose();

			_openedStreamReader = null;

			_disposed = true;
		}
	}
}
