/*
 * Drives the program's main window and several of its dialogs in-process, over a small folder tree
 * written per test, by calling their private handlers through FormDriver's reflection. Before a
 * call that brings up a dialog, a test queues answers with Click or Close. A 50 ms timer then
 * finds the first visible form that the head of the queue accepts, marks it answered and posts the
 * answer to it. Search opens the window with criteria for "hello" in *.txt files, queues the OK
 * for the completion message, starts the search and waits until the queue is empty and the
 * searcher is idle. Dispose unhooks the window from the static preferences event and deletes the
 * tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using SearchTextFilePro.Resources;
using Xunit;
using static SearchTextFilePro.Tests.FormDriver;

namespace SearchTextFilePro.Tests
{
    /// <summary>
    /// The main window's jobs, driven through the real SearcherControllerForm's own handlers on a
    /// temporary folder tree. Message boxes and dialogs are answered from a timer.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's tree apart.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "MainWindowTests-" + Guid.NewGuid());
        /// <summary>
        /// Each entry pairs a test that picks a form with the action that answers it; entries are
        /// consumed strictly in order, at most one per tick.
        /// </summary>
        private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> _answers = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
        /// <summary>
        /// Forms already answered, so a dialog that has not finished closing is not matched again
        /// by the next queued answer.
        /// </summary>
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks only while its thread pumps messages, that is inside
        /// WaitFor, DoEvents or a modal dialog's loop, which is when the dialogs to answer are
        /// open.
        /// </summary>
        private readonly Timer _answerTimer = new Timer { Interval = 50 };
        /// <summary>
        /// Set by OpenWindow; it stays null in tests that never open the window, and Dispose checks
        /// for that.
        /// </summary>
        private SearcherControllerForm _form;
        /// <summary>
        /// Turns true if any answered form required Invoke, meaning it was created on another
        /// thread; the first test asserts that it stays false.
        /// </summary>
        private bool _answeredOffTheUIThread;

        public MainWindowTests()
        {
            // one.txt holds "hello" twice, once capitalized, and the tests expect two matches in
            // it; three.txt holds none, and app.log is excluded by the *.txt filter that Criteria
            // sets.
            Write(@"docs/one.txt", "hello world\nHello again\n");
            Write(@"docs/sub/two.txt", "say hello\n");
            Write(@"docs/sub/three.txt", "nothing\n");
            Write(@"src/main.txt", "hello code\n");
            Write(@"src/app.log", "hello log\n");
            // Started here so that answers can be given to the first dialog any test opens.
            _answerTimer.Tick += AnswerTick;
            _answerTimer.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first, so no answer is posted to the forms disposed below.
            _answerTimer.Dispose();
            if (_form != null)
            {
                // The form listens to the static preferences event for its whole life.
                UserPreferencesHelper.UserPreferencesChanged -= (UserPreferencesChangedHandler)Delegate.CreateDelegate(typeof(UserPreferencesChangedHandler), _form, "UserPreferencesHelper_UserPreferencesChanged");
                _form.Dispose();
            }
            // The delete is recursive, because the tests also write files and folders under the
            // root.
            Directory.Delete(_root, true);
        }

        private void Write(string name, string text)
        {
            string path = Path.Combine(_root, name);
            // Creates parent folders such as docs/sub before the file is written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        #region answering dialogs

        // Queues a click on the button captioned buttonText of the next new form that shows one.
        private void Click(string buttonText, Action<Form> before = null)
        {
            // A snapshot of the forms already open, so the answer goes only to a form opened after
            // this call and never to one already showing the same button.
            Form[] open = Application.OpenForms.Cast<Form>().ToArray();
            _answers.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => !open.Contains(f) && FindButton(f, buttonText) != null, f => { if (before != null) before(f); FindButton(f, buttonText).PerformClick(); }));
        }

        // Queues closing the next form of type T.
        private void Close<T>(Action<T> before) where T : Form
        {
            // Unlike Click, this accepts any form of type T that is not yet answered, including
            // one already open.
            _answers.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => { before((T)f); f.Close(); }));
        }

        private static Button FindButton(Control control, string text)
        {
            foreach (Control child in control.Controls)
            {
                // Searches nested containers; a button whose text does not match is skipped and
                // the search goes on.
                Button button = child as Button ?? FindButton(child, text);
                // Ampersands are stripped so that a button captioned with a mnemonic such as "&OK"
                // still matches "OK".
                if (button != null && button.Text.Replace("&", "") == text)
                    return button;
            }
            return null;
        }

        private void AnswerTick(object sender, EventArgs e)
        {
            // With nothing queued, the open forms are not even listed.
            if (_answers.Count == 0)
                return;
            Form[] forms;
            // Copying OpenForms can throw while a form is opening or closing; the tick then gives
            // up and the next one tries again.
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            // Only the head of the queue is tested, so answers are given in the order they were
            // queued and a form that doesn't fit is left for later.
            foreach (Form form in forms.Where(f => f.Visible && f.IsHandleCreated && !_answered.Contains(f)))
            {
                if (!_answers.Peek().Item1(form))
                    continue;
                // Marked before the posted answer runs, since the form stays open until then.
                _answered.Add(form);
                _answeredOffTheUIThread |= form.InvokeRequired;
                Action<Form> answer = _answers.Dequeue().Item2;
                // BeginInvoke posts the answer to the form's thread and returns, so a dialog the
                // answer opens runs in its own loop, not inside this tick.
                form.BeginInvoke(new Action(() => answer(form)));
                return;
            }
        }

        #endregion

        #region driving the form

        /// <summary>
        /// The private list view of the results, read through reflection.
        /// </summary>
        private ListView Results { get { return Get<ListView>(_form, "resultsListView"); } }

        /// <summary>
        /// The log's text is taken from the LogUserControl's inner text box.
        /// </summary>
        private string Log { get { return Get<TextBox>(Get<LogUserControl>(_form, "logUserControl"), "txtLog").Text; } }

        private SearchCriteria Criteria(string content, string replacement = null)
        {
            // Searches the whole temporary root, keeping only *.txt names, for an exact match of
            // the content.
            SearchCriteria criteria = new SearchCriteria(false) { ReplacementExpression = replacement };
            criteria.PathsToSearch.Add(_root);
            criteria.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "*.txt"), NameFilterBehaviour.Search));
            criteria.ContentPattern = new Pattern(PatternType.ExactMatch, content);
            return criteria;
        }

        // Opens the main window with the criteria defined, as the simple form hands them over.
        private void OpenWindow(string content = "hello", string replacement = null)
        {
            // MainWindow returns only once the licence check has refreshed the title; Show then
            // makes the window visible with its handles created.
            _form = MainWindow(Criteria(content, replacement));
            _form.Show();
        }

        // Starts the search from the toolbar and waits for its completion message.
        private void Search(string content = "hello", string replacement = null)
        {
            OpenWindow(content, replacement);
            // Queued before starting, for the completion message box.
            Click("OK");
            Call(_form, "btnStartProcess_Click", null, EventArgs.Empty);
            // Waits until the OK has been given and the searcher is idle; DoEvents then runs
            // whatever the completion posted.
            WaitFor(() => _answers.Count == 0 && !Get<Searcher>(_form, "_searcher").IsBusy);
            Application.DoEvents();
        }

        private ListViewItem Item(string name)
        {
            // Single fails the test unless exactly one row shows that file name.
            return Results.Items.Cast<ListViewItem>().Single(i => ((SearcherControllerForm.ListViewItemTag)i.Tag).MatchedFileInfo.Name == name);
        }

        #endregion

        [Fact]
        public void SearchListsTheMatchedFilesWithCountersLogAndCompletionMessage()
        {
            Search();

            // three.txt has no "hello" and app.log is filtered out, which leaves three files.
            Assert.Equal(new[] { "main.txt", "one.txt", "two.txt" }, Results.Items.Cast<ListViewItem>().Select(i => ((SearcherControllerForm.ListViewItemTag)i.Tag).MatchedFileInfo.Name).OrderBy(n => n));
            // The matches column for one.txt shows its two matches.
            Assert.Equal("2", Item("one.txt").SubItems[Get<ColumnHeader>(_form, "columnHeaderMatchesCounter").Index].Text);
            Assert.Equal(string.Format(SearcherControllerFormStrings.strStatusLabelFilesMatched, 3), Get<ToolStripStatusLabel>(_form, "lblFilesMatchedCounter").Text);
            // The entries came from the search's thread, in order, and the completion message was answered.
            Assert.StartsWith(GlobalStrings.strProcessStarted + Environment.NewLine + GlobalStrings.strProcessCompletedSuccessfully, Log);
            // The completion ran on the UI thread: its message box, and the stopped elapsed-time timer.
            Assert.False(_answeredOffTheUIThread);
            Assert.False(Get<Timer>(_form, "timeElapsedTimer").Enabled);
        }

        [Fact]
        public void AbortingALongSearchStopsItAndSaysSo()
        {
            // 300 files of 100,000 characters each, so the search is still running when the abort
            // handler is called.
            for (int i = 0; i < 300; i++)
                Write("long/" + i + ".txt", new string('x', 100000) + "\nhello\n");
            OpenWindow();
            // Answers are queued in order: Yes for the first new dialog with a Yes button, then OK
            // for the next.
            Click("Yes");
            Click("OK");
            Call(_form, "StartProcess");
            Call(_form, "btnAbortProcess_Click", null, EventArgs.Empty);
            WaitFor(() => _answers.Count == 0 && !Get<Searcher>(_form, "_searcher").IsBusy);
            Application.DoEvents();

            // Fewer than 300 files scanned shows that the search stopped before reaching the end.
            Assert.True(Get<Searcher>(_form, "_searcher").FilesScannedCounter < 300);
            Assert.Contains(GlobalStrings.strProcessAbortedByUser, Log);
        }

        [Fact]
        public void CheckCommandsAndDiscardsChangeTheListAndTheCounters()
        {
            Search();
            Call(_form, "SetCheckState", ListViewItemsAction.CheckAll);
            Assert.Equal(3, Results.CheckedItems.Count);
            Call(_form, "SetCheckState", ListViewItemsAction.UnCheckAll);
            Assert.Empty(Results.CheckedItems);
            // With one.txt checked, inverting checks main.txt and two.txt instead, and those are
            // the ones selected.
            Item("one.txt").Checked = true;
            Call(_form, "SetCheckState", ListViewItemsAction.InvertCheckState);
            Call(_form, "SetCheckState", ListViewItemsAction.SelectChecked);
            Assert.Equal(new[] { "main.txt", "two.txt" }, Results.SelectedItems.Cast<ListViewItem>().Select(i => i.SubItems[Get<ColumnHeader>(_form, "columnHeaderFileName").Index].Text).OrderBy(n => n));

            // Removes the two checked rows, leaving one.txt.
            Call(_form, "SetCheckState", ListViewItemsAction.RemoveChecked);
            Assert.Single(Results.Items);
            Results.Items[0].Selected = true;
            // The OK answers the dialog that the remove handler brings up.
            Click("OK");
            Call(_form, "resultsMenuItemRemoveFromList_Click", null, EventArgs.Empty);

            Assert.Empty(Results.Items);
            // Three files were found and three removed, so the counter reads "3 - 3 = 0".
            Assert.Equal(string.Format(SearcherControllerFormStrings.strStatusLabelFilesMatched, "3 - 3 = 0"), Get<ToolStripStatusLabel>(_form, "lblFilesMatchedCounter").Text);
        }

        [Fact]
        public void SortingByAColumnMarksItsHeaderAndUnmarksThePreviousOne()
        {
            Search();
            ColumnHeader index = Get<ColumnHeader>(_form, "columnHeaderResultIndex");
            ColumnHeader fileName = Get<ColumnHeader>(_form, "columnHeaderFileName");
            // Results start sorted by the index column, whose header carries the ascending mark.
            Assert.EndsWith("\u25B2", index.Text);

            // The first click on the file name column sorts ascending, so main.txt comes before
            // one.txt and two.txt; the second click reverses the order, putting two.txt first.
            Call(_form, "resultsListView_ColumnClick", null, new ColumnClickEventArgs(fileName.Index));
            Assert.EndsWith(" \u25B2", fileName.Text);
            Assert.DoesNotContain("\u25B2", index.Text);
            Assert.Equal("main.txt", Results.Items[0].SubItems[fileName.Index].Text);

            Call(_form, "resultsListView_ColumnClick", null, new ColumnClickEventArgs(fileName.Index));
            Assert.EndsWith(" \u25BC", fileName.Text);
            Assert.Equal("two.txt", Results.Items[0].SubItems[fileName.Index].Text);
        }

        [Fact]
        public void GroupResultsTogglesTheFolderGroups()
        {
            Search();
            // The preference is static and outlives the test, so it is restored in finally.
            bool grouped = UserPreferencesHelper.GroupResults;
            try
            {
                Call(_form, "btnGroupResults_Click", null, EventArgs.Empty);
                Assert.Equal(!grouped, Results.ShowGroups);
                Call(_form, "btnGroupResults_Click", null, EventArgs.Empty);
                Assert.Equal(grouped, Results.ShowGroups);
                // One group per folder holding a match: docs, docs/sub and src.
                Assert.Equal(3, Results.Groups.Count);
            }
            finally
            {
                UserPreferencesHelper.GroupResults = grouped;
            }
        }

        [Fact]
        public void CopyFullPathPutsTheSelectedPathsOnTheClipboard()
        {
            Search();
            Item("two.txt").Selected = true;
            Call(_form, "CopySelectedFilesPath");
            // The clipboard holds the one selected path, followed by a newline.
            Assert.Equal(Path.Combine(_root, "docs", "sub", "two.txt") + Environment.NewLine, Clipboard.GetText());
        }

        [Fact]
        public void OpenFileWithoutADesktopOffersTheFolderThenReportsThatItCannotBeLocated()
        {
            Search();
            Item("main.txt").Selected = true;
            // Yes accepts the offer to open the folder, then OK answers the message that it cannot
            // be located.
            Click("Yes");
            Click("OK");
            Call(_form, "OpenFile");
            // An empty queue shows that both dialogs appeared and were answered.
            Assert.Empty(_answers);
        }

        [Fact]
        public void ShowMatchesDetailsListsTheSelectedFilesMatchesReadOnly()
        {
            Search();
            Item("one.txt").Selected = true;
            int shown = -1;
            Form dialog = null;
            // The answer reads the dialog's match count and keeps the dialog for the check below.
            Click("Close", f => shown = Get<ListView>(dialog = f, "matchesListView").Items.Count);
            Call(_form, "ManageContentMatches", false);
            // one.txt has two matches.
            Assert.Equal(2, shown);
            // The closed dialog no longer listens to the preferences.
            Assert.DoesNotContain(((Delegate)typeof(UserPreferencesHelper).GetField("_userPreferencesChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetInvocationList(), d => d.Target == dialog);
        }

        [Fact]
        public void BrowseMatchesOpensTheBrowserOnTheSelectedFile()
        {
            Search();
            Item("one.txt").Selected = true;
            string shown = null;
            // Close<T> is used because the browser is closed directly rather than through a
            // button.
            Close<ContentMatchesBrowserForm>(f => shown = Get<TextBox>(f, "txtFileName").Text);
            Call(_form, "OpenContentMatchesBrowser");
            Assert.Equal(Path.Combine(_root, "docs", "one.txt"), shown);
        }

        [Fact]
        public void ShowSummaryOpensTheSummaryDialog()
        {
            OpenWindow();
            Form shown = null;
            Click("Close", f => shown = f);
            Call(_form, "mainMenuItemShowSearchCriteriaSummary_Click", null, EventArgs.Empty);
            Assert.IsType<SearchCriteriaSummaryForm>(shown);
        }

        [Fact]
        public void TheReplacementExpressionIsSetThenModifiedAfterASearch()
        {
            Search();
            // Both menu items are run in turn, and each must be available after the search.
            foreach (string menuItem in new[] { "mainMenuItemSetReplacementExpression", "mainMenuItemModifyReplacementExpression" })
            {
                Assert.True(Get<ToolStripMenuItem>(_form, menuItem).Available);
                // The text dialog gets the menu item's name, so each pass writes a distinct
                // expression.
                Click("OK", f => ((EditTextDialog)f).DisplayedText = menuItem);
                Click("Yes");
                Click("OK");
                Call(_form, menuItem + "_Click", null, EventArgs.Empty);

                Assert.Empty(_answers);
                Assert.Equal(menuItem, _form.CurrentSearchCriteria.ReplacementExpression);
                // All four matches (two in one.txt, one each in two.txt and main.txt) carry the
                // new replacement text.
                Assert.Equal(Enumerable.Repeat(menuItem, 4), _form.EnumerateResults().SelectMany(r => r.Matches).Select(m => m.ReplacementText));
            }
        }

        [Fact]
        public void EditModeChangesAReplacementTextRemovesAMatchAndSaves()
        {
            Search("hello", "bye");
            Item("one.txt").Selected = true;
            // The inner Click calls run after the Save changes entry has been dequeued, so they
            // are at the head of the queue, and the timer answers them inside the open dialog's
            // modal loop.
            Click("Save changes", f =>
            {
                ListView matches = Get<ListView>(f, "matchesListView");
                matches.Items[0].Selected = true;
                Click("OK", d => ((EditTextDialog)d).DisplayedText = "ciao");
                // Sets the first match's replacement text to "ciao".
                Call(f, "EditReplacementText");
                matches.Items[0].Selected = false;
                matches.Items[1].Selected = true;
                Click("OK");
                // Removes the second match, with its confirmation answered by the OK queued just
                // before.
                Call(f, "menuItemRemoveMatch_Click", null, EventArgs.Empty);
            });
            Call(_form, "ManageContentMatches", true);

            Assert.Empty(_answers);
            // One match remains, carrying the edited text, and the counter column shows 1.
            Assert.Equal(new[] { "ciao" }, ((SearcherControllerForm.ListViewItemTag)Item("one.txt").Tag).Matches.Select(m => m.ReplacementText));
            Assert.Equal("1", Item("one.txt").SubItems[Get<ColumnHeader>(_form, "columnHeaderMatchesCounter").Index].Text);
        }

        [Fact]
        public void TheRegularExpressionTesterTellsAMatchANonMatchAndAnInvalidPattern()
        {
            // The advanced criteria form is used on its own, without the main window.
            using (EditSearchCriteriaAdvancedForm criteriaForm = new EditSearchCriteriaAdvancedForm())
            {
                // h(el+)o captures "ell" in "say hello", so the replacement [$1] gives "say
                // [ell]".
                criteriaForm.DisplayedSearchCriteria = new SearchCriteria(true) { ContentPattern = new Pattern(PatternType.RegularExpression, "h(el+)o"), ReplacementExpression = "[$1]" };
                criteriaForm.Show();
                List<string> results = new List<string>();
                string error = null;
                // Cancel closes the tester once its checks have run.
                Click("Cancel", f =>
                {
                    foreach (string input in new[] { "say hello", "say goodbye" })
                    {
                        Get<TextBox>(f, "txtTestInput").Text = input;
                        Get<Button>(f, "btnTryMatch").PerformClick();
                        results.Add(Get<Label>(f, "lblTestResultPlaceHolder").Text + ": " + Get<TextBox>(f, "txtReplacementResult").Text);
                    }
                    // The unbalanced parenthesis makes the expression invalid.
                    Get<TextBox>(f, "txtExpression").Text = "h(el+o";
                    Click("OK", box => error = MessageText(box));
                    Get<Button>(f, "btnTryMatch").PerformClick();
                });
                Call(criteriaForm, "btnEditContentPattern_Click", null, EventArgs.Empty);

                // The test expects the result box to keep "say [ell]" after the input that doesn't
                // match.
                Assert.Equal(new[] { RegularExpressionTesterFormStrings.strTestInputMatches + ": say [ell]", RegularExpressionTesterFormStrings.strTestInputDoesntMatch + ": say [ell]" }, results);
                // Only the format string's text before its first placeholder is compared, since
                // the rest is filled in with the error.
                Assert.StartsWith(RegularExpressionTesterFormStrings.strInvalidExpression.Split('{')[0], error);
            }
        }

        [Fact]
        public void TheAboutBoxShowsTheProductVersionAndLicensingInfo()
        {
            OpenWindow();
            string[] shown = null;
            Click("OK", f => shown = new[] { "labelProductName", "labelVersion", "labelLicensingInfo" }.Select(label => Get<Label>(f, label).Text).ToArray());
            Call(_form, "mainMenuItemAbout_Click", null, EventArgs.Empty);

            // The labels show the product name, the assembly version formatted into the version
            // string, and the licensing info.
            Assert.Equal(new[] { LicenseVerifier.ProductName, String.Format(AboutBoxStrings.strExtendedVersionInfo, typeof(AboutBox).Assembly.GetName().Version), AboutBox.LicensingInfo }, shown);
        }

        [Fact]
        public void ResetDropsTheCriteriaResultsAndLog()
        {
            Search();
            // Yes confirms the reset.
            Click("Yes");
            Call(_form, "ResetSearchCriteria");
            Assert.Null(_form.CurrentSearchCriteria);
            Assert.False(Results.Visible);
            Assert.Equal("", Log);
        }

        [Fact]
        public void QuitAsksForConfirmation()
        {
            OpenWindow();
            // No leaves the window open, so it is not disposed; Yes lets it close, and closing
            // disposes it.
            Click("No");
            _form.Close();
            Assert.False(_form.IsDisposed);
            Click("Yes");
            _form.Close();
            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void TheLogIsSavedToAFileAndCleared()
        {
            Search();
            string file = Path.Combine(_root, "saved.log");
            // In Mono's file dialog the file name is the editable combo box.
            Click("Save", f => f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file);
            // OK answers the next dialog that opens after the save.
            Click("OK");
            LogUserControl log = Get<LogUserControl>(_form, "logUserControl");
            Call(log, "btnSaveLog_Click", null, EventArgs.Empty);
            // The saved file holds exactly the log's text.
            Assert.Equal(Log, File.ReadAllText(file));

            Call(log, "btnClearLog_Click", null, EventArgs.Empty);
            Assert.Equal("", Log);
        }

        [Fact]
        public void EditButtonOfTheSimpleFormEditsTheContentFilterInTheTextDialog()
        {
            using (EditSearchCriteriaSimpleForm simpleForm = new EditSearchCriteriaSimpleForm())
            {
                simpleForm.DisplayedSearchCriteria = Criteria("hello");
                simpleForm.Show();
                string caption = null;
                // The dialog's caption is recorded and its text extended before OK is clicked.
                Click("OK", f => { caption = f.Text; ((EditTextDialog)f).DisplayedText += " a much longer text to search"; });
                Call(simpleForm, "btnEditContentPattern_Click", null, EventArgs.Empty);

                Assert.Equal("hello a much longer text to search", simpleForm.DisplayedSearchCriteria.ContentPattern.Expression);
                // The caption starts with the content filter label followed by " - ".
                Assert.StartsWith(EditSearchCriteriaSimpleFormStrings.strEditFileContentFilter + " - ", caption);
            }
        }

        [Fact]
        public void PreferencesDialogAndToolbarToggleApplyLabelsAndGroupingToTheWindow()
        {
            Search();
            // The first item of the log's tool strip, whose display style follows the show-labels
            // preference.
            ToolStripItem saveLog = Get<ToolStrip>(Get<LogUserControl>(_form, "logUserControl"), "logToolStrip").Items[0];
            // Both preferences are static and are restored in finally.
            bool labels = UserPreferencesHelper.ShowButtonLabels, grouped = UserPreferencesHelper.GroupResults;
            try
            {
                using (SetPreferencesForm preferences = new SetPreferencesForm())
                {
                    Get<CheckBox>(preferences, "chkShowButtonsLabels").Checked = !labels;
                    Get<CheckBox>(preferences, "chkGroupResults").Checked = !grouped;
                    // The OK handler applies the changes to the open window without the
                    // preferences form being shown.
                    Call(preferences, "btnOK_Click", null, EventArgs.Empty);
                }
                Assert.Equal(!labels, saveLog.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText);
                Assert.Equal(!grouped, Results.ShowGroups);

                // The tool strip's own context menu toggles the labels back.
                Get<ToolStrip>(_form, "mainToolStrip").ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(labels, saveLog.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText);
            }
            finally
            {
                UserPreferencesHelper.ShowButtonLabels = labels;
                UserPreferencesHelper.GroupResults = grouped;
            }
        }

        [Fact]
        public void PreferencesAreSavedAsStartupDefaultsAndRestoredToTheOriginalsInTheOpenWindow()
        {
            OpenWindow();
            ToolStripItem saveLog = Get<ToolStrip>(Get<LogUserControl>(_form, "logUserControl"), "logToolStrip").Items[0];
            // The test starts from the default value, which restoring the originals is expected to
            // bring back.
            const bool labels = UserPreferencesHelper.ShowButtonLabels_DefaultValue;
            using (SetPreferencesForm preferences = new SetPreferencesForm())
            {
                preferences.Show();
                Get<CheckBox>(preferences, "chkShowButtonsLabels").Checked = !labels;
                // Two OKs are queued for the dialogs that saving the defaults brings up.
                Click("OK");
                Click("OK");
                Call(preferences, "btnSaveAsStartupDefaults_Click", null, EventArgs.Empty);
                Assert.Equal(!labels, UserPreferencesHelper.ShowButtonLabels);
                Assert.Equal(!labels, saveLog.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText);

                // One OK for the dialog that restoring the originals brings up.
                Click("OK");
                Call(preferences, "btnRestoreOriginals_Click", null, EventArgs.Empty);
                // The preference returns to its default and the window's labels follow.
                Assert.Equal(labels, UserPreferencesHelper.ShowButtonLabels);
                Assert.Equal(labels, saveLog.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText);
            }
        }
    }
}
