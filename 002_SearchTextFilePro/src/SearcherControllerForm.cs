/*
 * Runs the main search window. The user defines search criteria through a dialog, a file drop or a
 * saved file. A Searcher then runs in the background, and its match events fill the results list
 * with one item per matched file, keyed by full path. Each item's tag holds the file info, the
 * encoding and the content matches found, and the later actions read it: viewing or editing
 * matches, setting a replacement expression, running replacements, deleting files and exporting.
 * The status counters are the Searcher's totals minus what the user removed, and a one-second
 * timer refreshes them during a run, while the GUI updater methods recompute menu and toolbar
 * states after every change of criteria, selection, check state or run state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SearchTextFilePro.Properties;
using Microsoft.WindowsAPICodePack.Taskbar;
using SearchTextFilePro.Resources;
using SearchTextFilePro.Licensing;


namespace SearchTextFilePro
{
	public partial class SearcherControllerForm : Form, IHasToolStrip
	{
        // data
        private SearchCriteria _currentSearchCriteria = null;
        /// <summary>
        /// The search that is running or last ran. It is replaced on every start and kept after
        /// completion, so its criteria, counters and last visited path stay readable.
        /// </summary>
        private Searcher _searcher = null;
        /// <summary>
        /// Matched files keyed by full path, compared case-insensitively (see ClearResults). Match,
        /// replacement and deletion events name a file and are looked up here, so an entry must be
        /// removed whenever its list item is.
        /// </summary>
        private Dictionary<string, ListViewItem> _results;
        /// <summary>
        /// One ListViewGroup per directory, keyed by the directory name with the same
        /// case-insensitive comparer. GUIResetItemsGroups rebuilds the list's groups from it.
        /// </summary>
        private Dictionary<string, ListViewGroup> _resultsGroups = null;
		/// <summary>
		/// Set once a close is accepted. From then on log writes, log clearing and completion
		/// handling do nothing.
		/// </summary>
		private bool _isFormClosing = false;
        /// <summary>
        /// Totals of files and content matches the user took out of the list. The status labels
        /// subtract them from the Searcher's counters, and ClearResults sets them back to zero.
        /// </summary>
        private int _removedFilesMatchedCounter;
        private int _removedContentMatchesCounter;
        /// <summary>
        /// Baselines from the previous status refresh. GUIShowInstantSpeed divides the growth since
        /// them by the elapsed time, and GUIUpdateOnProcessStarting zeroes them.
        /// </summary>
        private int _lastFilesScannedCounter;
        private long _lastTotalBytesSearchedCounter;
		private TimeSpan _lastDuration;
        /// <summary>
        /// Item of the file whose content matches are still arriving. Match viewing, editing and
        /// browsing stay disabled for it until that file's search ends or the run completes.
        /// </summary>
        private ListViewItem _currentListViewItem;
        /// <summary>
        /// Becomes true once the user edits replacement texts by hand in the matches form.
        /// SetOrModifyReplacementExpression then offers to restore the texts even when the
        /// expression is unchanged.
        /// </summary>
        private bool _replacementTextsManuallyChanged;
        /// <summary>
        /// Application-starting cursor set in StartProcess and disposed in
        /// GUIUpdateOnProcessCompleted, so it spans the whole run instead of a using block.
        /// </summary>
        private CursorHelper _cursorHelper;
		/// <summary>
		/// True from an accepted drop until its criteria dialog closes, so RespondToDragEnter
		/// refuses a second drop in between.
		/// </summary>
		private bool _dragDropInProgress;


        public SearchCriteria CurrentSearchCriteria
        {
            get { return _currentSearchCriteria; }
            set { _currentSearchCriteria = value; }
        }


        /// <summary>
        /// Counts every item in the list, checked or not; removed results are already gone from it.
        /// </summary>
        public int ResultsCount
        {
            get { return resultsListView.Items.Count; }
        }


        /// <summary>
        /// constructeur 1
        /// </summary>
        public SearcherControllerForm()
        {
            InitializeComponent();
            // Sets the title and the registration menu before the license check below finishes.
            // The check's completion handler calls this again with the outcome.
            this.GUIUpdateWindowsTitleAndRegistrationMenuVisibility();

            // informations about the program
            this.labelVersion.Text = AboutBox.VersionInfo;

            // size to 2/3 of the screen height and 3/5 of its width
            this.Height = Math.Max(MinimumSize.Height, Screen.FromControl(this).WorkingArea.Height * 2 / 3);
            // On a 1920 x 1040 working area this gives 693 high and 1152 wide. The Max keeps the
            // form no smaller than its MinimumSize of 588 x 381 on small screens.
            this.Width = Math.Max(MinimumSize.Width, Screen.FromControl(this).WorkingArea.Width * 3 / 5);

            // GUIInit hides the results and shows the info panel with the define-criteria hint.
            // The preferences applied next then set button labels and grouping on top of that
            // state.
            this.GUIInit();

            // listen to user preferences changes
            UserPreferencesHelper.UserPreferencesChanged += new UserPreferencesChangedHandler(UserPreferencesHelper_UserPreferencesChanged);
            // Raises the change event for every preference, so the handler just subscribed applies
            // the stored values now rather than only on the next change.
            UserPreferencesHelper.TriggerAllUserPreferencesChangedEvent();
            // The default order is result index ascending, which is the order in which files were
            // found.
            this.SetListViewItemSorter(this.columnHeaderResultIndex.Index, ListViewItemComparer.SortByOption.ResultIndex, false);

            // Runs last, after the window is set up, because its result updates the title and the
            // menus.
            VerifyLicenseAsynchronously();
        }


        private void VerifyLicenseAsynchronously()
        {
            AsyncLicenseVerifier asyncLicenseVerifier = new AsyncLicenseVerifier(true);
            // The check ends on its own thread; its result is shown on this one, the UI thread: Mono's
            // X11 driver hangs when that thread makes the window's handle for its question.
            System.Threading.SynchronizationContext uiThread = new WindowsFormsSynchronizationContext();
            // The synchronization context is created here in the constructor, on the UI thread, so
            // Post queues the handler on that thread's message loop and returns at once without
            // making the verifier's thread wait.
            asyncLicenseVerifier.SimpleAsyncTaskCompleted += (sender, e) => uiThread.Post(state => this.asyncLicenseVerifier_SimpleAsyncTaskCompleted(sender, e), null);
            // Started only after the handler is attached, so a fast check cannot complete
            // unobserved.
            asyncLicenseVerifier.StartAsync();            
        }


        private void asyncLicenseVerifier_SimpleAsyncTaskCompleted(SimpleAsyncTask sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The cast holds because only AsyncLicenseVerifier instances are subscribed to this
            // handler, in VerifyLicenseAsynchronously.
            AsyncLicenseVerifier verifier = (AsyncLicenseVerifier)sender;
            // Program decides how to react to the validity flag and any error, with this form as
            // owner. The title and menus are then refreshed for the new licensing state.
            Program.ManageLicenseVerifierResult(verifier.LicenseIsValid, sender.Error, this);
            GUIUpdateWindowsTitleAndRegistrationMenuVisibility();
        }


        public IEnumerable<ToolStrip> EnumerateToolStrips()
        {
            // Yields the main toolbar first and then each toolbar of the log control, lazily; this
            // fulfils IHasToolStrip.
            yield return this.mainToolStrip;
            foreach (ToolStrip toolStrip in this.logUserControl.EnumerateToolStrips())
            {
                yield return toolStrip;
            }
        }


        private void UserPreferencesHelper_UserPreferencesChanged(UserPreferencesChangedEventArgs e)
        {
            // Only these two preference names are handled; any other change is ignored by this
            // form.
            switch (e.PreferenceName)
            {
                case "showButtonLabels":
                    UIHelpers.HideShowButtonsLabels(this, UserPreferencesHelper.ShowButtonLabels);
                    break;
                case "groupResults":
                    // Rebuilds the groups when needed and writes the choice back to the preference
                    // (see GUISetShowListViewGroups).
                    this.GUISetShowListViewGroups(UserPreferencesHelper.GroupResults);
                    break;
            }            
        }


		/// <summary>
		/// Column that last showed a sort icon, -1 before any sort. SetListViewItemSorter passes it
		/// by reference so SetSortIcons can move the icon and record the new column.
		/// </summary>
		int _previouslySortedColumn = -1;       	    

        /// <summary>
        /// constructeur 2
        /// </summary>
        /// <param name="criteria"></param>
        public SearcherControllerForm(SearchCriteria criteria)
            : this()
        {
			// With null criteria the form keeps the initial state from the parameterless
			// constructor. Otherwise the criteria are applied without asking whether to start.
			if (criteria != null)
			{
				this.GUIUpdateOnSearchCriteriaDefined(criteria);
			}            
        }

        
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
		}

		private static void DrawWhereAmI(Graphics g, Rectangle bounds)
		{
			Point center = bounds.Location;
			center.Offset(bounds.Width / 2, bounds.Height / 2);
			using (Pen pen = new Pen(Color.Red, 1))
			{				
				int roomInPixels = 50;				
				Point sw = new Point(center.X - roomInPixels, center.Y - roomInPixels);				
				Point ne = new Point(center.X + roomInPixels, center.Y + roomInPixels);				
				Point se = new Point(center.X + roomInPixels, center.Y - roomInPixels);				
				Point nw = new Point(center.X - roomInPixels, center.Y + roomInPixels);				
				g.DrawLine(pen, sw, ne);
				g.DrawLine(pen, se, nw);												
			}
		}


        private bool EditSearchCriteria()
        {
            // Returns true only when the user confirms a criteria set that differs from the
            // current one. Cancel or an equal result returns false and changes nothing.
            SearchCriteria newSearchCriteria = null;

            using (CursorHelper cursorHelper = CursorHelper.Set(Cursors.WaitCursor, this))
            using (EditSearchCriteriaForm editSearchCriteriaForm = new EditSearchCriteriaForm())
            {
                editSearchCriteriaForm.DisplayedSearchCriteria = this._currentSearchCriteria;
                if (editSearchCriteriaForm.ShowDialog(this) == DialogResult.Cancel)
                {
                    return false;
                }
                newSearchCriteria = editSearchCriteriaForm.DisplayedSearchCriteria;
                if (newSearchCriteria.Equals(_currentSearchCriteria))
                {
                    return false;
                }
            }

            // The using blocks have closed by here, so the wait cursor and the dialog are gone
            // before AskStartProcess shows its question.
            if (newSearchCriteria != null)
            {
                this.AskStartProcess(newSearchCriteria);                
            }
            return true;
        }


        private void AskStartProcess(SearchCriteria newSearchCriteria)
        {
            // Read before GUIUpdateOnSearchCriteriaDefined overwrites _currentSearchCriteria, so
            // the message can say whether criteria were defined for the first time or changed.
            bool wasNull = this._currentSearchCriteria == null;

            this.GUIUpdateOnSearchCriteriaDefined(newSearchCriteria);
            // The message is the defined-or-changed text, a period, a newline and then the start
            // question.
            string message = (wasNull ? SearcherControllerFormStrings.strSearchCriteriaDefined : SearcherControllerFormStrings.strSearchCriteriaChanged) + '.' + '\n' + SearcherControllerFormStrings.strAskStartImmediatly;
            // The criteria stay applied when the user declines; only the start is skipped.
            if (UIHelpers.Confirm(message, this.Text, true, this))
            {
                this.StartProcess();
            }
        }


        private void ResetSearchCriteria()
        {
			using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                // Confirmation is asked only when criteria exist. With none, reset goes straight
                // to the initial state.
                if (_currentSearchCriteria != null && !UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmReset, this.Text, true, this))
                {
                    return;
                }
                _currentSearchCriteria = null;
                // GUIInit clears the log and hides the list, the status strips and the Results and
                // Actions menus. The list items stay until ClearResults runs at the next start.
                this.GUIInit();                
            }
        }

        private void NewSearchCriteria()
        {
			using (CursorHelper.Set(Cursors.WaitCursor, this))
			using (EditSearchCriteriaForm editSearchCriteriaForm = new EditSearchCriteriaForm())
			{
				editSearchCriteriaForm.DisplayedSearchCriteria = new SearchCriteria(false);

				if (editSearchCriteriaForm.ShowDialog(this) == DialogResult.OK)
				{
					if (_results.Count == 0 || UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmDropPreviousResults, this.Text, this))
					{
						this.GUIUpdateOnSearchCriteriaDefined(editSearchCriteriaForm.DisplayedSearchCriteria);                        
					}
				}
			}            
        }        


        private void LoadSearchCriteria()
        {
            SearchCriteria searchCriteria = null;
            // The wait cursor covers only the load and is restored before AskStartProcess asks its
            // question.
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                EditSearchCriteriaForm.TryLoadSearchCriteria(this, out searchCriteria);
            }
            // When searchCriteria comes back null, nothing changes.
            if (searchCriteria != null)
            {
                this.AskStartProcess(searchCriteria);
            }            
        }


        private void SaveSearchCriteria()
        {
			using (CursorHelper.Set(Cursors.WaitCursor, this))
			{
				// Saves the current criteria. The Save item is enabled together with Reset, only
				// while criteria exist (GUIEnableDisableReset).
				EditSearchCriteriaForm.SaveSearchCriteria(this._currentSearchCriteria, this);
			}
        }


		private void RespondToDragEnter(DragEventArgs e)
		{
			// A drop is accepted only when no search is running, no earlier drop is still waiting
			// for its dialog, and the data carries file paths. Every other case shows the no-drop
			// cursor.
			if (_searcher == null || !_searcher.IsBusy)
			{
				if (!this._dragDropInProgress && e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
			e.Effect = DragDropEffects.None;
		}


		private void RespondToDragDrop(DragEventArgs e)
		{
			using (CursorHelper.Set(Cursors.WaitCursor, this))
			{
				SearchCriteria searchCriteria;
				// When no criteria can be built from the dropped data, the drop is ignored.
				if (!UIHelpers.TryCreateSearchCriteriaFromDragDropEvent(e, out searchCriteria))
				{
					return;
				}
				// Set before the timer starts and cleared by EditDraggedSearchCriteria after its
				// dialog closes.
				_dragDropInProgress = true;

				// A 100 ms timer defers the modal dialog, so this DragDrop handler returns first
				// and the drop operation finishes. The lambda stops the timer before opening the
				// dialog, so it fires only once.
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
				t.Tick += (object s, EventArgs e2) => { t.Stop(); this.EditDraggedSearchCriteria(searchCriteria); };
				t.Interval = 100;
				t.Start();
			}            
		}


        private void EditDraggedSearchCriteria(SearchCriteria draggedSearchCriteria)
        {
            EditSearchCriteriaForm editSearchCriteriaForm = new EditSearchCriteriaForm();
            editSearchCriteriaForm.DisplayedSearchCriteria = draggedSearchCriteria;
            DialogResult result = editSearchCriteriaForm.ShowDialog(this);
            // Cleared right after the dialog closes, whether confirmed or cancelled, so drops are
            // accepted again.
            _dragDropInProgress = false;
            if (result == DialogResult.OK)
            {
                // Same path as loaded criteria: apply them, then ask whether to start.
                this.AskStartProcess(editSearchCriteriaForm.DisplayedSearchCriteria);
            }
            editSearchCriteriaForm.Dispose();
        }


        private void StartProcess()
        {
            // Clears the log and results and sets the running state before the new Searcher
            // exists. During this call _searcher still holds the previous run's searcher, or null
            // on the first run.
            this.GUIUpdateOnProcessStarting();

            // créé sur le thread de l'interface graphique
            _searcher = new Searcher(_currentSearchCriteria);

            _searcher.AsyncTaskStarted += delegate(AsyncTask s, EventArgs e)
                {                    
                    WriteLog(GlobalStrings.strProcessStarted);
                };

            // These two change the results list, so they run on the UI thread: Mono's X11 driver
            // crashes when the search thread changes it while the UI thread paints.
            _searcher.ContentMatchFound += (s, e) => this.Invoke(new ContentMatchFoundHandler(_searcher_ContentMatchFound), s, e);
            _searcher.FileMatchFound += (s, e) => this.Invoke(new FileMatchFoundHandler(_searcher_FileMatchFound), s, e);
            // Clearing the current item lifts the rule that kept match actions disabled for the
            // file being searched.
            _searcher.EndFileSearch += delegate(Searcher s, EndFileSearchEventArgs e)
                {
                    this._currentListViewItem = null;
                };
            // The completion changes the window (timer, buttons, cursor, message box): UI thread too.
            _searcher.AsyncTaskCompleted += (s, e) => this.Invoke(new AsyncTaskCompletedHandler(this._searcher_AsyncTaskCompleted), s, e);
            // Both open failures share one handler. It logs the path and message, plus a hint for
            // a too-long UNC path.
            _searcher.CantOpenDirectory += this._searcher_CantOpenFileOrDirectory;
            _searcher.CantOpenFile += this._searcher_CantOpenFileOrDirectory;
            // Logs the path, line number and message for a file that opened but could not be
            // searched through.
            _searcher.CantSearchFile += delegate(Searcher s, CantSearchFileEventArgs e)
                {
                    WriteLog(String.Format(SearcherControllerFormStrings.strCantSearchFile, e.ObjectPath, e.LineNumber, e.Exception.Message));
                }; 
            try
            {
                // Stored rather than scoped, because the run outlives this method;
                // GUIUpdateOnProcessCompleted disposes it.
                _cursorHelper = CursorHelper.Set(Cursors.AppStarting, this);
                _searcher.StartAsync();
            }
            catch (AsyncTaskStillRunningException)
            {
                // An earlier run is still cancelling. The UI goes back to the idle state, the user
                // is told, and the timer is never started.
                this.GUIUpdateOnProcessCompleted();
                UIHelpers.ShowErrorMessageBox(this, GlobalStrings.strProcessStillCancelling);
                return;
            }

            // The timer ticks every second (interval 1000) and refreshes the status strip until
            // GUIUpdateOnProcessCompleted stops it. The direct call shows the zeroed counters at
            // once.
            timeElapsedTimer.Start();
            this.GUIUpdateStatusStrip();
        }


        private void ManageContentMatches(bool editMode)
        {
            // Edit mode requires replacement to be enabled and view mode requires it to be off. A
            // mismatch, or no content filter, returns without doing anything.
            if (!_currentSearchCriteria.IsContentFilterEnabled)
            {
                return;
            }
            if (editMode && !_currentSearchCriteria.IsReplacementEnabled)
            {
                return;
            }
            if (!editMode && _currentSearchCriteria.IsReplacementEnabled)
            {
                return;
            }
            
            // Callers reach this with exactly one selected item, through the menu and button
            // states or the double-click check, so SelectedItems[0] exists.
            ListViewItem item = this.resultsListView.SelectedItems[0];
            ListViewItemTag tag = (ListViewItemTag)item.Tag;
            // The count is taken before the form is built, so the check below can tell whether the
            // list changed meanwhile.
            int matchesCount = tag.Matches.Count;
            ContentMatchesManagerForm cmmf = ContentMatchesManagerFormInstancer.CreateInstance(
                tag.MatchedFileInfo.FullName,
                tag.Matches,
                tag.Matches.Count,
                editMode,
                this._searcher.SearchCriteria.IsReplacementEnabled,
                this._searcher.SearchCriteria.ContentPatternCaseSensitive,
                this);

            // A null form means none could be created, and nothing is shown.
            if (cmmf == null)
            {
                return;
            }
            cmmf.MatchedFileEncoding = tag.FileEncoding;
            // If the match list changed size while the form was being built, the form no longer
            // fits the file's data, so it is disposed without being shown.
            if (tag.Matches.Count != matchesCount)
            {
                cmmf.Dispose();
                return;
            }            
            if (cmmf.ShowDialog(this) == DialogResult.OK)
            {
                if (editMode)
                {
                    // The flag is sticky: once any edit session changes texts by hand, it stays
                    // true until a replacement expression is applied.
                    if (cmmf.ReplacementTextsManuallyChanged)
                    {
                        this._replacementTextsManuallyChanged = true;
                    }
                    List<ContentMatchInfo> newMatches = new List<ContentMatchInfo>(cmmf.GetDisplayedMatches());
                    // The user removed every match. The result leaves the list, the removal totals
                    // grow by one file and by the item's match count, and the user is told which
                    // file was dropped.
                    if (newMatches.Count == 0)
                    {
                        item.Remove();
                        this.ResultItemRemoved(item);
                        this.GUIUpdateCheckResultsMenuStatus();
                        UIHelpers.GiveFeedback(String.Format(SearcherControllerFormStrings.strAllMatchesRemoved, tag.MatchedFileInfo.FullName), this.Text, this);
                        cmmf.Dispose();
                        return;
                    }

                    // Example: 7 matches with 5 kept gives a matches column of 5 and adds 2 to the
                    // removed content matches, so the label reads total minus 2.
                    int origMatchCount = tag.Matches.Count;
                    tag.Matches = newMatches;
                    if (tag.Matches.Count != origMatchCount)
                    {
                        item.SubItems[this.columnHeaderMatchesCounter.Index].Text = tag.Matches.Count.ToString();
                        this.GUIUpdateContentMatchesCounter(origMatchCount - tag.Matches.Count);
                    }
                }
            }
            cmmf.Dispose();
        }


        private void OpenContentMatchesBrowser()
        {
            // Same single-selection precondition as ManageContentMatches.
            ListViewItem item = this.resultsListView.SelectedItems[0];
            ListViewItemTag tag = (ListViewItemTag)item.Tag;
            ContentMatchesBrowserForm browserForm;
            Exception ex;
            // On success the browser is shown modally and then disposed. On failure the exception
            // is shown if there is one; a failure without an exception passes silently.
            if (ContentMatchesBrowserFormInstancer.TryCreateInstance(
                tag.MatchedFileInfo,
                tag.FileEncoding,
                tag.Matches,
                tag.Matches.Count,
                _searcher.SearchCriteria.IsReplacementEnabled,
                this,                
                out browserForm,
                out ex))
            {
                browserForm.ShowDialog(this);
                browserForm.Dispose();
            }
            else if (ex != null)
            {                
                UIHelpers.ShowErrorMessageBox(this, ex);
            }
        }


        private void SetOrModifyReplacementExpression()
        {
            // Without a content pattern there is nothing to replace. Otherwise the flow asks for
            // the expression, confirms, rewrites every match through a
            // ReplacementExpressionModifier, and only then stores the expression.
            if (this._currentSearchCriteria.ContentPattern == null)
            {
                return;
            }
            // The caption depends on whether an expression already exists and is reused for every
            // dialog below.
            string messagesCaption = this._currentSearchCriteria.IsReplacementEnabled ? SearcherControllerFormStrings.strModifyReplacementExpressionCaption : SearcherControllerFormStrings.strSetReplacementExpressionCaption;
            string newReplacementExpression = this.GetNewReplacementExpression(messagesCaption);
            // Null means the dialog was cancelled or the pattern type has no editor here.
            if (newReplacementExpression == null)
            {
                return;
            }
            string message;
            // With the same expression and no hand edits there is nothing to do. With hand edits,
            // reapplying the expression restores the texts, so the user is asked to confirm that.
            if (this._currentSearchCriteria.IsReplacementEnabled && newReplacementExpression == this._currentSearchCriteria.ReplacementExpression)
            {
                if (!this._replacementTextsManuallyChanged)
                {
                    UIHelpers.GiveFeedback(SearcherControllerFormStrings.strModifyReplacementExpressionNoChange, messagesCaption, this);
                    return;
                }
                message = SearcherControllerFormStrings.strModifyReplacementExpressionNoChange + '\n' + SearcherControllerFormStrings.strRestoreReplacementTextConfirm;
            }
            else
            {
                message = this._currentSearchCriteria.IsReplacementEnabled ? SearcherControllerFormStrings.strModifyReplacementExpressionConfirm : SearcherControllerFormStrings.strSetReplacementExpressionConfirm;
            }
            message += '\n' + SearcherControllerFormStrings.strSetOrModifyReplacementExpressionConfirm;
            if (!UIHelpers.Confirm(message, messagesCaption, true, this))
            {
                return;
            }            
            // Snapshot of every match of every result, in list order, taken before the modifier
            // runs.
            List<ContentMatchInfo> matches = new List<ContentMatchInfo>(this.EnumerateMatches());
            

            ReplacementExpressionModifier modifier = new ReplacementExpressionModifier(
                matches,
                this._currentSearchCriteria.ContentPattern,
                this._currentSearchCriteria.ContentPatternCaseSensitive,
                this._currentSearchCriteria.ContentPatternMatchEntireWordsOnly,
                newReplacementExpression);
            try
            {
                // Runs the modifier to its end before returning. The fourth argument is true from
                // 100 matches up, so 99 matches passes false.
                AsyncTaskControllerForm.ExecuteCompletely(
                    modifier,
                    SearcherControllerFormStrings.strModifyReplacementExpressionTaskDescription,
                    messagesCaption,
                    matches.Count >= 100,
                    false,
                    this);
                // These lines run only when the modifier finished without throwing. On an
                // exception, the expression and the hand-edit flag keep their old values.
                this._currentSearchCriteria.ReplacementExpression = newReplacementExpression;
                this._replacementTextsManuallyChanged = false;
                // With replacement now enabled, the Set item gives way to the Modify, Execute and
                // Edit-matches items.
                this.GUIUpdateOnReplacementExpressionSetOrModified();
                UIHelpers.GiveFeedback(SearcherControllerFormStrings.strModifyReplacementExpressionCompleted, messagesCaption, this);
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(this, ex);
            }                        
        }


        private string GetNewReplacementExpression(string messagesCaption)
        {
            string newReplacementExpression = null;
            // Exact-match patterns get a plain text editor. Regular expressions get a regex dialog
            // with its pattern box disabled, so only the replacement can change. Any other type
            // leaves the result null.
            switch (this._currentSearchCriteria.ContentPattern.Type)
            {
                case PatternType.ExactMatch:
                    EditTextDialog editTextDialog = new EditTextDialog();
                    editTextDialog.Text = messagesCaption;
                    editTextDialog.DisplayedText = this._currentSearchCriteria.ReplacementExpression;
                    if (editTextDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        newReplacementExpression = editTextDialog.DisplayedText;
                    }                    
                    break;

                case PatternType.RegularExpression:                    
                    EditRegularExpressionDialog editRegularExpressionDialog = new EditRegularExpressionDialog(true);
                    editRegularExpressionDialog.Text = messagesCaption;
                    editRegularExpressionDialog.ExpressionLabel = SearcherControllerFormStrings.strSetOrModifyReplacementExpressionRegexLabel;
                    editRegularExpressionDialog.RegularExpression = this._currentSearchCriteria.ContentPattern.Expression;
                    editRegularExpressionDialog.ReplacementExpression = this._currentSearchCriteria.ReplacementExpression;
                    editRegularExpressionDialog.DisableExpressionTextBox();
                    if (editRegularExpressionDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        newReplacementExpression = editRegularExpressionDialog.ReplacementExpression;
                    }                    
                    break;
            }
            return newReplacementExpression;
        }


        private void ExecuteReplacements()
        {            
            // The form receives the list itself. Each finished file raises
            // FileReplacementCompleted, and the handler removes that file's result through the
            // name-keyed dictionary.
            ReplacerControllerForm form = new ReplacerControllerForm(this.resultsListView);
            form.FileReplacementCompleted += delegate(Replacer r, FileReplacementCompletedEventArgs e2)
            {
                RemoveResultItem(this._results[e2.Filename]);
            };
            // Repainting is suspended for the whole modal session and resumed when the dialog
            // closes, so items removed one by one do not redraw the list each time.
            this.resultsListView.BeginUpdate();
            DialogResult result = form.ShowDialog(this);
            this.resultsListView.EndUpdate();
            if (result == DialogResult.OK)
            {
                // Menu state is refreshed only on OK. Each removed item has already updated the
                // counters through RemoveResultItem.
                GUIUpdateCheckResultsMenuStatus();
            }
        }

        private void DeleteMatchedFiles()
        {
            // Works like ExecuteReplacements: each deleted file raises FileDeleted, and its result
            // is removed from the list and counted as removed.
            FilesDeleterControllerForm form = new FilesDeleterControllerForm(this.resultsListView);
            form.FileDeleted += delegate(FilesDeleter r, FileDeletedEventArgs e2)
            {
                RemoveResultItem(this._results[e2.FileName]);
            };
            this.resultsListView.BeginUpdate();
            DialogResult result = form.ShowDialog(this);
            this.resultsListView.EndUpdate();
            if (result == DialogResult.OK)
            {
                GUIUpdateCheckResultsMenuStatus();
            }
        }

        private void _searcher_FileMatchFound(Searcher sender, FileMatchFoundEventArgs e)
        {
            // A path already in the dictionary, compared case-insensitively, adds no item. The
            // column widths and menus are still refreshed.
            if (!this._results.ContainsKey(e.FileInfo.FullName))
            {
                ListViewGroup group;
                // A directory seen for the first time gets a group, registered both in the
                // dictionary and in the list.
                if (!this._resultsGroups.TryGetValue(e.FileInfo.DirectoryName, out group))
                {
                    this._resultsGroups.Add(e.FileInfo.DirectoryName, group = new ListViewGroup(e.FileInfo.DirectoryName));
                    this.resultsListView.Groups.Add(group);
                }
                // The string array creates one empty subitem per column, so every column index
                // used below exists.
                ListViewItem item = new ListViewItem(new string[this.resultsListView.Columns.Count]);
                item.Group = group;
                // The index is 1-based and stored as text. GetResultIndex parses it back for
                // sorting. The third file found gets "3".
                item.SubItems[this.columnHeaderResultIndex.Index].Text = System.Convert.ToString(this.resultsListView.Items.Count + 1);
                item.SubItems[this.columnHeaderFileName.Index].Text = e.FileInfo.Name;
                // Without a content filter the matches cell stays empty instead of showing 0.
                // GUIUpdateOnSearchCriteriaDefined has already set that column's width to 0.
                item.SubItems[this.columnHeaderMatchesCounter.Index].Text = sender.SearchCriteria.IsContentFilterEnabled ? "0" : null;
                item.SubItems[this.columnHeaderFolderPath.Index].Text = e.FileInfo.DirectoryName;
                item.SubItems[this.columnHeaderFileSize.Index].Text = Helpers.FormatFileSize(e.FileInfo.Length);
                item.SubItems[this.columnHeaderLastWriteTime.Index].Text = e.FileInfo.LastWriteTime.ToString("g");
                // A file with no detected encoding leaves the encoding cell empty.
                item.SubItems[this.columnHeaderFileEncoding.Index].Text = e.FileEncoding != null ? e.FileEncoding.EncodingName : null;
                // Matches stays null until the first content match for this file arrives.
                item.Tag = new ListViewItemTag(e.FileInfo, e.FileEncoding);
                item.ToolTipText = GlobalStrings.strRightClickForOptions;
                // The dictionary entry is what _searcher_ContentMatchFound uses to find this item
                // by full path.
                this._results.Add(e.FileInfo.FullName, item);
                this.resultsListView.Items.Add(item);
            }

			columnHeaderResultIndex.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
			columnHeaderFileName.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);

            this.GUIUpdateCheckResultsMenuStatus();
        }

        /// <summary>
        /// Set the SmallImage of a ListViewItem. 
        /// So as to be able to distinguish one file type from the other
        /// </summary>
        private void SetResultItemImage(ListViewItem item, FileInfo fileInfo)
        {
            try
            {
                Icon icon = UIHelpers.FileIcon.GetSmallIcon(fileInfo.FullName);
                if (icon == null)
                {
                    return;
                }
                if (this.resultsListView.SmallImageList == null)
                {
                    this.resultsListView.SmallImageList = new ImageList();
                }
                if(!this.resultsListView.SmallImageList.Images.ContainsKey(fileInfo.Extension))
                {
                    this.resultsListView.SmallImageList.Images.Add(fileInfo.Extension, icon);
                }
                item.ImageKey = fileInfo.Extension;
            }
            catch
            {
                // do not use resultsListView.SmallImageList in that case
            }
        }

        private void _searcher_ContentMatchFound(Searcher sender, ContentMatchFoundEventArgs e)
        {
            // Relies on _searcher_FileMatchFound having added the file's item. The dictionary
            // indexer throws KeyNotFoundException for an unknown path.
            ListViewItem item = this._results[e.FileInfo.FullName];
            ListViewItemTag tag = (ListViewItemTag)item.Tag;
            if (tag.Matches == null)
            {
                tag.Matches = new List<ContentMatchInfo>();
            }
            tag.Matches.Add(e.MatchInfo);
            // The counter cell shows the count so far, for example "4" after the fourth match.
            item.SubItems[this.columnHeaderMatchesCounter.Index].Text = tag.Matches.Count.ToString();
            // Marks this file as still receiving matches until EndFileSearch clears the mark.
            this._currentListViewItem = item;
        }


        private void _searcher_AsyncTaskCompleted(AsyncTask sender, AsyncTaskCompletedEventArgs e)
        {
            // After a close is accepted the window is going away, so the run summary is not shown.
            if (this._isFormClosing)
            {
                return;
            }            
            // Brings the window to the front so the summary box is seen.
            this.Activate();
            this.GUIUpdateOnProcessCompleted();
            List<string> runStatsMessages;
            // Gathers the run statistics as messages and reports whether the run counts as a
            // success. Both the log and the final box use these messages.
            bool successfulCompletion = UIHelpers.HasTaskSuccessfullyCompleted(sender, e, out runStatsMessages);
            foreach (string resultMessage in runStatsMessages)
            {
                WriteLog(resultMessage);
            }            
            // On an error, the last visited path is logged to show where the search stopped.
            if (e.Error != null)
            {
                WriteLog(String.Format(SearcherControllerFormStrings.strLastVisitedPathOnException, _searcher.LastVisitedPath));
            }            
            WriteLog(String.Format(GlobalStrings.strDuration, sender.Duration));
            // Average speed is logged only when a duration above zero is known, which also keeps
            // the divisions below from dividing by zero.
            if (this._searcher.Duration != null && this._searcher.Duration.Value.TotalSeconds > 0)
            {
                double averageSpeed;
                string averageSpeedMessage;
                if (this._currentSearchCriteria.IsContentFilterEnabled)
                {
                    // Bytes per second divided by 1024 gives KB/s; at 1024 or more it is divided
                    // again for MB/s. Example: 5,242,880 bytes in 2 s gives 2560 KB/s, logged as
                    // 2.5 MB/s.
                    averageSpeed = this._searcher.TotalBytesSearchedCounter / this._searcher.Duration.Value.TotalSeconds / 1024;
                    if (averageSpeed < 1024)
                    {
                        averageSpeedMessage = SearcherControllerFormStrings.strAvgSpeedKBytesSearchedPerSecond;
                    }
                    else
                    {
                        averageSpeed /= 1024;
                        averageSpeedMessage = SearcherControllerFormStrings.strAvgSpeedMBytesSearchedPerSecond;
                    }
                }
                else
                {
                    // Without a content filter the speed is files per second, rounded: 300 files
                    // in 4 s gives 75.
                    averageSpeed = Math.Round(this._searcher.FilesScannedCounter / this._searcher.Duration.Value.TotalSeconds);
                    averageSpeedMessage = SearcherControllerFormStrings.strAvgSpeedFilesScannedPerSecond;
                }
                WriteLog(String.Format(averageSpeedMessage, averageSpeed));
            }
            // The same statistics, one per line, go into an error box or a feedback box depending
            // on success.
            string finalMessage = String.Join(Environment.NewLine, runStatsMessages.ToArray());
            if (!successfulCompletion)
            {
                UIHelpers.ShowErrorMessageBox(this, finalMessage);
            }
            else
            {
                UIHelpers.GiveFeedback(finalMessage, this.Text, this);
            }
        }


        private void _searcher_CantOpenFileOrDirectory(Searcher sender, FileSystemObjectExceptionEventArgs e)
        {
            WriteLog(String.Format(SearcherControllerFormStrings.strCantOpenFileOrDirectory, e.ObjectPath, e.Exception.Message));
            string hint;
            // The hint is added only for a too-long path on a network share.
            if (this.IsPathTooLongExceptionWithUNCPath(e.Exception, out hint))
            {
                WriteLog(hint);
            }
        }


        private bool IsPathTooLongExceptionWithUNCPath(Exception ex, out string hint)
        {
            hint = null;
            // Only PathTooLongException qualifies. The hint is built from the host part of the
            // Searcher's last visited path, not from the failing object's path.
            if (!(ex is PathTooLongException))
            {
                return false;
            }
            // The regex is not anchored. It finds the first pair of backslashes and captures up to
            // the next backslash as the host, so "\\server\share\dir" gives "server". A local path
            // has no such pair and gets no hint.
            Match m = Regex.Match(this._searcher.LastVisitedPath, @"\\\\(?<host>[^\\]*).*");
            if (m.Success)
            {
                hint = String.Format(SearcherControllerFormStrings.strPathTooLongExceptionHint, m.Groups["host"]);
            }
            return m.Success;
        }


        private void ClearResults()
        {            
            // New dictionaries rather than cleared ones, each comparing paths case-insensitively,
            // so paths that differ only in letter case map to the same result and group.
            this._results = new Dictionary<string, ListViewItem>(StringComparer.OrdinalIgnoreCase);
            this._resultsGroups = new Dictionary<string, ListViewGroup>(StringComparer.OrdinalIgnoreCase);
            // The removal totals restart because the new run's counters start from zero.
            this._removedFilesMatchedCounter = 0;
            this._removedContentMatchesCounter = 0;
            // BeginUpdate and EndUpdate avoid a repaint per change while the list is emptied and
            // shown in place of the info panel.
            this.resultsListView.BeginUpdate();
            this.resultsListView.Items.Clear();
            this.resultsListView.Groups.Clear();
            this.resultsListView.Visible = true;
            this.panelInfo.Visible = false;
            this.resultsListView.EndUpdate();            
        }


        public IEnumerable<ListViewItemTag> EnumerateResults()
        {
            // Yields each item's tag in the list's current item order. The count is read once up
            // front, so the list must not change while this is enumerated.
            int itemsCount = resultsListView.Items.Count;
            for (int itemsIdx = 0; itemsIdx < itemsCount; itemsIdx++)
            {
                ListViewItem item = resultsListView.Items[itemsIdx];
                yield return (ListViewItemTag)item.Tag;
            }
        }


        public IEnumerable<ContentMatchInfo> EnumerateMatches()
        {
            // Flattens the matches of every result into one sequence: item by item, and in the
            // order found within each item.
            int itemsCount = resultsListView.Items.Count;
            for (int itemsIdx = 0; itemsIdx < itemsCount; itemsIdx++)
            {
                ListViewItem item = resultsListView.Items[itemsIdx];
                List<ContentMatchInfo> matches = ((ListViewItemTag)item.Tag).Matches;
                for (int i = 0; i < matches.Count; i++)
                {
                    yield return matches[i];
                }
            }
        }


		private void SetCheckState(ListViewItemsAction action)
		{
            // Removal goes through UIHelpers with ResultItemRemoved as the per-item callback, so
            // the dictionary and the removal totals stay in step. The other actions pass no
            // callback.
            UIHelpers.DoListViewItemsAction(this.resultsListView, action, action == ListViewItemsAction.RemoveChecked ? new Action<ListViewItem>(this.ResultItemRemoved) : null);
            GUIUpdateCheckResultsMenuStatus();
        }


		public void RemoveResultItem(ListViewItem item)
		{            
			// Takes the item out of the list, then does the bookkeeping. Callers that have already
			// removed the item call ResultItemRemoved directly.
			item.Remove();
            this.ResultItemRemoved(item);
		}


        public void ResultItemRemoved(ListViewItem item)
        {            
            // Bookkeeping only: forget the path, count one removed file, and count all of its
            // matches if it had any. An item with 3 matches adds 1 to removed files and 3 to
            // removed content matches.
            ListViewItemTag tag = (ListViewItemTag)item.Tag;
            this._results.Remove(tag.MatchedFileInfo.FullName);
            this.GUIUpdateFilesMatchedCounter(1);
            if (tag.Matches != null)
            {
                this.GUIUpdateContentMatchesCounter(tag.Matches.Count);
            }
            this.GUIUpdateCheckResultsMenuStatus();
        }

        private void ExportResults()
        {
            // The dialog is given this form and whether a content filter is on.
            new ExportResultsDialog(this, this._currentSearchCriteria.IsContentFilterEnabled).ShowDialog(this);
        }


        #region GUI Updaters


        private void GUIInit()
        {
            // In the initial state only criteria editing and opening are available. Start, abort,
            // reset and save are off, and the group and item-action buttons are hidden.
            this.ClearLog();

            GUIEnableDisableEditSearchCriteria(true);
            GUIEnableDisableStartSearcher(false);
            GUIEnableDisableAbortProcess(false);
            GUIVisibleUnvisibleShowGroupsControls(false);
            GUIVisibleUnvisibleItemsActionsButtons(false);
            GUIEnableDisableReset(false);
            this.statusStripProcessRunning.Visible = false;
            this.statusStrip.Visible = false;
            this.mainMenuItemResults.Visible = false;
            this.mainMenuItemActions.Visible = false;
            this.mainMenuItemShowSearchCriteriaSummary.Enabled = false;
            this.resultsListView.Visible = false;
            this.panelInfo.Visible = true;
            this.lblHint.Text = SearcherControllerFormStrings.strDefineSearchCriteriaHint;
            // The hand-edit flag belonged to the discarded state, so it starts over.
            this._replacementTextsManuallyChanged = false;
        }

        private void GUIUpdateWindowsTitleAndRegistrationMenuVisibility()
        {
            // The title is the product name, " - ", and then the licensing info.
            this.Text = Application.ProductName + String.Format(" - {0}", AboutBox.LicensingInfo);
            this.labelProductName.Text = Application.ProductName;
            // Register is offered only while the product is not registered. Unregister is always
            // hidden here.
            this.mainMenuRegister.Visible = !LicenseVerifier.IsProductRegistered;
            this.mainMenuUnRegister.Visible = false; // false for now, leave the possibility of unregistering if a bug aparears (wrong validation)
        }


        private void GUIEnableDisableReset(bool enable)
        {
            // Reset and Save share one switch because both need criteria to exist.
            this.mainMenuItemReset.Enabled = enable;
            this.btnResetSearchCriteria.Enabled = enable;
            this.mainMenuItemSaveSearchCriteria.Enabled = enable;
        }

        private void GUIEnableDisableEditSearchCriteria(bool enable)
        {
            // Each of these small methods keeps a menu item and its toolbar twin in step.
            this.mainMenuItemEditSearchCriteria.Enabled = enable;
            this.btnEditSearchCriteria.Enabled = enable;
            this.mainMenuItemOpenSearchCriteria.Enabled = enable;
        }

        private void GUIEnableDisableStartSearcher(bool enable)
        {
            this.mainMenuItemStartProcess.Enabled = enable;
            this.btnStartProcess.Enabled = enable;
        }

        private void GUIEnableDisableAbortProcess(bool enable)
        {
            this.mainMenuItemAbortProcess.Enabled = enable;
            this.btnAbortProcess.Enabled = enable;
        }

        private void GUIVisibleUnvisibleShowGroupsControls(bool visible)
        {
            this.toolStripSeparatorHideShowGroups.Visible = visible;
            this.btnGroupResults.Visible = visible;
        }

        private void GUIVisibleUnvisibleItemsActionsButtons(bool visible)
        {
            // Details shows only with a content filter and no replacement, and Edit only with
            // replacement; both also need visible to be true. Example: with replacement enabled
            // and an item checked, Edit shows and Details hides.
            this.btnShowContentMatchesDetails.Visible = (this._currentSearchCriteria == null || !this._currentSearchCriteria.IsContentFilterEnabled || this._currentSearchCriteria.IsReplacementEnabled) ? false : visible;
            this.btnEditContentMatches.Visible = (this._currentSearchCriteria == null || !this._currentSearchCriteria.IsReplacementEnabled) ? false : visible;
            // The separator appears only when at least one of the two buttons is visible.
            this.toolStripSeparatorItemActions.Visible = this.btnShowContentMatchesDetails.Visible || this.btnEditContentMatches.Visible;
        }


        private void GUIUpdateOnSearchCriteriaDefined(SearchCriteria searchCriteria)
        {
            // The criteria are stored first because GUIInit and the updaters below read
            // _currentSearchCriteria. GUIInit resets the window before the criteria-specific state
            // is applied.
            this._currentSearchCriteria = searchCriteria;
            this.GUIInit();
            this.lblHint.Text = SearcherControllerFormStrings.strStartProcessHint;
            this.GUIEnableDisableReset(true);
            this.GUIEnableDisableStartSearcher(true);
            this.mainMenuItemShowSearchCriteriaSummary.Enabled = true;
            // The folders-matched counter shows only when folder name filters exist, and the
            // content-matches counter only with a content filter.
            this.lblFoldersMatchedCounter.Visible = searchCriteria.FolderNameFilters.Count > 0;
            this.lblContentMatchesCounter.Visible = searchCriteria.IsContentFilterEnabled;
            if (searchCriteria.IsContentFilterEnabled)
            {
                // With a content filter, the match-count and encoding columns are sized to their
                // headers. Without one, a width of 0 hides them.
                this.columnHeaderMatchesCounter.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                this.columnHeaderFileEncoding.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                this.columnHeaderMatchesCounter.Width = 0;
                this.columnHeaderFileEncoding.Width = 0;
            }

            this.resultsMenuSeparatorContentMatchesItems.Visible = searchCriteria.IsContentFilterEnabled;
            this.GUIUpdateOnReplacementExpressionSetOrModified();            
        }


        private void GUIUpdateOnReplacementExpressionSetOrModified()
        {
            // Set is offered only with a content filter and no replacement yet. Modify, Execute
            // and Edit matches appear once replacement is enabled, Details only without
            // replacement, and Browse whenever a content filter exists.
            this.mainMenuItemSetReplacementExpression.Visible = this._currentSearchCriteria.IsContentFilterEnabled && !this._currentSearchCriteria.IsReplacementEnabled;
            this.mainMenuItemModifyReplacementExpression.Visible = this._currentSearchCriteria.IsReplacementEnabled;
            this.mainMenuItemExecuteReplacements.Visible = this._currentSearchCriteria.IsReplacementEnabled;
            this.mainMenuItemShowContentMatchesDetails.Visible = this._currentSearchCriteria.IsContentFilterEnabled && !this._currentSearchCriteria.IsReplacementEnabled;
            this.mainMenuItemEditSelectedItemMatches.Visible = this._currentSearchCriteria.IsReplacementEnabled;
            this.mainMenuItemBrowseContentMatches.Visible = this._currentSearchCriteria.IsContentFilterEnabled;
        }


        private void GUIUpdateOnProcessStarting()
        {
            ClearLog();
            ClearResults();
            GUIEnableDisableStartSearcher(false);
            GUIEnableDisableEditSearchCriteria(false);
            GUIEnableDisableAbortProcess(true);
            GUIEnableDisableReset(false);            
            this.mainMenuItemActions.Visible = false;
            // The group toggle is shown only where list view groups are supported.
            GUIVisibleUnvisibleShowGroupsControls(UIHelpers.AreListViewGroupSupported());
            this.statusStripProcessRunning.Visible = true;
            this.lblCurrentPath.Text = String.Format("({0}...)", GlobalStrings.strProcessStarted);
            this.statusStrip.Visible = true;
            this.lblFoldersScannedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFoldersScanned, 0);
            this.lblFoldersMatchedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFoldersMatched, 0);
            this.lblFilesScannedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFilesScanned, 0);
            this.lblFilesMatchedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFilesMatched, 0);
            this.lblContentMatchesCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelContentMatches, 0);
            // The speed label starts at 0, in KB/s or in files per second depending on the content
            // filter.
            this.lblSpeed.Text = String.Format(this._currentSearchCriteria.IsContentFilterEnabled ? SearcherControllerFormStrings.strStatusLabelSpeedKBytesSearchedPerSecond : SearcherControllerFormStrings.strStatusLabelSpeedFilesScannedPerSecond, 0);
            // The speed baselines restart, so the first instant speed covers the run from its
            // start.
            this._lastFilesScannedCounter = 0;
            this._lastTotalBytesSearchedCounter = 0;
            this._lastDuration = TimeSpan.Zero;
            this.GUIUpdateCheckResultsMenuStatus();
            // The taskbar shows indeterminate progress until GUIUpdateOnProcessCompleted clears
            // it.
            UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.Indeterminate);            
        }


        private void GUIUpdateStatusStrip()
        {
            // Called on each timer tick, once right after the start, and once at completion.
            this.lblCurrentPath.Text = this._searcher.LastVisitedPath;
            this.lblFoldersScannedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFoldersScanned, this._searcher.FoldersScannedCounter);
            this.lblFoldersMatchedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFoldersMatched, this._searcher.FoldersMatchedCounter);
            this.lblFilesScannedCounter.Text = String.Format(SearcherControllerFormStrings.strStatusLabelFilesScanned, this._searcher.FilesScannedCounter);            
            this.GUIUpdateFilesMatchedCounter();            
            this.GUIUpdateContentMatchesCounter();            
            // The errors label appears only once there is at least one error.
            this.lblErrors.Visible = this._searcher.ErrorsCounter > 0;
            this.lblErrors.Text = String.Format(SearcherControllerFormStrings.strStatusLabelErrors, this._searcher.ErrorsCounter);
            if (this._searcher.Duration != null && this._searcher.Duration.Value.TotalSeconds > 0)
            {
                TimeSpan duration = this._searcher.Duration.Value;
                // The instant speed uses the time since the last refresh, not since the start.
                this.GUIShowInstantSpeed(this._searcher.Duration.Value - this._lastDuration);
                // The format depends on elapsed time: under a minute, under an hour, or longer.
                // Example: 75 s is under an hour, so the first-hour format gets 0, 1 and 15.
                string messages = duration.TotalMinutes < 1 ? SearcherControllerFormStrings.strTimeElapsedFirstMinute : duration.TotalHours < 1 ? SearcherControllerFormStrings.strTimeElapsedFirstHour : SearcherControllerFormStrings.strTimeElapsedAfterOneHour;
                this.lblTimeElapsed.Text = String.Format(messages, duration.Hours, duration.Minutes, duration.Seconds);
            }
            else
            {
                // With no duration yet, both labels are emptied.
                this.lblSpeed.Text = this.lblTimeElapsed.Text = null;
            }
        }


        private void GUIShowInstantSpeed(TimeSpan deltaT)
        {            
            // A zero or negative interval gives no speed, and the baselines are kept.
            if (deltaT.TotalSeconds > 0)
            {
                double speed;
                string speedMessage;
                if (this._currentSearchCriteria.IsContentFilterEnabled)
                {

                    // Bytes added since the last refresh, per second, in KB; over 1024 it switches
                    // to MB. Example: 1,048,576 to 3,145,728 bytes over 1 s gives 2048 KB/s, shown
                    // as 2 MB/s.
                    speed = (this._searcher.TotalBytesSearchedCounter - this._lastTotalBytesSearchedCounter) / deltaT.TotalSeconds / 1024;
                    if (speed < 1024)
                    {
                        speedMessage = SearcherControllerFormStrings.strStatusLabelSpeedKBytesSearchedPerSecond;
                    }
                    else
                    {
                        speed /= 1024;
                        speedMessage = SearcherControllerFormStrings.strStatusLabelSpeedMBytesSearchedPerSecond;
                    }
                }
                else
                {
                    // Files scanned since the last refresh, per second, rounded: 45 more files
                    // over 1.5 s gives 30.
                    speed = Math.Round((this._searcher.FilesScannedCounter - this._lastFilesScannedCounter) / deltaT.TotalSeconds);
                    speedMessage = SearcherControllerFormStrings.strStatusLabelSpeedFilesScannedPerSecond;
                }                
                this.lblSpeed.Text = String.Format(speedMessage, speed);
                // The baselines move only after a speed was shown, so a skipped interval folds
                // into the next one.
                this._lastFilesScannedCounter = this._searcher.FilesScannedCounter;
                this._lastTotalBytesSearchedCounter = this._searcher.TotalBytesSearchedCounter;
                this._lastDuration = (TimeSpan)this._searcher.Duration;
            }
        }




		/// <summary>
        /// Should be executed on the main thread and not on the Searcher's thread
        /// because of the item's properties
		/// </summary>
        private void GUIUpdateCheckResultsMenuStatus()
        {
            int checkedItemsCount, uncheckedItemsCount;
            int selectedItemsCount = this.resultsListView.SelectedItems.Count;
            // UIHelpers sets the check menu items and returns the checked and unchecked counts
            // used below.
            UIHelpers.UpdateCheckMenuItemsStatus(this.resultsListView, this.mainMenuItemCheckAllResults, this.mainMenuItemUncheckAllResults, this.mainMenuItemInvertResultsCheckState, this.mainMenuItemSelectAllCheckedResults, this.mainMenuItemRemoveCheckedResults, out checkedItemsCount, out uncheckedItemsCount);
            // The item action buttons need at least one checked item.
            GUIVisibleUnvisibleItemsActionsButtons(checkedItemsCount > 0);
            this.mainMenuItemRemoveCheckedResults.Enabled = uncheckedItemsCount > 0;
            // All match-related actions need exactly one selected item that is not the file still
            // receiving matches.
            this.btnEditContentMatches.Enabled = this.btnShowContentMatchesDetails.Enabled = this.mainMenuItemEditSelectedItemMatches.Enabled = this.mainMenuItemShowContentMatchesDetails.Enabled = this.mainMenuItemBrowseContentMatches.Enabled = (selectedItemsCount == 1 && resultsListView.SelectedItems[0] != this._currentListViewItem);
            // Open and Locate need exactly one selection; Copy path needs at least one.
            this.mainMenuOpenFile.Enabled = this.mainMenuLocateFile.Enabled = selectedItemsCount == 1;
            this.mainMenuCopyFullPath.Enabled = selectedItemsCount >= 1;
            this.mainMenuItemResults.Visible = checkedItemsCount > 0;
            // Actions also needs an idle search. The && short-circuits, so _searcher is read only
            // when an item is checked, which requires results from a search.
            this.mainMenuItemActions.Visible = checkedItemsCount > 0 && !this._searcher.IsBusy;
        }


        private void GUIUpdateOnProcessCompleted()
        {
            this._currentListViewItem = null;
            timeElapsedTimer.Stop();
            this.statusStripProcessRunning.Visible = false;
            // One last refresh shows the final counters and time after the timer has stopped.
            this.GUIUpdateStatusStrip();
            GUIEnableDisableEditSearchCriteria(true);            
            GUIEnableDisableStartSearcher(true);
            GUIEnableDisableAbortProcess(false);
            GUIEnableDisableReset(true);
            this.GUIUpdateCheckResultsMenuStatus();
            // Placed after GUIUpdateCheckResultsMenuStatus so it overrides that method's choice:
            // once idle, Actions shows whenever results remain, checked or not.
            this.mainMenuItemActions.Visible = _results.Count > 0;
            // Ends the starting cursor set in StartProcess.
            CursorHelper.Dispose(this._cursorHelper);
            UIHelpers.SetTaskBarProgressState(TaskbarProgressBarState.NoProgress);
        }


        private void GUISetShowListViewGroups(bool showGroups)
        {
            // Groups are rebuilt only when turning grouping on and results exist; _results is null
            // before any run.
            if (this._results != null)
            {
                if (showGroups)
                {
                    this.GUIResetItemsGroups();
                }                
            }
            UIHelpers.SetListViewShowGroups(showGroups, this.resultsListView, this.columnHeaderFolderPath, ColumnHeaderAutoResizeStyle.ColumnContent);
            UIHelpers.SetListViewShowGroupsControlState(this.resultsListView, this.btnGroupResults, this.preferencesMenuItemGroupResults);
            // The choice is written back to the stored preference.
            UserPreferencesHelper.GroupResults = showGroups;
        }


		private void GUIResetItemsGroups()
		{
            using (CursorHelper cursorHelper = CursorHelper.Set(Cursors.WaitCursor, this))
            {
                this.resultsListView.ShowGroups = true;
                this.resultsListView.BeginUpdate();
                // Groups are replaced from _resultsGroups and each item is reassigned by its
                // directory name. Every item's directory must have a group, which
                // _searcher_FileMatchFound ensures.
                this.resultsListView.Groups.Clear();
                this.resultsListView.Groups.AddRange(UIHelpers.GetListViewGroups<string>(this._resultsGroups));
                int n = this.resultsListView.Items.Count;
                for (int i = 0; i < n; i++)
                {
                    ListViewItem item = this.resultsListView.Items[i];
                    item.Group = this._resultsGroups[((ListViewItemTag)item.Tag).MatchedFileInfo.DirectoryName];
                }
                this.resultsListView.EndUpdate();
            }
		}


        private void GUIUpdateFilesMatchedCounter(int nrFilesMatchedRemoved)
        {
            // Adds to the removal total and redraws the label.
            this._removedFilesMatchedCounter += nrFilesMatchedRemoved;
            this.GUIUpdateFilesMatchedCounter();
        }


        private void GUIUpdateFilesMatchedCounter()
        {
            // With removals, the label shows found, removed and remaining: 10 found and 3 removed
            // gives "10 - 3 = 7". Otherwise it shows only the Searcher's count.
            this.lblFilesMatchedCounter.Text = this._removedFilesMatchedCounter > 0 ?
                String.Format(SearcherControllerFormStrings.strStatusLabelFilesMatched, String.Format("{0} - {1} = {2}", _searcher.FilesMatchedCounter, _removedFilesMatchedCounter, _searcher.FilesMatchedCounter - _removedFilesMatchedCounter)) :
                String.Format(SearcherControllerFormStrings.strStatusLabelFilesMatched, _searcher.FilesMatchedCounter);
        }


        private void GUIUpdateContentMatchesCounter(int nrContentMatchesRemoved)
        {
            this._removedContentMatchesCounter += nrContentMatchesRemoved;
            this.GUIUpdateContentMatchesCounter();
        }


        private void GUIUpdateContentMatchesCounter()
        {
            // Same scheme for content matches: 40 found and 6 removed gives "40 - 6 = 34".
            this.lblContentMatchesCounter.Text = this._removedContentMatchesCounter > 0 ?
                String.Format(SearcherControllerFormStrings.strStatusLabelContentMatches, String.Format("{0} - {1} = {2}", _searcher.ContentMatchesCounter, _removedContentMatchesCounter, _searcher.ContentMatchesCounter - _removedContentMatchesCounter)) :
                String.Format(SearcherControllerFormStrings.strStatusLabelContentMatches, _searcher.ContentMatchesCounter);
        }


        #endregion GUI Updaters


        private void ConfirmStartProcess()
        {
            // Asks before dropping previous results only when the list is shown and has items;
            // otherwise it starts at once.
            if ((!resultsListView.Visible || resultsListView.Items.Count == 0) || UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmDropPreviousResults, SearcherControllerFormStrings.strConfirmLaunchIfPreviousResultsCaption, this))
            {
                StartProcess();
            }            
        }


        private void ConfirmAbortProcess()
        {
            // A busy search is cancelled only after confirmation. When idle, CancelAsync is called
            // without asking.
            if (_searcher.IsBusy && !UIHelpers.Confirm(GlobalStrings.strProcessConfirmAbort, GlobalStrings.strProcessConfirmAbortCaption, true, this))
            {
                return;
            }
            _searcher.CancelAsync();           
        }


        private void ShowAboutBox()
        {
            new AboutBox().ShowDialog(this);
        }

        private void OpenFile()
        {
            try
            {
                using (CursorHelper.Set(Cursors.WaitCursor, this))
                {
                    // Process.Start with a file path opens the file with its associated program. A
                    // failure offers to show the file's folder instead.
                    System.Diagnostics.Process.Start(((ListViewItemTag)this.resultsListView.SelectedItems[0].Tag).MatchedFileInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                if (UIHelpers.Confirm(String.Format(SearcherControllerFormStrings.strUnableToOpenFileAskOpenContainingFolder, ex.Message), resultsMenuItemOpenFile.Text, true, this))
                {
                    this.LocateFile();
                }
            }
        }

        private void LocateFile()
        {
            try
            {
                using (CursorHelper.Set(Cursors.WaitCursor, this))
                {                    
                    // The /select, argument opens the containing folder with the file highlighted.
                    System.Diagnostics.Process.Start("explorer.exe", "/select," + ((ListViewItemTag)this.resultsListView.SelectedItems[0].Tag).MatchedFileInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(this, ex);
            }

        }

        private void CopySelectedFilesPath()
        {
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                StringBuilder path = new StringBuilder();
                foreach (ListViewItem item in this.resultsListView.SelectedItems)
                {
                    ListViewItemTag tag = (ListViewItemTag)item.Tag;
                    // One path per line, each followed by a newline, so two selections give two
                    // lines and a trailing line break.
                    path.Append(tag.MatchedFileInfo.FullName + Environment.NewLine);
                }
                Clipboard.SetDataObject(path.ToString());
            }
        }
                

        private void editMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            GUIUpdateCheckResultsMenuStatus();
        }


		private void resultsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			GUIUpdateCheckResultsMenuStatus();
		}


		private void menuItemCheckAllResults_Click(object sender, EventArgs e)
		{
			SetCheckState(ListViewItemsAction.CheckAll);
		}


		private void menuItemUncheckAllResults_Click(object sender, EventArgs e)
		{
			SetCheckState(ListViewItemsAction.UnCheckAll);
		}


		private void menuItemInvertResultsCheckState_Click(object sender, EventArgs e)
		{
			SetCheckState(ListViewItemsAction.InvertCheckState);
		}


		private void menuItemSelectAllCheckedResults_Click(object sender, EventArgs e)
		{
			SetCheckState(ListViewItemsAction.SelectChecked);
		}


		private void menuItemRemoveCheckedResults_Click(object sender, EventArgs e)
		{
			SetCheckState(ListViewItemsAction.RemoveChecked);
		}


		private void menuItemEditContentMatches_Click(object sender, EventArgs e)
		{
			this.ManageContentMatches(true);
		}


		private void resultsListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			GUIUpdateCheckResultsMenuStatus();
		}


		private void resultsListView_DoubleClick(object sender, EventArgs e)
		{
			// A double-click acts only with a content filter and exactly one selection. It edits
			// when replacement is enabled and shows details otherwise.
			if (!this._currentSearchCriteria.IsContentFilterEnabled || this.resultsListView.SelectedItems.Count != 1)
			{
				return;
			}
			this.ManageContentMatches(this._currentSearchCriteria.IsReplacementEnabled);
		}


		private void resultsContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int selCount = this.resultsListView.SelectedItems.Count;
            // Visibility follows the Searcher's criteria, not _currentSearchCriteria.
            this.resultsMenuItemShowContentMatchesDetails.Visible = this._searcher.SearchCriteria.IsContentFilterEnabled && !this._searcher.SearchCriteria.IsReplacementEnabled;
            this.resultsMenuItemEditContentMatches.Visible = this._searcher.SearchCriteria.IsReplacementEnabled;
            // disable for ContentMatchesManagerForm already opened in edit mode
			this.resultsMenuItemShowContentMatchesDetails.Enabled = this.resultsMenuItemEditContentMatches.Enabled = selCount == 1 && this.resultsListView.SelectedItems[0] != this._currentListViewItem;
			this.resultsMenuItemBrowseContentMatches.Visible = this._searcher.SearchCriteria.IsContentFilterEnabled;
			// Browse follows the same one-item, not-the-current-file rule.
			this.resultsMenuItemBrowseContentMatches.Enabled = selCount == 1 && this.resultsListView.SelectedItems[0] != this._currentListViewItem;
			this.resultsMenuItemOpenFile.Enabled = selCount == 1;
			this.resultsMenuItemLocateFile.Enabled = selCount == 1;
			this.resultsMenuItemCopyFullPath.Enabled = selCount >= 1;
            // Copy and Remove work on any non-empty selection.
            this.resultsMenuItemRemoveFromList.Enabled = selCount >= 1;
		}


		private void resultsMenuItemRemoveFromList_Click(object sender, EventArgs e)
		{
			// After confirmation, each selected item is removed and counted inside one list
			// update.
			if (!UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmDiscardResults, this.Text, this))
			{
				return;
			}
			using (CursorHelper.Set(Cursors.WaitCursor, this))
			{
				this.resultsListView.BeginUpdate();
				foreach (ListViewItem item in this.resultsListView.SelectedItems)
				{
					item.Remove();
                    ResultItemRemoved(item);
				}
				this.resultsListView.EndUpdate();
				GUIUpdateCheckResultsMenuStatus();
			}
		}


		private void resultsMenuItemCopyFullPath_Click(object sender, EventArgs e)
		{
			CopySelectedFilesPath();
		}


        private void mainMenuCopyFullPath_Click(object sender, EventArgs e)
        {
            CopySelectedFilesPath();
        }


        private void mainMenuOpenFile_Click(object sender, EventArgs e)
        {
            OpenFile();
        }


		private void resultsMenuItemOpenFile_Click(object sender, EventArgs e)
		{
			OpenFile();
		}


        private void mainMenuLocateFile_Click(object sender, EventArgs e)
        {
            LocateFile();
        }


		private void resultsMenuItemLocateFile_Click(object sender, EventArgs e)
		{
			LocateFile();
		}

		private void resultsMenuItemEditContentMatches_Click(object sender, EventArgs e)
		{
			this.ManageContentMatches(true);
		}


		private void resultsMenuItemBrowseContentMatches_Click(object sender, EventArgs e)
		{
			this.OpenContentMatchesBrowser();
		}


		private void resultsMenuItemShowContentMatchesDetails_Click(object sender, EventArgs e)
		{
			this.ManageContentMatches(false);
		}


        private void btnResetSearchCriteria_Click(object sender, EventArgs e)
        {
            this.ResetSearchCriteria();
        }


		private void btnEditSearchCriteria_Click(object sender, EventArgs e)
		{
			this.EditSearchCriteria();
		}


		private void btnStartProcess_Click(object sender, EventArgs e)
		{
			this.ConfirmStartProcess();
		}


		private void btnAbortProcess_Click(object sender, EventArgs e)
		{
			this.ConfirmAbortProcess();
		}


		private void menuItemSaveResults_Click(object sender, EventArgs e)
		{
			this.ExportResults();
		}


        private void menuItemExecuteReplacements_Click(object sender, EventArgs e)
        {
            this.ExecuteReplacements();
        }


        private void menuItemDeleteFiles_Click(object sender, EventArgs e)
        {
            this.DeleteMatchedFiles();
        }


        private void btnGroupResults_Click(object sender, EventArgs e)
        {
            UserPreferencesHelper.GroupResults = !UserPreferencesHelper.GroupResults;
        }


		private void btnEditContentMatches_Click(object sender, EventArgs e)
		{
			this.ManageContentMatches(true);
		}


		private void btnShowContentMatchesDetails_Click(object sender, EventArgs e)
		{
			this.ManageContentMatches(false);
		}


        /// <summary>
        /// Show the search criteria summary as HTML in a dialog
        /// </summary>
        private void mainMenuItemShowSearchCriteriaSummary_Click(object sender, EventArgs e)
        {
            // Renders the current criteria as HTML in a modal dialog. The item is enabled only
            // once criteria exist.
            SearchCriteriaSummaryForm form = new SearchCriteriaSummaryForm(this._currentSearchCriteria.AsHtml());            
            form.ShowDialog(this);
        }


		private void timeElapsedTimer_Tick(object sender, EventArgs e)
		{
			// Ticks every second while a run is active.
			GUIUpdateStatusStrip();
		}        


		private void SearcherControllerForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a user close asks for confirmation; other close reasons skip the question. The
			// running search is cancelled in either case.
			if (e.CloseReason == CloseReason.UserClosing)
			{
                if (!UIHelpers.Confirm(this._searcher != null && this._searcher.IsBusy ? SearcherControllerFormStrings.strConfirmCloseProcessRunning : SearcherControllerFormStrings.strConfirmClose, SearcherControllerFormStrings.strConfirmCloseCaption, true, this))
                {
                    e.Cancel = true;
                    return;
                }
			}
			// Set before cancelling, so the completion handler and log writes are already
			// suppressed.
			this._isFormClosing = true;
			if (this._searcher != null)
			{
				this._searcher.CancelAsync();
			}                        
		}


		private void ClearLog()
		{
			if (this._isFormClosing)
			{
				return;
			}
            this.logUserControl.ClearLog();
		}


        public void WriteLog(string entry)
        {
			// After a close is accepted, entries are dropped instead of being written to the log
			// control.
			if (this._isFormClosing)
			{
				return;
			}
            this.logUserControl.AddLogEntry(entry);
        }


        private void mainMenuItemReset_Click(object sender, EventArgs e)
        {
            this.ResetSearchCriteria();
        }


        private void mainMenuItemOpenSearchCriteria_Click(object sender, EventArgs e)
        {
            this.LoadSearchCriteria();
        }


        private void mainMenuItemSaveSearchCriteria_Click(object sender, EventArgs e)
        {
            this.SaveSearchCriteria();
        }


        private void mainMenuItemEditSearchCriteria_Click(object sender, EventArgs e)
        {
            this.EditSearchCriteria();
        }


		private void mainMenuItemBrowseContentMatches_Click(object sender, EventArgs e)
		{
			this.OpenContentMatchesBrowser();
		}


        private void mainMenuItemStartProcess_Click(object sender, EventArgs e)
        {
            this.ConfirmStartProcess();
        }


        private void mainMenuItemAbortProcess_Click(object sender, EventArgs e)
        {
            this.ConfirmAbortProcess();
        }


        private void mainMenuItemEdit_DropDownOpening(object sender, EventArgs e)
        {
            this.GUIUpdateCheckResultsMenuStatus();
        }


        private void mainMenuItemCheckAllResults_Click(object sender, EventArgs e)
        {
            this.SetCheckState(ListViewItemsAction.CheckAll);
        }


        private void mainMenuItemUncheckAllResults_Click(object sender, EventArgs e)
        {
            this.SetCheckState(ListViewItemsAction.UnCheckAll);
        }


        private void mainMenuItemInvertResultsCheckState_Click(object sender, EventArgs e)
        {
            this.SetCheckState(ListViewItemsAction.InvertCheckState);
        }


        private void mainMenuItemSelectAllCheckedResults_Click(object sender, EventArgs e)
        {
            this.SetCheckState(ListViewItemsAction.SelectChecked);
        }

        private void mainMenuItemEditSelectedItemMatches_Click(object sender, EventArgs e)
        {
            this.ManageContentMatches(true);
        }


        private void mainMenuItemShowContentMatchesDetails_Click(object sender, EventArgs e)
        {
            this.ManageContentMatches(false);
        }


        private void mainMenuItemRemoveCheckedResults_Click(object sender, EventArgs e)
        {
            // After confirmation, all checked results are removed with the removal bookkeeping.
            if (!UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmDiscardResults, this.Text, this))
            {
                return;
            }
            this.SetCheckState(ListViewItemsAction.RemoveChecked);
        }


        private void mainMenuItemExportResults_Click(object sender, EventArgs e)
        {
            this.ExportResults();
        }


        private void mainMenuItemExecuteReplacements_Click(object sender, EventArgs e)
        {
            this.ExecuteReplacements();
        }


        private void mainMenuItemDeleteMatchedFiles_Click(object sender, EventArgs e)
        {
            this.DeleteMatchedFiles();
        }


        private void mainMenuItemQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void mainMenuItemAbout_Click(object sender, EventArgs e)
        {
            this.ShowAboutBox();
        }


        private void mainMenuRegister_Click(object sender, EventArgs e)
        {
            // The title and menus are refreshed only after a successful registration.
            if (new RegistrationForm().ShowDialog(this) == DialogResult.OK)
            {
                this.GUIUpdateWindowsTitleAndRegistrationMenuVisibility();
            }
        }


        private void mainMenuCheckForUpdates_Click(object sender, EventArgs e)
        {
            string newVersion;
            string newVersionDownloadUrl;
            string newVersionDownloadUrl64Bit;
            bool success;
            // The wait cursor covers only the check. The result is then handled with the
            // up-to-date text for the no-new-version case.
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                success = Program.CheckNewVersionIfScheduled(out newVersion, out newVersionDownloadUrl, out newVersionDownloadUrl64Bit, true);
            }
            Program.ManageNewVersionVerifierResult(success, newVersion, newVersionDownloadUrl, newVersionDownloadUrl64Bit, SearcherControllerFormStrings.strProgramIsUpToDate, this);                        
            this.GUIUpdateWindowsTitleAndRegistrationMenuVisibility();            
        }


        private void mainMenuShowEULA_Click(object sender, EventArgs e)
        {
            RtfViewerForm.Show(Properties.Resources.EULARtf, "EULA", this);
        }


        private void mainMenuUnRegister_Click(object sender, EventArgs e)
        {
            if (!UIHelpers.Confirm(SearcherControllerFormStrings.strConfirmUnRegister, this.Text, true, this))
            {
                return;
            }
            bool success;
            Exception exceptionOpeningkey;
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                // A failed unregistration shows its exception. In either case the title and menus
                // are refreshed.
                success = LicenseVerifier.TryUnRegister(out exceptionOpeningkey);                
            }
            if (!success)
            {
                UIHelpers.ShowErrorMessageBox(this, exceptionOpeningkey);
            }            
            this.GUIUpdateWindowsTitleAndRegistrationMenuVisibility();            
        }


        private void mainMenuPreferences_Click(object sender, EventArgs e)
        {
            new SetPreferencesForm().ShowDialog(this);
        }


        private void preferencesMenuItemGroupResults_Click(object sender, EventArgs e)
        {
            UserPreferencesHelper.GroupResults = !UserPreferencesHelper.GroupResults;
        }


        private void mainMenuItemSetReplacementExpression_Click(object sender, EventArgs e)
        {
            this.SetOrModifyReplacementExpression();
        }


        private void mainMenuItemModifyReplacementExpression_Click(object sender, EventArgs e)
        {
            this.SetOrModifyReplacementExpression();
        }


		private void resultsListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			using (CursorHelper.Set(Cursors.WaitCursor, this))
			{
				ListViewItemComparer.SortByOption sortBy;
				// Maps the clicked column to a sort option; any other column is ignored.
				if (e.Column == this.columnHeaderResultIndex.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.ResultIndex;
				}
				else if (e.Column == this.columnHeaderFolderPath.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.FolderName;
				}
				else if (e.Column == this.columnHeaderFileName.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.FileName;
				}
				else if (e.Column == this.columnHeaderMatchesCounter.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.ContentMatchesCount;
				}
				else if (e.Column == this.columnHeaderFileSize.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.FileSize;
				}
				else if (e.Column == this.columnHeaderLastWriteTime.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.LastWriteTime;
				}
				else if (e.Column == this.columnHeaderFileEncoding.Index)
				{
					sortBy = ListViewItemComparer.SortByOption.FileEncoding;
				}
				else
				{
					return;
				}

				// While grouped, the path column only toggles the list's own order: None or
				// Descending becomes Ascending, and Ascending becomes Descending. Grouping stays
				// on.
				if (UserPreferencesHelper.GroupResults && sortBy == ListViewItemComparer.SortByOption.FolderName)
				{
					this.resultsListView.Sorting = this.resultsListView.Sorting == SortOrder.None ? SortOrder.Ascending : this.resultsListView.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
					return;
				}

				// Sorting by any other column turns grouping off.
				UserPreferencesHelper.GroupResults = false;			
				
				ListViewItemComparer comparer = this.resultsListView.ListViewItemSorter as ListViewItemComparer;
				// Descending only when the same option is clicked again while ascending. The first
				// click on Size sorts ascending, the second descending, and the third ascending
				// again.
				bool descending = comparer != null && comparer.SortBy == sortBy && !comparer.Descending;				
				this.SetListViewItemSorter(e.Column, sortBy, descending);				
			}
		}


		private void SetListViewItemSorter(int columnIndex, ListViewItemComparer.SortByOption sortBy, bool descending)
        {
			// The comparer receives the result-index column so it can parse the stored number.
			// Sorting mirrors the direction, and the sort icon moves from the previous column to
			// this one.
			this.resultsListView.ListViewItemSorter = new ListViewItemComparer(sortBy, descending, this.columnHeaderResultIndex.Index);
			this.resultsListView.Sorting = descending ? SortOrder.Descending : SortOrder.Ascending;
			ListViewSortHelper.ListViewSort.SetSortIcons(this.resultsListView, ref _previouslySortedColumn, columnIndex);
        }

		private void SearcherControllerForm_DragEnter(object sender, DragEventArgs e)
		{
			this.RespondToDragEnter(e);
		}


		private void SearcherControllerForm_DragDrop(object sender, DragEventArgs e)
		{
			this.RespondToDragDrop(e);			
		}



		/// <summary>
		/// Per-result data held in each item's Tag: the file info, the detected encoding or null,
		/// and the content matches, which stay null until the first match arrives.
		/// </summary>
		public class ListViewItemTag
		{
			public FileInfo MatchedFileInfo;
			public List<ContentMatchInfo> Matches;
            public Encoding FileEncoding;

            public ListViewItemTag(FileInfo fileInfo, Encoding fileEncoding)
			{
				this.MatchedFileInfo = fileInfo;
                this.FileEncoding = fileEncoding;
			}
		}


		/// <summary>
		/// Compares results by the chosen key. Ties fall back to folder name and then file name,
		/// both ordinal and case-insensitive.
		/// </summary>
		public class ListViewItemComparer : IComparer
		{
			public enum SortByOption
			{
				ResultIndex,
				FileName,
				FolderName,
				ContentMatchesCount,
				FileSize,
				LastWriteTime,
                FileEncoding
			}
			private SortByOption _sortBy = SortByOption.FolderName;
			private bool _descending;
			/// <summary>
			/// Index of the result-number column, passed in because the nested class holds no
			/// reference to the form's columns.
			/// </summary>
			private int _columnHeaderResultIndexIndex;
			public SortByOption SortBy
			{
				get { return this._sortBy; }
				set { this._sortBy = value; }
			}
			public bool Descending
			{
				get { return this._descending; }
				set { this._descending = value; }
			}


			public ListViewItemComparer(SortByOption sortBy, bool descending, int columnHeaderResultIndexIndex)
			{
				this._sortBy = sortBy;
				this._descending = descending;
				this._columnHeaderResultIndexIndex = columnHeaderResultIndexIndex;
			}


			public int Compare(object x, object y)
			{
				ListViewItem item1 = (ListViewItem)x;
				ListViewItem item2 = (ListViewItem)y;
				ListViewItemTag tag1 = (ListViewItemTag)item1.Tag;
				ListViewItemTag tag2 = (ListViewItemTag)item2.Tag;
                

                // not matter what the sorting option is, use FolderName ascending as an additional sorting option
                int folderNameResult = String.Compare(tag1.MatchedFileInfo.DirectoryName, tag2.MatchedFileInfo.DirectoryName, StringComparison.OrdinalIgnoreCase);

                // not matter what the sorting option is, use FileName ascending as an additional sorting option
                int fileNameResult = String.Compare(tag1.MatchedFileInfo.Name, tag2.MatchedFileInfo.Name, StringComparison.OrdinalIgnoreCase);

				// Both tie-break comparisons are computed on every call, whatever the sort option.
				int result;
				switch (this._sortBy)
				{
					case SortByOption.ResultIndex:
						// Numeric difference of the parsed indexes: "3" and "12" give -9, so 3
						// sorts before 12, unlike a text comparison.
						result = GetResultIndex(item1) - GetResultIndex(item2);                        
						break;
					case SortByOption.FolderName:
                        // Folder first, then file name within the folder.
                        result = CompareSequence(folderNameResult, fileNameResult);
                        break;
					case SortByOption.FileName:
						// File name first, then folder for files with the same name.
						result = CompareSequence(fileNameResult, folderNameResult);
						break;
					case SortByOption.ContentMatchesCount:
						int matchesCount1 = tag1.Matches != null ? tag1.Matches.Count : 0;
						int matchesCount2 = tag2.Matches != null ? tag2.Matches.Count : 0;
						// A null Matches counts as 0. Equal counts, such as 3 and 3, give 0, so
						// the folder comparison decides and then the file name.
						result = CompareSequence(matchesCount1 - matchesCount2, folderNameResult, fileNameResult);
						break;
                    case SortByOption.FileSize:
                        // Lengths are longs, so they are compared into -1, 0 or 1 instead of being
                        // subtracted into an int result.
                        result = CompareSequence(
                            tag1.MatchedFileInfo.Length < tag2.MatchedFileInfo.Length ? -1 : tag1.MatchedFileInfo.Length > tag2.MatchedFileInfo.Length ? 1 : 0,
                            folderNameResult,
                            fileNameResult);
                        break;
                    case SortByOption.LastWriteTime:
                        result = CompareSequence(DateTime.Compare(tag1.MatchedFileInfo.LastWriteTime, tag2.MatchedFileInfo.LastWriteTime), folderNameResult, fileNameResult);
                        break;
                    case SortByOption.FileEncoding:
                        // items with no encoding are all gathered in the same place...
                        string encodingName1 = tag1.FileEncoding != null ? tag1.FileEncoding.BodyName : string.Empty;
                        string encodingName2 = tag2.FileEncoding != null ? tag2.FileEncoding.BodyName : string.Empty;
                        // A null encoding becomes an empty name, which sorts before every named
                        // encoding when ascending.
                        result = CompareSequence(String.Compare(encodingName1, encodingName2, StringComparison.OrdinalIgnoreCase), folderNameResult, fileNameResult);
                        break;
					default:
						return 0;
				}

				// Descending negates the whole result, tie-breakers included, so folder and file
				// order reverse too.
				if (!this._descending)
				{
					return result;
				}
				return -result;
			}


			private int GetResultIndex(ListViewItem listViewItem)
			{
				// Parses the text set in _searcher_FileMatchFound, so the subitem must hold a
				// valid integer.
				return Int32.Parse(listViewItem.SubItems[this._columnHeaderResultIndexIndex].Text);				
			}


			private static int CompareSequence(params int[] results)
			{
				// Returns the first non-zero result, or 0 when all tie: (0, -1, 5) gives -1.
				for (int i = 0; i < results.Length; i++)
				{
					if (results[i] != 0)
					{
						return results[i];
					}
				}
				return 0;
			}
		}
	}
}
