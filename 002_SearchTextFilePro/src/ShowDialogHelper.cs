using System;
using System.Linq;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Helper class which overrides '.ShowDialog(Form owner)' to ensure the child form does not own a taskbar icon.
    /// Implements 'IDisposable' so it can be used within a 'using' block to ensure correct form behaviour even if
    /// error conditions arise and 'ShowDialog(Form owner)' is never called.
    /// </summary>
    public class ShowDialogHelper : IDisposable
    {
        private bool _disposed;
        private Form _callee;
        private Form _caller;
        private bool? _showInTaskBar = null;

        /// <summary>
        /// Static factory method - Must be used to instantiate this class to ensure correct 'using' usage in client code.
        /// </summary>
        public static ShowDialogHelper Create(Form callee, Form caller)
        {
            return new ShowDialogHelper(callee, caller);
        }

        /// <summary>
        /// Wrapper method for Form.ShowDialog(Form owner) so it behaves as if the child form does not own a Taskbar icon.
        /// </summary>
        public DialogResult ShowDialog()
        {
            // Saves the caller's taskbar setting before forcing it on, so Dispose can put it back;
            // it stays null if ShowDialog is never reached, and then Dispose leaves the caller
            // alone.
            _showInTaskBar = _caller.ShowInTaskbar;
            // The owner must stay on the taskbar while the modal child hides its own button, or
            // the app would have no taskbar entry during the dialog.
            _caller.ShowInTaskbar = true;
            _callee.ShowInTaskbar = false;
            _callee.Icon = _caller.Icon;
            return _callee.ShowDialog(_caller);
        }

        /// <summary>
        /// Null-tolerant so a finally block can call it even when Create never returned.
        /// </summary>
        public static void Dispose(ShowDialogHelper showDialogHelper)
        {
            if (showDialogHelper != null)
            {
                showDialogHelper.Dispose();
            }
        }

        /// <summary>
        /// Private constructor because we must instantiate 'ShowDialogHelper' from 'Create()' to ensure correct client code behaviour.  
        /// </summary>
        private ShowDialogHelper(Form callee, Form caller)
        {
            _callee = callee;
            _caller = caller;
        }

        public void Dispose()
        {
            // Dispose of our resources
            this.Dispose(true);

            // Now suppress the the finalizer on this object.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Invoked by the Dispose() method.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing, so the caller's setting is restored at most once.
            if (_disposed)
                return;

            if (disposing)
                if (_showInTaskBar != null)
                    _caller.ShowInTaskbar = (bool)_showInTaskBar;

            _disposed = true;            
        }
    }
}
