/*
 * Walks each root path in the search criteria depth-first, choosing folders and files by name
 * regexes and, when a content pattern is set, reading chosen files line by line for regex matches.
 * DoTask resets the counters and the visited set through Init. SearchDirectory then opens a
 * folder, hands its files to SearchFiles, which passes each name-matching file to SearchFile, and
 * afterwards recurses into subfolders. Every step raises its event and updates shared counters,
 * and each loop checks CancelPending. A match flows back up as a bool so backtracking can prune
 * the rest of a folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace SearchTextFilePro
{
	/// <summary>
	/// Does the searching.
	/// </summary>
	public class Searcher : AsyncTask
	{
		#region NameFilterRegExs
		/// <summary>
		/// Merges a list of name filters into one search regex and one skip regex, so a name is
		/// tested with at most two regex calls.
		/// </summary>
		private class NameFilterRegExs
		{
			public enum MatchMode
			{
				Search,
				Traverse
			}
			private Regex _searchPatternRegex;
			public Regex SearchPatternRegex
			{
				get { return _searchPatternRegex; }
			}
			private Regex _skipPatternRegex;
			public Regex SkipPatternRegex
			{
				get { return _skipPatternRegex; }
			}
			public NameFilterRegExs(List<NameFilter> filters)
			{
				List<Pattern> searchPatterns = new List<Pattern>();
				List<Pattern> skipPatterns = new List<Pattern>();
				foreach (NameFilter filter in filters)
				{
					// An exact name filter matches the whole name, not a part of it.
					Pattern pattern = filter.Pattern.Type == PatternType.ExactMatch ? new Pattern(PatternType.RegularExpression, "^" + Regex.Escape(filter.Pattern.Expression) + "$") : filter.Pattern;
					switch (filter.Behaviour)
					{
						case NameFilterBehaviour.Search:
							searchPatterns.Add(pattern);
							break;
						case NameFilterBehaviour.Skip:
							skipPatterns.Add(pattern);
							break;
					}
				}
				_searchPatternRegex = searchPatterns == null ? null : Pattern.ConvertToRegex(searchPatterns, false, false);
				_skipPatternRegex = skipPatterns == null ? null : Pattern.ConvertToRegex(skipPatterns, false, false);
			}
			/// <summary>
			/// Search mode decides whether a folder's files, or a file itself, are examined: the
			/// name must match the search regex when there is one, and must not match the skip
			/// regex. Traverse mode, used when deciding to descend into subfolders, checks only the
			/// skip regex, so a folder outside the search patterns is still walked through.
			/// </summary>
			public bool Matches(string name, MatchMode mode)
			{
				switch (mode)
				{
					case MatchMode.Search:
						// if there aren't search and skip patterns then always match is returned.
						// otherwise check search and skip patterns
						if (_searchPatternRegex != null && _skipPatternRegex != null)
							return _searchPatternRegex.IsMatch(name) && !_skipPatternRegex.IsMatch(name);
						else if (_searchPatternRegex != null)
							return _searchPatternRegex.IsMatch(name);
						else
							return _skipPatternRegex == null || !_skipPatternRegex.IsMatch(name);
					case MatchMode.Traverse:
						return _skipPatternRegex == null || !_skipPatternRegex.IsMatch(name);
				}
				return false;
			}
		}
		#endregion
		#region Events
		public event BeginDirectorySearchHandler BeginDirectorySearch;
		public event BeginFileSearchHandler BeginFileSearch;
		public event FileMatchFoundHandler FileMatchFound;
		public event ContentMatchFoundHandler ContentMatchFound;
		public event EndFileSearchHandler EndFileSearch;
		public event EndDirectorySearchHandler EndDirectorySearch;
		public event FileSystemObjectExceptionHandler CantOpenDirectory;
		public event FileSystemObjectExceptionHandler CantOpenFile;
		public event CantSearchFileHandler CantSearchFile;
		#endregion
		#region Members
		private SearchCriteria _searchCriteria;
		private NameFilterRegExs _folderNameFilters;
		private NameFilterRegExs _fileNameFilters;
		private Regex _contentPatternRegex;
		private int _foldersScannedCounter;
		private int _foldersMatchedCounter;
		private int _filesScannedCounter;
		private int _filesMatchedCounter;
		private int _contentMatchesCounter;
		private long _totalBytesSearchedCounter;
		private string _lastVisitedPath;
		#endregion
		#region Properties
		public SearchCriteria SearchCriteria
		{
			get { return _searchCriteria; }
		}
		public int FoldersScannedCounter
		{
			get { return _foldersScannedCounter; }
		}
		public int FoldersMatchedCounter
		{
			get { return _foldersMatchedCounter; }
		}
		public int FilesScannedCounter
		{
			get { return _filesScannedCounter; }
		}
		public int FilesMatchedCounter
		{
			get { return _filesMatchedCounter; }
		}
		public int ContentMatchesCounter
		{
			get { return _contentMatchesCounter; }
		}
		public long TotalBytesSearchedCounter
		{
			get { return _totalBytesSearchedCounter; }
		}
		public string LastVisitedPath
		{
			get { return _lastVisitedPath; }
		}
		#endregion
		private int? _openFileTimeout = null;
		/// <summary>
		/// The name filters and the content regex are built once here. A null content regex later
		/// means the search looks at file names only.
		/// </summary>
		public Searcher(SearchCriteria searchCriteria)
		{
			_searchCriteria = searchCriteria;
			_folderNameFilters = new NameFilterRegExs(searchCriteria.FolderNameFilters);
			_fileNameFilters = new NameFilterRegExs(searchCriteria.FileNameFilters);
			if (searchCriteria.IsContentFilterEnabled)
			{
				_contentPatternRegex = searchCriteria.ContentPattern.AsRegex(searchCriteria.ContentPatternCaseSensitive, searchCriteria.ContentPatternMatchEntireWordsOnly);
			}
		}
		#region Procedures
		private void Init()
		{
			// Creates a fresh dictionary for each run with ordinal ignore-case comparison, so a
			// path reached twice with different casing, or listed twice among the roots, is
			// searched once.
			_visitedDirectories = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			_foldersScannedCounter = 0;
			_foldersMatchedCounter = 0;
			_filesScannedCounter = 0;
			_filesMatchedCounter = 0;
			_contentMatchesCounter = 0;
			_totalBytesSearchedCounter = 0;
		}
		/// <summary>
		/// <see cref="AsyncTask.DoTask()">AsyncTask.DoTask()</see>
		/// </summary>
		protected override void DoTask()
		{
			Init();
			// Root paths start at depth 0, and the loop stops early once cancellation is
			// requested.
			for (int i = 0; !CancelPending && i < _searchCriteria.PathsToSearch.Count; i++)
			{
				SearchDirectory(_searchCriteria.PathsToSearch[i], 0);
			}
		}
		private void SearchDirectory(string directoryPath, int currentRecursionDepth)
		{
			DirectoryInfo info;
			FileInfo[] fileInfos;
			DirectoryInfo[] directoryInfos;
			if (!TryOpenDirectory(directoryPath, out info, out fileInfos, out directoryInfos))
				return;

			bool matchFound = false;

			// Only a folder whose own name passes the search filter has its files searched and
			// counts as matched, but every opened folder counts as scanned.
			if (_folderNameFilters.Matches(info.Name, NameFilterRegExs.MatchMode.Search))
			{
				OnBeginDirectorySearch(info);
                matchFound = SearchFiles(fileInfos, info.FullName);
				OnEndDirectorySearch(info);
			}
			_foldersScannedCounter++;


			// don't need recursion, or there are not subdirectories in current directory, or
			// skip pattern matches current directory's name, or maximum recursion depth reached,
			// or (back tracking enabled and match found) then do nothing.
            if (!_searchCriteria.SubfoldersRecursion || directoryInfos == null || directoryInfos.Length == 0 || !_folderNameFilters.Matches(info.Name, NameFilterRegExs.MatchMode.Traverse) || _searchCriteria.MaxRecursionDepth != null && currentRecursionDepth >= _searchCriteria.MaxRecursionDepth.Value || _searchCriteria.BacktrackAtFirstMatch && matchFound)
			{ return; }

			// perform baxk-tracking search to each subdirectory
			for (int i = 0; !CancelPending && i < directoryInfos.Length; i++)
			{
				// Child paths are built from the parent path as given rather than from FullName,
				// so the visited keys keep the form of the root. With MaxRecursionDepth 2, folders
				// at depths 0 and 1 descend and depth 2 does not, so three levels are searched.
				SearchDirectory(Path.Combine(directoryPath, directoryInfos[i].Name), currentRecursionDepth + 1);
			}
		}
		private bool SearchFiles(FileInfo[] fileInfos, string path)
		{
			bool matchFound = false;
			// With BacktrackAtFirstMatch set, the loop ends after the first file that produced a
			// match. The returned true then also stops SearchDirectory from descending.
			for (int i = 0; !CancelPending && i < fileInfos.Length; i++)
			{
				FileInfo fileInfo = fileInfos[i];

				if (_fileNameFilters.Matches(fileInfo.Name, NameFilterRegExs.MatchMode.Search))
				{
					OnBeginFileSearch(fileInfo);
					SearchFile(fileInfo, ref matchFound, path);
					OnEndFileSearch(fileInfo);
				}
				_filesScannedCounter++;
				if (_searchCriteria.BacktrackAtFirstMatch && matchFound)
					break;
			}
			return matchFound;
		}
		private void SearchFile(FileInfo fileInfo, ref bool matchFound, string path)
		{
			StreamReader reader;

			// if content pattern is null then is is filename search, no need to open the file
			// else [!=null] need to search files' content
			if (_contentPatternRegex == null)
			{
				try
				{
					// In a name-only search, a file that passes the name filter is itself the
					// match. An exception thrown by a FileMatchFound handler is reported as
					// CantOpenFile.
					OnFileMatchFound(fileInfo, null, ref matchFound);
				}
				catch (Exception e)
				{
					OnFileSystemObjectExceptionHandler(CantOpenFile, Path.Combine(path, fileInfo.Name), e);
				}
				return;
			}
			else if (!TryOpenFile(fileInfo, path, out reader))
				return;

			// Declared outside the try so the catch can report the line where reading failed. A
			// value of 0 means nothing was read.
			int lineNumber = 0;

			try
			{
				bool anyMatchInThisFile = false; // at least one match in the file
				string lineText;

				while (!CancelPending && (lineText = reader.ReadLine()) != null)
				{
					lineNumber++;
					// Adds the line's character count without its line terminator, so this totals
					// characters rather than encoded bytes.
					_totalBytesSearchedCounter += lineText.Length;

					MatchCollection matches = _contentPatternRegex.Matches(lineText);

					for (int i = 0; !CancelPending && i < matches.Count; i++)
					{
						// FileMatchFound fires once per file, just before its first content match,
						// and carries the encoding the reader detected or was given.
						if (!anyMatchInThisFile)
							OnFileMatchFound(fileInfo, reader.CurrentEncoding, ref anyMatchInThisFile);

						Match match = matches[i];

						// The replacement is computed on the matched text alone, the same way
						// ReplacementExpressionModifier recomputes it later.
						OnContentMatchFound(fileInfo,
											lineNumber,
											match.Index,
											lineText,
											match.Value,
											_searchCriteria.IsReplacementEnabled ? _contentPatternRegex.Replace(match.Value, _searchCriteria.ReplacementExpression) : null,
											ref matchFound);

						// Returning here still runs the finally block, so the reader is closed.
						if (_searchCriteria.ContentPatternSkipFileAfterFirstMatch)
							return;
					}
				}
			}
			catch (Exception e)
			{
				OnCantSearchFile(fileInfo.FullName, lineNumber, e);
			}
			finally
			{
				reader.Close();
			}
		}


		/// <summary>
		/// Keys are the directory paths already opened or attempted in this run. The value is
		/// unused.
		/// </summary>
		private Dictionary<string, object> _visitedDirectories = new Dictionary<string, object>();
		private bool TryOpenDirectory(string directoryPath, out DirectoryInfo directory, out FileInfo[] files, out DirectoryInfo[] subDirectories)
		{
			directory = null;
			files = null;
			subDirectories = null;
			if (CancelPending || _visitedDirectories.ContainsKey(directoryPath))
				return false;

			// The path is recorded before opening, so a folder that fails to open is neither
			// retried nor reported again.
			_visitedDirectories.Add(_lastVisitedPath = directoryPath, null);

			try
			{
				directory = new DirectoryInfo(directoryPath);
				files = directory.GetFiles();
                // Subfolders are listed only when recursion is on. Otherwise subDirectories stays
                // null, which SearchDirectory treats as a folder with no children.
                if (_searchCriteria.SubfoldersRecursion) { subDirectories = directory.GetDirectories(); }
			}
			catch (Exception e)
			{
				OnFileSystemObjectExceptionHandler(CantOpenDirectory, directoryPath, e);
				return false;
            } 
            
			return true;
		}
		private bool TryOpenFile(FileInfo fileInfo, string path, out StreamReader openedFileStream)
		{
			openedFileStream = null;
			Exception exception = null;
			#region Open file
			try
			{
				// With a positive timeout, AsyncFileOpener reports failure through the exception
				// out parameter instead of throwing. Otherwise the file is opened directly, and a
				// null encoding lets StreamReader detect it from a byte order mark.
				if (_openFileTimeout != null && _openFileTimeout.Value > 0)
				{
					AsyncFileOpener.TryOpen(fileInfo.FullName, _searchCriteria.ContentPatternFileEncoding, _openFileTimeout.Value, out openedFileStream, out exception);
				}
				else
				{
					openedFileStream = _searchCriteria.ContentPatternFileEncoding == null ? new StreamReader(fileInfo.FullName, true) : new StreamReader(fileInfo.FullName, _searchCriteria.ContentPatternFileEncoding, true);
				}
			}
			catch (Exception e)
			{
				exception = e;
			}
			#endregion // Open file
			if (exception != null)
			{
				OnFileSystemObjectExceptionHandler(CantOpenFile, Path.Combine(path, fileInfo.Name), exception);
				return false;
			}
			// Returns false without raising an error only when no reader was produced.
			return openedFileStream != null;
		}
		#endregion
		#region Event handling procedures
		protected virtual void OnBeginDirectorySearch(DirectoryInfo directoryInfo)
		{
			// A folder counts as matched when its files are searched, whether or not any file
			// matches.
			_foldersMatchedCounter++;
			if (BeginDirectorySearch != null)
				BeginDirectorySearch(this, new BeginDirectorySearchEventArgs(directoryInfo));
		}
		protected virtual void OnBeginFileSearch(FileInfo fileInfo)
		{
			if (BeginFileSearch != null)
				BeginFileSearch(this, new BeginFileSearchEventArgs(fileInfo));
		}
        protected virtual void OnFileMatchFound(FileInfo fileInfo, Encoding fileEncoding, ref bool matchFound)
		{
			// Sets the caller's flag so that SearchFiles and SearchDirectory can backtrack.
			matchFound = true;
			_filesMatchedCounter++;
			if (FileMatchFound != null)
				FileMatchFound(this, new FileMatchFoundEventArgs(fileInfo, fileEncoding));
		}
        protected virtual void OnContentMatchFound(FileInfo fileInfo, int lineNumber, int startPosition, string lineText, string match, string replacementResult, ref bool matchFound)
		{
			matchFound = true;
			_contentMatchesCounter++;
			if (ContentMatchFound != null)
				ContentMatchFound(this, new ContentMatchFoundEventArgs(fileInfo, lineNumber, startPosition, lineText, match, replacementResult));
		}
		protected virtual void OnEndFileSearch(FileInfo fileInfo)
		{
			if (EndFileSearch != null)
				EndFileSearch(this, new EndFileSearchEventArgs(fileInfo));
		}
		protected virtual void OnEndDirectorySearch(DirectoryInfo directoryInfo)
		{
			if (EndDirectorySearch != null)
				EndDirectorySearch(this, new EndDirectorySearchEventArgs(directoryInfo));
		}
		protected virtual void OnFileSystemObjectExceptionHandler(FileSystemObjectExceptionHandler handler, string objectPath, Exception exception)
		{
			// Each reported failure is counted even when no handler is attached.
			_errorsCounter++;
			if (handler != null)
				handler(this, new FileSystemObjectExceptionEventArgs(objectPath, exception));
		}
		protected virtual void OnCantSearchFile(string filePath, int lineNumber, Exception exception)
		{
			_errorsCounter++;
			if (CantSearchFile != null)
				CantSearchFile(this, new CantSearchFileEventArgs(filePath, lineNumber, exception));
		}
		#endregion
	}
}
