/*
 * Tests that drive the criteria editor forms and the main window with FormDriver's helpers, which
 * call members and fetch controls by name. Each test runs on its own temporary tree of five small
 * files. Message boxes are answered through Answering, which also records their texts in _shown,
 * and the tests count these to tell whether a warning appeared. The tests cover switching between
 * simple and advanced modes, validation of the advanced editor, adding a folder name filter, and a
 * folder plus a file dropped on the main window that ends in a search.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SearchTextFilePro.Resources;
using Xunit;
using static SearchTextFilePro.Tests.FormDriver;

namespace SearchTextFilePro.Tests
{
    public class AdvancedCriteriaFormTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps each instance's folder apart. xUnit builds a new instance for each test,
        /// so every test gets a fresh tree, and Dispose deletes it with all its contents.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "AdvancedCriteriaFormTests-" + Guid.NewGuid());

        public AdvancedCriteriaFormTests()
        {
            // Every file holds "foo12\n". F has one subfolder, and data.txt sits beside a.txt so
            // that an exact "a.txt" filter can be shown not to match it. G adds a.txt and b.txt
            // for the two file filters of FullCriteria.
            foreach (string name in new[] { "F/a.txt", "F/data.txt", "F/sub/a.txt", "G/a.txt", "G/b.txt" })
            {
                string path = Path.Combine(_root, name);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, "foo12\n");
            }
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// The list is kept as a field so the drop test can poll its count while the answered
        /// action is still running.
        /// </summary>
        private readonly List<string> _shown = new List<string>();

        // Answers each message box the action shows; gives back their captions and texts.
        private List<string> Answering(DialogResult answer, Action action)
        {
            // Cleared first, so the list holds only the boxes of the current action.
            _shown.Clear();
            return AnsweringMessageBoxes(answer, action, _shown);
        }

        /// <summary>
        /// Builds criteria that set nearly every option: two real paths, a folder filter that skips
        /// "obj", and two file filters. It is the known-good baseline for validation, and the mode
        /// test expects one warning when it is converted to simple mode.
        /// </summary>
        private SearchCriteria FullCriteria()
        {
            SearchCriteria criteria = new SearchCriteria(true)
            {
                MaxRecursionDepth = 2,
                BacktrackAtFirstMatch = true,
                ContentPattern = new Pattern(PatternType.RegularExpression, @"foo\d+"),
                ContentPatternCaseSensitive = true,
                ContentPatternSkipFileAfterFirstMatch = true,
                // Not the instance the combo holds: it is found by code page.
                ContentPatternFileEncoding = new UTF8Encoding(false),
                ReplacementExpression = "[$0]",
            };
            criteria.PathsToSearch.AddRange(new[] { Path.Combine(_root, "F"), Path.Combine(_root, "G") });
            criteria.FolderNameFilters.Add(new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "obj"), NameFilterBehaviour.Skip));
            criteria.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.ExactMatch, "a.txt"), NameFilterBehaviour.Search));
            criteria.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.RegularExpression, "^b"), NameFilterBehaviour.Search));
            return criteria;
        }

        [Fact]
        public void SwitchingModesKeepsWhatSimpleModeHoldsAndWarnsBeforeALoss()
        {
            SearchCriteria simple = new SearchCriteria(false) { ContentPattern = new Pattern(PatternType.ExactMatch, "foo"), ContentPatternCaseSensitive = true, ReplacementExpression = "bar" };
            simple.PathsToSearch.Add(_root);
            simple.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "*.txt"), NameFilterBehaviour.Search));
            using (EditSearchCriteriaForm host = new EditSearchCriteriaForm())
            {
                host.DisplayedSearchCriteria = simple;
                host.Show();
                // From simple mode, a switch shows no box, the container's first control becomes
                // the advanced editor, and the criteria equal simple.ConvertToAdvanced().
                Assert.Empty(Answering(DialogResult.Cancel, () => Call(host, "SwitchMode")));
                Assert.IsType<EditSearchCriteriaAdvancedForm>(Get<Panel>(host, "panelEditSearchCriteriaFormContainer").Controls[0]);
                Assert.Equal(simple.ConvertToAdvanced(), host.DisplayedSearchCriteria);

                // Switching back also shows no box and gives criteria equal to the original, so
                // the round trip loses nothing.
                Assert.Empty(Answering(DialogResult.Cancel, () => Call(host, "SwitchMode")));
                Assert.Equal(simple, host.DisplayedSearchCriteria);

                // Through the mode box: after a declined switch it names the mode still displayed.
                SearchCriteria full = FullCriteria();
                host.DisplayedSearchCriteria = full;
                ComboBox mode = Get<ComboBox>(host, "cmbMode");
                // Choosing simple mode in the combo shows exactly one box. Cancel leaves the
                // criteria unchanged, and the combo returns to the advanced caption, the mode
                // still displayed.
                Assert.Single(Answering(DialogResult.Cancel, () => mode.SelectedItem = EditSearchCriteriaFormStrings.strSimpleModeCaption));
                Assert.Equal(full, host.DisplayedSearchCriteria);
                Assert.Equal(EditSearchCriteriaFormStrings.strAdvancedModeCaption, mode.SelectedItem);
                // Accepting the same warning with OK makes the criteria full.ConvertToSimple().
                Assert.Single(Answering(DialogResult.OK, () => mode.SelectedItem = EditSearchCriteriaFormStrings.strSimpleModeCaption));
                Assert.Equal(full.ConvertToSimple(), host.DisplayedSearchCriteria);
            }
        }

        [Fact]
        public void ValidationRefusesAMissingFolderABadRegexAndAnExpressionLeftOut()
        {
            using (EditSearchCriteriaAdvancedForm form = new EditSearchCriteriaAdvancedForm())
            {
                form.Show();
                SearchCriteria criteria = FullCriteria();
                // A folder that is never created, added after the two real ones.
                string missing = Path.Combine(_root, "missing");
                criteria.PathsToSearch.Add(missing);
                form.DisplayedSearchCriteria = criteria;
                // TryValidate must return false and show exactly one box, and its text must
                // contain the missing path. Single() throws if the count is anything else.
                Assert.Contains(missing, Answering(DialogResult.OK, () => Assert.False(form.TryValidate())).Single());

                criteria = FullCriteria();
                // An unclosed group, so this is not a valid regular expression. The single box
                // must quote it.
                criteria.ContentPattern = new Pattern(PatternType.RegularExpression, "foo(");
                form.DisplayedSearchCriteria = criteria;
                Assert.Contains("foo(", Answering(DialogResult.OK, () => Assert.False(form.TryValidate())).Single());

                form.DisplayedSearchCriteria = FullCriteria();
                // Text is typed into the expression box but not added as a filter. Answering Yes
                // to the resulting warning makes validation fail. Answering No lets it pass, and
                // the criteria stay equal to FullCriteria, without "*.cs".
                form.Controls.Find("txtFileNameFilterExpression", true)[0].Text = "*.cs";
                Assert.Contains("*.cs", Answering(DialogResult.Yes, () => Assert.False(form.TryValidate())).Single());
                Assert.Single(Answering(DialogResult.No, () => Assert.True(form.TryValidate())));
                Assert.Equal(FullCriteria(), form.DisplayedSearchCriteria);
            }
        }

        [Fact]
        public void NameFiltersAddedInTheFormReachTheCriteria()
        {
            using (EditSearchCriteriaAdvancedForm form = new EditSearchCriteriaAdvancedForm())
            {
                form.Show();
                Get<TabControl>(form, "tabControl").SelectedTab = Get<TabPage>(form, "tabPageFolderNameFilters");
                UIHelpers.SelectStructItem<NameFilterBehaviour>(Get<ComboBox>(form, "cmbFolderNameFilterBehaviour"), NameFilterBehaviour.Skip);
                ComboBox patternType = Get<ComboBox>(form, "cmbFolderNameFilterPatternType");
                TextBox expression = Get<TextBox>(form, "txtFolderNameFilterExpression");
                Button add = Get<Button>(form, "btnAddFolderNameFilter");

                // An exact name to skip is refused, with the message meant for it.
                UIHelpers.SelectStructItem<PatternType>(patternType, PatternType.ExactMatch);
                expression.Text = "obj";
                // An exact name with the Skip behaviour is refused. One box is shown, and no
                // filter is added.
                Assert.Single(Answering(DialogResult.OK, add.PerformClick));
                Assert.Empty(form.DisplayedSearchCriteria.FolderNameFilters);

                UIHelpers.SelectStructItem<PatternType>(patternType, PatternType.FileSystemNamePattern);
                // The same name as a file system pattern is accepted with no box. The list then
                // holds just that filter, and the expression box is emptied.
                Assert.Empty(Answering(DialogResult.OK, add.PerformClick));
                Assert.Equal(new[] { new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "obj"), NameFilterBehaviour.Skip) }, form.DisplayedSearchCriteria.FolderNameFilters);
                Assert.Equal("", expression.Text);
            }
        }

        [Fact]
        public void AFolderAndAFileDroppedOnTheMainWindowAreSearched()
        {
            string folder = Path.Combine(_root, "F"), file = Path.Combine(_root, "G", "a.txt");
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { folder, file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            SearchCriteria expected = new SearchCriteria(true);
            // A dropped folder is searched as given. For a dropped file, its folder is searched,
            // with an exact-match filter on its name.
            expected.PathsToSearch.AddRange(new[] { folder, Path.GetDirectoryName(file) });
            expected.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.ExactMatch, "a.txt"), NameFilterBehaviour.Search));

            // Not disposed: the main window never leaves the user preferences' event.
            SearcherControllerForm owner = MainWindow();
            owner.Show();
            // A drop of data that gives no criteria leaves later drops welcome.
            Call(owner, "SearcherControllerForm_DragDrop", owner, new DragEventArgs(new DataObject(DataFormats.Text, "text"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            // DragEnter on the real drop must accept it as a copy.
            Call(owner, "SearcherControllerForm_DragEnter", owner, drop);
            Assert.Equal(DragDropEffects.Copy, drop.Effect);
            Type editorType = null;
            // A Windows Forms timer ticks on the UI thread's message loop, so it keeps running
            // while the dialog opened by the drop is shown. Every 100 ms it looks for a visible
            // editor.
            using (Timer editorCloser = new Timer { Interval = 100 })
            {
                // Accepts the criteria dialog the drop opens, as shown.
                editorCloser.Tick += (s, e) =>
                {
                    EditSearchCriteriaForm editor = Application.OpenForms.OfType<EditSearchCriteriaForm>().FirstOrDefault();
                    if (editor == null || !editor.Visible) return;
                    // Records which editor the dialog displayed, before accepting it. It is
                    // checked against the advanced editor below.
                    editorType = Get<Panel>(editor, "panelEditSearchCriteriaFormContainer").Controls[0].GetType();
                    ((Button)editor.AcceptButton).PerformClick();
                };
                editorCloser.Start();
                // Yes to start the search, then OK to its end.
                Answering(DialogResult.Yes, () =>
                {
                    Call(owner, "SearcherControllerForm_DragDrop", owner, drop);
                    Stopwatch stopwatch = Stopwatch.StartNew();
                    // Pumps messages until two boxes have been recorded or 20 seconds have passed,
                    // so a search that never ends fails the assertions instead of hanging the
                    // test.
                    while (_shown.Count < 2 && stopwatch.Elapsed.TotalSeconds < 20)
                    {
                        Application.DoEvents();
                    }
                });
            }
            owner.Hide();
            Assert.Equal(typeof(EditSearchCriteriaAdvancedForm), editorType);
            // Below, Substring drops the root and one separator from each result path, and the
            // ordinal sort fixes the order. The subfolder's a.txt being found shows the search
            // went one level down.
            Assert.Equal(expected, owner.CurrentSearchCriteria);
            // The exact name matches the whole name: data.txt is not found.
            Assert.Equal(new[] { "F/a.txt", "F/sub/a.txt", "G/a.txt" },
                owner.EnumerateResults().Select(r => r.MatchedFileInfo.FullName.Substring(_root.Length + 1)).OrderBy(p => p, StringComparer.Ordinal));
        }
    }
}
