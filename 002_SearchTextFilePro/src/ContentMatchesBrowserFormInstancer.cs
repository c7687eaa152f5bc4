/*
 * Builds a ContentMatchesBrowserForm for one matched file in two steps, each run under a progress
 * dialog. The constructor first exports the file and its matches to an HTML reader through
 * ExportResultsHelper. It records cancellation or failure in its fields instead of throwing. Then,
 * when run as a task on an STA thread, DoTask reads that HTML into a string and passes it to the
 * form's Init. It reports progress for reading, and for rendering through the web browser
 * callback. TryCreateInstance drives both steps and hands the form, or the error, to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    public sealed class ContentMatchesBrowserFormInstancer : AsyncTask, IDisposable
    {
        private string _matchedFileName;
        private Encoding _matchedFileEncoding;
        private IEnumerable<ContentMatchInfo> _matches;
        private int _matchesCount;
        private bool _showReplacementText;
        private Form _owner;
        private Exception _error;
        private TextReader _htmlStream;
        private long _htmlLength;
        private ContentMatchesBrowserForm _createdInstance;

        public static bool TryCreateInstance(
            FileInfo matchedFile,
            Encoding matchedFileEncoding,
            IEnumerable<ContentMatchInfo> matches,
            int matchesCount,
            bool showReplacementText,
            Form owner,
            out ContentMatchesBrowserForm createdInstance,
            out Exception error
        )
        {
            error = null;
            createdInstance = null;

            // Files over 1048576 bytes (1 MiB) need the user's confirmation; declining returns
            // false with error left null.
            if (matchedFile.Length > 1048576 && !UIHelpers.Confirm(
                    String.Format(ContentMatchesBrowserFormStrings.strWarningBigFile, matchedFile.Name, Helpers.FormatFileSize(matchedFile.Length)),
                    ContentMatchesBrowserFormStrings.strBrowseMatches,
                    true,
                    owner
            ))
            {
                return false;
            }
                    
            using (ContentMatchesBrowserFormInstancer contentMatchesBrowserFormInstancer =
                new ContentMatchesBrowserFormInstancer(matchedFile.FullName, matchedFileEncoding, matches, matchesCount, showReplacementText, owner)
            )
            {
                // The constructor does the HTML export and records any failure in _error instead
                // of throwing; a cancelled or failed export creates no form, so the task never runs.
                if (contentMatchesBrowserFormInstancer._createdInstance == null)
                {
                    error = contentMatchesBrowserFormInstancer._error;
                    return false;
                }
                else
                {
                    bool result =
                        AsyncTaskControllerForm.ExecuteCompletely(
                            contentMatchesBrowserFormInstancer,
                            ContentMatchesBrowserFormStrings.strCreatingBrowserInstance,
                            ContentMatchesBrowserFormStrings.strBrowseMatches,
                            matchesCount > 100,
                            owner
                        );

                    createdInstance = contentMatchesBrowserFormInstancer._createdInstance;
                    error = contentMatchesBrowserFormInstancer._error;
                    // A form whose building was cancelled is never shown, so it is released.
                    if (!result)
                        createdInstance.Dispose();
                    // True only when the task completed, no error was recorded and a form exists.
                    return result && error == null && createdInstance != null;
                }
            }
        }

        public ContentMatchesBrowserFormInstancer(
            string matchedFileName,
            Encoding matchedFileEncoding,
            IEnumerable<ContentMatchInfo> matches,
            int matchesCount,
            bool showReplacementText,
            Form owner
        )
        {
            _matchedFileName = matchedFileName;
            _matchedFileEncoding = matchedFileEncoding;
            _matches = matches;
            _matchesCount = matchesCount;
            _showReplacementText = showReplacementText;
            _owner = owner;

            // The task thread is set to single-threaded apartment before it runs, because DoTask
            // drives the form's web browser control, which needs STA.
            SetApartmentState(ApartmentState.STA);

            try
            {
                // If the export dialog does not complete, for example on cancel, this returns
                // early with both _createdInstance and _error null. TryCreateInstance then returns
                // false with no error.
                if (!TryGetMatchedFileHtmlStream(_matchedFileName, _matchedFileEncoding, _matches, _matchesCount, _showReplacementText, _owner, out _htmlStream, out _htmlLength))
                {
                    return;
                }

                // A completed export that produced no stream is turned into an error naming the
                // file; the catch below stores it in _error.
                if (_htmlStream == null)
                {
                    throw new Exception(String.Format(ExportResultsDialogStrings.strMaybeNotATextFile, Path.GetFileName(_matchedFileName)));
                }

                _createdInstance = new ContentMatchesBrowserForm();
            }
            catch (Exception ex)
            {
                // Any failure leaves _createdInstance null, so TryCreateInstance reports this
                // exception and never runs the task.
                _error = ex;
            }
        }

        private static bool TryGetMatchedFileHtmlStream(
            string matchedFileName,
            Encoding matchedFileEncoding,
            IEnumerable<ContentMatchInfo> matches,
            int matchesCount,
            bool showReplacementText,
            Form owner,
            out TextReader htmlStream,
            out long htmlLength
        )
        {
            // The helper is set up to write the matched file with its matches as an HTML stream.
            // ItemsToBeExported uses the count supplied by the caller.
            ExportResultsHelper exportResultsHelper =
                new ExportResultsHelper(ExportResultsFormat.MatchedFileHtmlStream, ContentMatchesBrowserFormStrings.strPhase1, ContentMatchesBrowserFormStrings.strPhase2)
                {
                    MatchedFileName = matchedFileName,
                    MatchedFileEncoding = matchedFileEncoding,
                    Matches = matches,
                    ItemsToBeExported = matchesCount,
                    ShowReplacementText = showReplacementText
                };

            bool result = AsyncTaskControllerForm.ExecuteCompletely(
                exportResultsHelper,
                ContentMatchesBrowserFormStrings.strInitializingHtml,
                ContentMatchesBrowserFormStrings.strBrowseMatches,
                true,
                owner
            );

            // The outputs are read even when the dialog did not complete; the caller decides from
            // the returned flag.
            htmlStream = exportResultsHelper.OutputHtmlStream;
            htmlLength = exportResultsHelper.OutputHtmlLength;

            return result;
        }


        protected override void DoTask()
        {
            // The whole HTML is read before Init is called. Init gets webBrowser_ProgressChanged
            // so that rendering progress also goes to this task's dialog.
            _createdInstance.Init(_matchedFileName, ReadStreamToEndGivingFeedback(_htmlStream), _matchesCount, _showReplacementText, webBrowser_ProgressChanged);
        }

        private string ReadStreamToEndGivingFeedback(TextReader reader)
        {
            // The result array is sized from the length reported by the export. The reader must
            // not yield more characters than that, or Array.Copy throws.
            char[] output = new char[_htmlLength];
            long totalCharsRead = 0;

            char[] buffer = new char[4096];
            // ReadBlock returns 0 only at the end of the reader, which ends the loop.
            int charsRead = reader.ReadBlock(buffer, 0, 4096);

            while (charsRead != 0)
            {
                Array.Copy(buffer, 0, output, totalCharsRead, charsRead);

                totalCharsRead += charsRead;
                // For example, with _htmlLength 10000, the first 4096-character block reports
                // (int)40.96 = 40 percent.
                OnAsyncTaskProgressChanged((int)(100 * (float)totalCharsRead / _htmlLength), ContentMatchesBrowserFormStrings.strReading);

                charsRead = reader.ReadBlock(buffer, 0, 4096);
            }

            return new string(output);
        }

        private void webBrowser_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // Converts the browser's progress to a percentage, for example CurrentProgress 30 of
            // MaximumProgress 120 gives 25.
            OnAsyncTaskProgressChanged((int)(100 * (float)e.CurrentProgress / e.MaximumProgress), ContentMatchesBrowserFormStrings.strRendering);
        }

        #region IDisposable Membri di

        /// <summary>
        /// Only suppresses finalization. The created form belongs to the caller once
        /// TryCreateInstance returns it.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
