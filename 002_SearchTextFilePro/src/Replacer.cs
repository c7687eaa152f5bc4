/*
 * Rewrites text files by splicing replacement text into known matches at given lines and
 * positions. AddReplacement queues each file with its ordered matches and the encoding its search
 * used. DoTask passes each file to ExecuteReplacement, which streams the original through
 * ExecuteReplacements into a temporary file and only then swaps it in, either moving the original
 * to a backup name or deleting it. A failure while reading, writing or swapping one file is
 * reported through FileReplacementFailed, and the next file is tried. The two counters feed
 * ProcessCompletionPercentage.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SearchTextFilePro
{
    public class Replacer : AsyncTask
    {
        public event FileReplacementFailedHandler FileReplacementFailed;
        public event FileReplacementCompletedHandler FileReplacementCompleted;

        public const string StandardBackupFileExtension = "bak";

        private Dictionary<string, List<ContentMatchInfo>> _replacements = new Dictionary<string, List<ContentMatchInfo>>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, Encoding> _fileEncodings = new Dictionary<string, Encoding>(StringComparer.OrdinalIgnoreCase);
        private bool _createBackupFile;
        private string _backupFileExtension;
        private string _currentFile;
        private int _filesUpdated;
        private int _filesNotUpdated;

        public Dictionary<string, List<ContentMatchInfo>> Replacements
        {
            get { return _replacements; }
            set { _replacements = value; }
        }

        public bool CreateBackupFile
        {
            get { return _createBackupFile; }
            set { _createBackupFile = value; }
        }

        public string BackupFileExtension
        {
            get { return _backupFileExtension; }
            set { _backupFileExtension = value; }
        }

        public string CurrentFile
        {
            get { return _currentFile; }
            set { _currentFile = value; }
        }

        public int FilesUpdated
        {
            get { return _filesUpdated; }
            set { _filesUpdated = value; }
        }

        public int FilesNotUpdated
        {
            get { return _filesNotUpdated; }
            set { _filesNotUpdated = value; }
        }

        public int? ProcessCompletionPercentage
        {
            get
            {
                // Counts files whose processing finished with success or failure against all
                // queued files; e.g. 3 updated and 1 failed out of 8 gives 50. Empty-match files
                // count toward neither, so the value can stay below 100 at the end. With no file
                // queued there is no percentage.
                if (IsBusy && _replacements.Count > 0)
                    return Convert.ToInt32(Math.Round(100d * (_filesUpdated + _filesNotUpdated) / _replacements.Count, 0));
                else
                    return null;
            }
        }

        public Replacer()
        {
            // Replaces the case-insensitive dictionary from the field initializer with one using
            // the default, case-sensitive comparer; the other constructor keeps the initializer's
            // dictionary.
            _replacements = new Dictionary<string, List<ContentMatchInfo>>();
        }

        public Replacer(bool createBackupFile, string backupFileExtension)
        {
            _createBackupFile = createBackupFile;
            _backupFileExtension = backupFileExtension;
        }

        public void AddReplacement(string fileName, List<ContentMatchInfo> contentMatches, Encoding fileEncoding = null)
        {
            // Add throws ArgumentException for a file already queued, before the encoding is
            // stored. The encoding map uses the indexer, so a null encoding is stored too, and
            // later it means UTF-8.
            _replacements.Add(fileName, contentMatches);
            _fileEncodings[fileName] = fileEncoding;
        }

        protected override void DoTask()
        {
            _filesUpdated = _filesNotUpdated = 0;
            foreach (KeyValuePair<string, List<ContentMatchInfo>> replacementEntry in _replacements)
            {
                // A cancel stops before the next file; ExecuteReplacement checks it again, so a
                // half-written copy never replaces its original.
                if (CancelPending)
                    return;

                ExecuteReplacement(replacementEntry.Key, replacementEntry.Value);
            }
        }

        public void ExecuteReplacement(string fileName, List<ContentMatchInfo> matches)
        {
            _currentFile = fileName;
            // A file with no matches is left untouched and counts as neither updated nor failed.
            if (matches.Count == 0)
                return;

            // The temporary file lives beside the original, so the final move is a rename on the
            // same volume, and no copy can fail half-way once the original is gone.
            string tmpFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid() + ".tmp");

            try
            {
                // The file is read in the encoding its search used (UTF-8 when none is known), and
                // a byte order mark overrides it, as in the search.
                Encoding fileEncoding;
                _fileEncodings.TryGetValue(fileName, out fileEncoding);
                // For UTF-8 a BOM-less UTF8Encoding is passed, so when the file has no byte order
                // mark the writer adds none either.
                using (StreamReader sr = new StreamReader(fileName, fileEncoding == null || fileEncoding is UTF8Encoding ? new UTF8Encoding(false) : fileEncoding, true))
                {
                    // Peeking detects the byte order mark before the writer takes the reader's
                    // encoding, which keeps the rewritten file in the same encoding.
                    sr.Peek();
                    using (StreamWriter sw = new StreamWriter(tmpFile, false, sr.CurrentEncoding))
                    {
                        ExecuteReplacements(matches, sr, sw);

                        sw.Close();
                    }

                    sr.Close();
                }

                // A cancel during copying leaves a partial temporary file. The original is
                // therefore kept, the finally block removes the copy, and no counter changes.
                if (CancelPending)
                    return;

                if (_createBackupFile)
                    Backup(fileName);
                else
                    File.Delete(fileName);

                File.Move(tmpFile, fileName);
                // Cleared so the finally block does not try to delete the path that was just
                // renamed.
                tmpFile = null;
                OnFileReplacementCompleted(fileName);
            }
            catch (Exception ex)
            {
                OnFileReplacementFailed(fileName, ex);
            }
            finally
            {
                // Removes the temporary file after a failure or a cancellation.
                if ((tmpFile != null) && File.Exists(tmpFile))
                    File.Delete(tmpFile);
            }
        }

        /// <summary>
        /// Copies the file line by line and splices in each match. matches must be non-empty and
        /// ordered by line, then by start position, with positions taken from the original line.
        /// additionalPadding shifts later positions on the same line by the length already gained
        /// or lost. E.g. on "abc abc" with matches at 0 and 4 that replace "abc" by "x": the first
        /// gives "x abc" and padding -2, so the second starts at 2 and gives "x x".
        /// </summary>
        private void ExecuteReplacements(List<ContentMatchInfo> matches, StreamReader sr, StreamWriter sw)
        {
            string strLine;
            int lineNumber = 0;
            int matchesCounter = 0;
            ContentMatchInfo cmi = matches[matchesCounter];
            while (!CancelPending && ((strLine = sr.ReadLine()) != null))
            {
                lineNumber++;
                int additionalPadding = 0;

                while (!CancelPending && ((cmi != null) && (lineNumber == cmi.LineNumber)))
                {
                    int startPosition = cmi.StartPosition + additionalPadding;
                    string testSame = strLine.Substring(startPosition, cmi.MatchedText.Length);
                    // A line that no longer holds the expected text aborts the whole file through
                    // ExecuteReplacement's catch, so the original stays as it was. A Substring
                    // past the line's end throws with the same effect.
                    if (testSame != cmi.MatchedText)
                        throw new ContentMatchInfoNotCorrespondingException(cmi, testSame);
                    strLine = strLine.Substring(0, startPosition) + cmi.ReplacementText + strLine.Substring(startPosition + cmi.MatchedText.Length);
                    additionalPadding += cmi.ReplacementText.Length - cmi.MatchedText.Length;
                    if (++matchesCounter >= matches.Count)
                        cmi = null;
                    else
                        cmi = matches[matchesCounter];
                }
                // ReadLine drops the line ending and WriteLine adds the writer's own newline, so
                // every line, the last one included, ends with that sequence.
                sw.WriteLine(strLine);
            }
        }

        private void Backup(string fileName)
        {
            // A blank extension is replaced by the standard one in the field itself, so later
            // calls see it too.
            if (string.IsNullOrWhiteSpace(_backupFileExtension))
                _backupFileExtension = StandardBackupFileExtension;

            string backupFileName = fileName + "." + _backupFileExtension;
            int fileCounter = 0;

            // An earlier backup is never overwritten: for a.txt the names tried are a.txt.bak,
            // then a.txt.bak_1, a.txt.bak_2 and so on.
            while (File.Exists(backupFileName))
                backupFileName = fileName + "." + _backupFileExtension + "_" + ++fileCounter;

            File.Move(fileName, backupFileName);
        }

        protected virtual void OnFileReplacementFailed(string filename, Exception exception)
        {
            _errorsCounter++;
            _filesNotUpdated++;
            if (FileReplacementFailed != null)
                FileReplacementFailed(this, new FileReplacementFailedEventArgs(filename, exception));
        }

        protected virtual void OnFileReplacementCompleted(string filename)
        {
            _filesUpdated++;
            if (FileReplacementCompleted != null)
                FileReplacementCompleted(this, new FileReplacementCompletedEventArgs(filename));
        }
    }
}
