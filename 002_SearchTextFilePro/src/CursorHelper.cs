/*
 * Swaps a form's cursor for another and puts the previous cursor back when disposed, so it fits a
 * using block around a slow operation.
 */
using System;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    public class CursorHelper : IDisposable
    {
        private bool _disposed;

        private Form _owner;
        private Cursor _lastCursor;

        public static CursorHelper Set(Cursor cursor, Form owner)
        {
            return new CursorHelper(cursor, owner);
        }

        private CursorHelper(Cursor cursor, Form owner)
        {
            _owner = owner;
            _lastCursor = owner.Cursor;

            _owner.Cursor = cursor;
        }

        /// <summary>
        /// Null-tolerant helper for callers holding a CursorHelper that may not have been created.
        /// </summary>
        public static void Dispose(CursorHelper cursorHelper)
        {
            if (cursorHelper != null)
            {
                cursorHelper.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls harmless, so the old cursor is restored at
            // most once.
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (_lastCursor != null)
                    {
                        _owner.Cursor = _lastCursor;
                    }
                }
                _lastCursor = null;
                this._disposed = true;
            }
        }
    }
}
