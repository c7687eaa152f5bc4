/*
 * Drives the results-list dialogs the way a user would. Each test builds a checkable ListView
 * whose items are tagged with a file, its encoding and its content matches. It passes the list to
 * a replace, delete or export dialog and clicks the action button while message boxes are
 * answered. It then checks the files on disk and the events raised. Only checked items are acted
 * on. The last test checks how the content-matches form groups matches by their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SearchTextFilePro.Tests.FormDriver;

namespace SearchTextFilePro.Tests
{
    public class ResultsActionsTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "ResultsActionsTests-" + Guid.NewGuid());

        public ResultsActionsTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// Writes the file into the test folder and returns an item showing its bare name, tagged
        /// with the file, UTF-8 and a copy of the matches.
        /// </summary>
        private ListViewItem Result(string name, string text, bool isChecked, params ContentMatchInfo[] matches)
        {
            string path = Path.Combine(_root, name);
            File.WriteAllText(path, text);
            return new ListViewItem(name) { Checked = isChecked, Tag = new SearcherControllerForm.ListViewItemTag(new FileInfo(path), Encoding.UTF8) { Matches = new List<ContentMatchInfo>(matches) } };
        }

        private static ListView ResultsList(params ListViewItem[] items)
        {
            ListView list = new ListView { CheckBoxes = true };
            list.Items.AddRange(items);
            return list;
        }

        // Shows the form and clicks the button while a timer says Yes to each message box.
        private static void Click(Form form, string buttonName)
        {
            // Showing the form first runs its Load handling and creates its controls before the
            // click.
            form.Show();
            AnsweringMessageBoxes(DialogResult.Yes, ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick);
        }

        [Fact]
        public void ExecutingReplacementsRewritesTheCheckedFilesAndRaisesTheirFullPathOnTheUIThread()
        {
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            // Each pass names its files False or True, so the second pass never meets the first
            // pass's file or backup.
            foreach (bool backup in new[] { false, true })
            {
                // Edited matches may come back in display order.
                ListViewItem item = Result(backup + ".txt", "one cat, two cats\n", true, new ContentMatchInfo(1, 13, "cat", "tiger", null), new ContentMatchInfo(1, 4, "cat", "dog", null));
                // Unchecked, so its file must keep "cat" even though it has a match.
                ListViewItem other = Result(backup + "-unchecked.txt", "cat\n", false, new ContentMatchInfo(1, 0, "cat", "dog", null));
                string path = ((SearcherControllerForm.ListViewItemTag)item.Tag).MatchedFileInfo.FullName;
                List<string> raised = new List<string>();
                using (ReplacerControllerForm form = new ReplacerControllerForm(ResultsList(item, other)))
                {
                    // A handler run off the UI thread adds a suffix to the path, which makes the
                    // equality check below fail.
                    form.FileReplacementCompleted += (r, e) => raised.Add(e.Filename + (Thread.CurrentThread.ManagedThreadId == uiThread ? "" : " off the UI thread"));
                    ((CheckBox)form.Controls["chkCreateBackupFiles"]).Checked = backup;
                    Click(form, "btnReplace");
                }

                Assert.Equal(new[] { path }, raised);
                Assert.Equal("one dog, two tigers\n", File.ReadAllText(path));
                // The backup is the file's path plus a dot and the standard extension, and it
                // exists only on the pass with backups on.
                Assert.Equal(backup, File.Exists(path + "." + Replacer.StandardBackupFileExtension));
                Assert.Equal("cat\n", File.ReadAllText(Path.Combine(_root, backup + "-unchecked.txt")));
            }
        }

        [Fact]
        public void DeletingDeletesTheCheckedFilesAndRaisesTheirFullPath()
        {
            ListViewItem item = Result("checked.txt", "x", true), other = Result("unchecked.txt", "y", false);
            string path = ((SearcherControllerForm.ListViewItemTag)item.Tag).MatchedFileInfo.FullName;
            List<string> raised = new List<string>();
            using (FilesDeleterControllerForm form = new FilesDeleterControllerForm(ResultsList(item, other)))
            {
                form.FileDeleted += (r, e) => raised.Add(e.FileName);
                Click(form, "btnDelete");
            }

            Assert.Equal(new[] { path }, raised);
            Assert.False(File.Exists(path));
            Assert.True(File.Exists(Path.Combine(_root, "unchecked.txt")));
        }

        [Fact]
        public void WithNothingCheckedTheDialogsSaySoAndCannotStart()
        {
            ListView list = ResultsList(Result("unchecked.txt", "cat\n", false, new ContentMatchInfo(1, 0, "cat", "dog", null)));
            using (Form replacer = new ReplacerControllerForm(list), deleter = new FilesDeleterControllerForm(list))
            {
                foreach (Form form in new[] { replacer, deleter })
                {
                    form.Show();
                    // The string indexer looks only at the form's direct children, so these
                    // controls must sit at its top level.
                    Assert.True(form.Controls["lblNoFileChecked"].Visible);
                    Assert.False(form.Controls[form == replacer ? "btnReplace" : "btnDelete"].Enabled);
                }
            }
        }

        [Fact]
        public void TheExportDialogWritesEachFormatFromTheOwnersResults()
        {
            SearchCriteria criteria = new SearchCriteria(true) { ContentPattern = new Pattern(PatternType.ExactMatch, "cat"), ReplacementExpression = "dog" };
            criteria.PathsToSearch.Add(_root);
            ListViewItem item = Result("cats.txt", "a cat\n", false, new ContentMatchInfo(1, 2, "cat", "dog", "a cat"));
            // Not disposed: the main window never leaves the user preferences' event, and once
            // disposed its handler would fail on the next preference change.
            SearcherControllerForm owner = MainWindow(criteria);
            {
                ((ListView)owner.Controls.Find("resultsListView", true)[0]).Items.Add(item);
                foreach (string extension in new[] { ".txt", ".csv", ".xml", ".html" })
                {
                    using (ExportResultsDialog dialog = new ExportResultsDialog(owner, true))
                    {
                        ComboBox formats = (ComboBox)dialog.Controls["cmbFormat"];
                        // Relies on the combo listing the formats in this same order.
                        formats.SelectedIndex = Array.IndexOf(new[] { ".txt", ".csv", ".xml", ".html" }, extension);
                        // The format's extension is added to a name typed without one.
                        dialog.Controls["txtFileName"].Text = Path.Combine(_root, "export");
                        Click(dialog, "btnExport");
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    }
                    string text = File.ReadAllText(Path.Combine(_root, "export" + extension));
                    // Every format must name the file's full path and the replacement text.
                    Assert.Contains(((SearcherControllerForm.ListViewItemTag)item.Tag).MatchedFileInfo.FullName, text);
                    Assert.Contains("dog", text);
                }
            }
        }

        [Fact]
        public void MatchedTextGroupsFollowTheSearchCaseSensitivity()
        {
            // The grouping preference is global, so its value is kept here and put back at the
            // end.
            ContentMatchesManagerForm.GroupBy groupBy = UserPreferencesHelper.GroupContentMatchesBy;
            UserPreferencesHelper.GroupContentMatchesBy = ContentMatchesManagerForm.GroupBy.MatchedText;
            ContentMatchesManagerForm form = new ContentMatchesManagerForm(false);
            ListView list = (ListView)form.Controls.Find("matchesListView", true)[0];
            // Two matches on one line that differ only in case: "Cat" at 0 and "cat" at 4.
            ContentMatchInfo[] matches = { new ContentMatchInfo(1, 0, "Cat", null, "Cat cat"), new ContentMatchInfo(1, 4, "cat", null, "Cat cat") };
            foreach (bool caseSensitive in new[] { true, false })
            {
                form.SetDisplayedMatches("cats.txt", matches, false, caseSensitive, null, null);
                // When case sensitive, each spelling gets its own group; otherwise both share one.
                Assert.Equal(caseSensitive, list.Items[0].Group != list.Items[1].Group);
            }
            UserPreferencesHelper.GroupContentMatchesBy = groupBy;
            form.Dispose();
        }
    }
}
