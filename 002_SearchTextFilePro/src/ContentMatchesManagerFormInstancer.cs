/*
 * Builds a ContentMatchesManagerForm in edit or show mode and fills it with a file's matches under
 * a progress dialog. CreateInstance is the only entry point, because the constructor is private.
 * The constructor creates the form on the calling thread and copies the matches into a list.
 * DoTask then calls SetDisplayedMatches with two callbacks: one reports progress after each added
 * item, and one lets the form ask whether cancel was requested. The form is returned only when the
 * task completes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    public sealed class ContentMatchesManagerFormInstancer : AsyncTask, IDisposable
    {
        private string _filename;
        private List<ContentMatchInfo> _matches;
        private bool _showReplacementTexts;
        private bool _contentPatternCaseSensitive;
        private ContentMatchesManagerForm _createdInstance;

        public ContentMatchesManagerForm CreatedInstance
        {
            get { return _createdInstance; }
        }


        public static ContentMatchesManagerForm CreateInstance(
            string filename,
            IEnumerable<ContentMatchInfo> matches,
            int matchesCount,
            bool editMode,
            bool showReplacementTexts,
            bool contentPatternCaseSensitive,
            Form owner
        )
        {
            using (ContentMatchesManagerFormInstancer contentMatchesManagerFormInstancer =
                new ContentMatchesManagerFormInstancer(filename, matches, editMode, showReplacementTexts, contentPatternCaseSensitive)
            )
            {
                // Returns null when the task does not complete, e.g. on cancel, and releases the
                // form it built. The progress dialog is shown only for more than 100 matches.
                if (AsyncTaskControllerForm.ExecuteCompletely(
                        contentMatchesManagerFormInstancer,
                        ContentMatchesManagerFormStrings.strInitializingForm,
                        editMode ? ContentMatchesManagerFormStrings.strEditModeWindowText : ContentMatchesManagerFormStrings.strShowModeWindowsText,
                        matchesCount > 100,
                        owner
                ))
                    return contentMatchesManagerFormInstancer.CreatedInstance;
                contentMatchesManagerFormInstancer.CreatedInstance.Dispose();
                return null;
            }
        }

        private ContentMatchesManagerFormInstancer(
           string filename,
           IEnumerable<ContentMatchInfo> matches,
           bool editMode,
           bool showReplacementTexts,
           bool contentPatternCaseSensitive
        )
        {
            // The form is created here, on the thread that calls CreateInstance, not inside
            // DoTask.
            _createdInstance = new ContentMatchesManagerForm(editMode);
            _filename = filename;
            // The matches are copied into a list so they are enumerated only once and Count is
            // available as the progress divisor.
            _matches = new List<ContentMatchInfo>(matches);
            _showReplacementTexts = showReplacementTexts;
            _contentPatternCaseSensitive = contentPatternCaseSensitive;
        }

        protected override void DoTask()
        {
            _createdInstance.SetDisplayedMatches(
                _filename,
                _matches,
                _showReplacementTexts,
                _contentPatternCaseSensitive,
                OnItemAdded,
                RespondToPollCancelPending
            );
        }

        /// <summary>
        /// Shape of the callback that OnItemAdded fulfils, called once per item the form adds.
        /// </summary>
        public delegate void ItemAddedHandler();

        /// <summary>
        /// Shape of the callback that RespondToPollCancelPending fulfils; returning true tells the
        /// form a cancel is pending.
        /// </summary>
        public delegate bool PollCancelPendingHandler();

        private bool RespondToPollCancelPending()
        {
            // Lets SetDisplayedMatches stop filling the form when cancel is requested from the
            // progress dialog.
            return base.CancelPending;
        }

        /// <summary>
        /// Kept across calls and never reset, so the percentage is right only for a single run per
        /// instance.
        /// </summary>
        private int _countItemsAdded;
        private void OnItemAdded()
        {
            // The counter is incremented before the division. For example, with 250 matches the
            // 50th added item reports 20 percent.
            OnAsyncTaskProgressChanged((int)(100f * ++_countItemsAdded / _matches.Count));
        }

        #region IDisposable Membri di

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
