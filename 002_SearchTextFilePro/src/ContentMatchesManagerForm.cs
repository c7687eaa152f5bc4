/*
 * Shows the content matches found in one file in a list view, and in edit mode lets the user edit
 * replacement texts, remove matches and then save or cancel. A caller passes the matches to
 * SetDisplayedMatches, which turns each one into a list item whose Tag is a ListViewItemTag, and
 * fills three group tables: line groups with the whole line, line groups without it, and
 * matched-text groups. Grouping choices are stored in the static UserPreferencesHelper, and its
 * change event calls back into this form to rebuild the groups. Column clicks either switch the
 * grouping or install a ListViewItemComparer. GetDisplayedMatches returns the current items, with
 * edits applied to copies, for callers and for the matches browser.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using SearchTextFilePro.Properties;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro {
    /// <summary>
    /// The edit mode is fixed once in the constructor. SetDisplayedMatches must be called before
    /// the group tables exist, and any group rebuild returns early until then.
    /// </summary>
    public class ContentMatchesManagerForm : System.Windows.Forms.Form, IHasToolStrip {

        #region Classes

        /// <summary>List view item Tag (extra information associated with a list view item)</summary>
        public class ListViewItemTag {

            /// <summary>Content match info (origin of the list view item)</summary>
            public ContentMatchInfo ContentMatchInfo;

            /// <summary>Edited replacement text (via the edit dialog box) - initial value is null
            /// This property is populated only if the associated replacement text has been changed</summary>
            public string EditedReplacementText;

            /// <summary>The current replacement text (EditedReplacementText or ContentMatchInfo.ReplacementText)</summary>
            public string CurrentReplacementText { get { return EditedReplacementText ?? ContentMatchInfo.ReplacementText; } }

            /// <summary>
            /// EditedReplacementText stays null until the edit dialog is confirmed, so until then
            /// CurrentReplacementText returns the match's own ReplacementText.
            /// </summary>
            public ListViewItemTag(ContentMatchInfo contentMatchInfo) { ContentMatchInfo = contentMatchInfo; }
        }

        /// <summary>Content item comparer (to sort before the list view is populated)</summary>
        public class ListViewItemComparer : IComparer {

            #region Enum

            /// <summary>Displayed order options enumerated value</summary>
            public enum SortByOption {
                /// <summary>
                /// MatchIndex sorts by the text in the "#" column. Every other option sorts by
                /// fields of the tag's ContentMatchInfo, with tie-breakers chosen in Compare.
                /// </summary>
                MatchIndex = 0, LineNumber = 1, StartPosition = 2, MatchedText = 3, ReplacementText = 4
            }

            #endregion

            /// <summary>The current sorting/grouping criteria</summary>
            public SortByOption SortBy { get { return _sortBy; } set { _sortBy = value; } }

            /// <summary>Determine whether the sort order is ascending or descending</summary>
            public bool Descending { get { return _descending; } set { _descending = value; } }


            #region Private properties

            private bool _descending;
            /// <summary>
            /// This is the Columns index of the "#" column. The 1-based match index lives only in
            /// that cell's text, not in the tag, so the comparer needs this position to read it.
            /// </summary>
            private int _columnHeaderMatchIndexIndex;
            /// <summary>
            /// The constructor always overwrites this value, so the initializer has no effect when
            /// instances are created through the constructor.
            /// </summary>
            private SortByOption _sortBy = SortByOption.StartPosition;

            #endregion


            #region Constructor

            /// <summary>
            /// SetListViewItemSorter creates a new comparer on every sort change instead of
            /// mutating one, so the ListView re-sorts on each assignment.
            /// </summary>
            public ListViewItemComparer(SortByOption sortBy, bool descending, int columnHeaderMatchIndexIndex) {
                _sortBy = sortBy;
                _descending = descending;
                _columnHeaderMatchIndexIndex = columnHeaderMatchIndexIndex;
            }
            #endregion

            #region Implementation of IComparer interface methods

            public int Compare(object x, object y) {
                var xListViewItem = (ListViewItem)x;
                var yListViewItem = (ListViewItem)y;
                var xListViewItemTag = (ListViewItemTag)xListViewItem.Tag;
                var yListViewItemTag = (ListViewItemTag)yListViewItem.Tag;

                // This parses the displayed "#" text of both items. A cell that is not an integer
                // makes int.Parse throw.
                int compareMatchIndex = GetMatchIndex(xListViewItem) - GetMatchIndex(yListViewItem);
                int compareLineNumber = xListViewItemTag.ContentMatchInfo.LineNumber - yListViewItemTag.ContentMatchInfo.LineNumber;
                int compareStartPosition = xListViewItemTag.ContentMatchInfo.StartPosition - yListViewItemTag.ContentMatchInfo.StartPosition;
                // An ordinal comparison is case-sensitive and compares by character code, so "B"
                // sorts before "a".
                int compareMatchedText = string.Compare(xListViewItemTag.ContentMatchInfo.MatchedText, yListViewItemTag.ContentMatchInfo.MatchedText, StringComparison.Ordinal);
                // CurrentReplacementText is used here, so an edited item sorts by its edited text
                // rather than by its original replacement.
                int compareReplacementText = string.Compare(xListViewItemTag.CurrentReplacementText, yListViewItemTag.CurrentReplacementText, StringComparison.Ordinal);

                int results;

                switch (_sortBy) {
                    case SortByOption.MatchIndex: results = compareMatchIndex; break;
                    case SortByOption.LineNumber: results = CompareSequence(compareLineNumber, compareStartPosition); break;
                    // Equal start positions are ordered by matched text only. Two identical texts
                    // at the same position on different lines compare as equal.
                    case SortByOption.StartPosition: results = CompareSequence(compareStartPosition, compareMatchedText); break;
                    case SortByOption.MatchedText: results = CompareSequence(compareMatchedText, compareLineNumber, compareStartPosition); break;
                    case SortByOption.ReplacementText: results = CompareSequence(compareReplacementText, compareLineNumber, compareStartPosition); break;
                    // An unknown option leaves items unordered relative to each other and skips
                    // the descending inversion.
                    default: return 0;
                }

                // Negating the combined result reverses the tie-breakers as well as the primary
                // key.
                if (_descending) return -results;
                return results;
            }

            #endregion

            #region Private methods

            /// <summary>
            /// The cell is read by column index rather than by display position, so reordering the
            /// columns on screen does not change which cell is read.
            /// </summary>
            private int GetMatchIndex(ListViewItem listViewItem) { return int.Parse(listViewItem.SubItems[_columnHeaderMatchIndexIndex].Text); }

            /// <summary>Return the first non null result from the comparison results</summary>
            private static int CompareSequence(params int[] results) {
                // The first non-zero difference decides the order. Example: (0, -3, 5) returns -3,
                // and (0, 0, 0) returns 0.
                for (int i = 0; i < results.Length; i++)
                    if (results[i] != 0)
                        return results[i];
                return 0;
            }

            #endregion
        }

        #endregion

        #region Main form

        #region Private fields

        private IContainer components;
        private ListView matchesListView;
        private ColumnHeader columnHeaderLineNumber;
        private ColumnHeader columnHeaderStartPosition;
        private ColumnHeader columnHeaderMatchedText;
        private ColumnHeader columnHeaderReplacementText;
        private ContextMenuStrip matchesContextMenu;
        private ToolStripMenuItem menuItemEditReplacementText;
        private ToolStripMenuItem menuItemRemoveMatch;
        private ToolStrip resultsToolStrip;
        private ToolStripDropDownButton manageMenu;
        private ToolStripMenuItem menuItemCheckAllResults;
        private ToolStripMenuItem menuItemUncheckAllResults;
        private ToolStripMenuItem menuItemInvertResultsCheckState;
        private ToolStripMenuItem menuItemSelectAllCheckedResults;
        private TextBox txtFileName;
        private Panel panelClose;
        private Button btnClose;
        private ToolStripMenuItem menuItemRemoveCheckedResults;
        private ToolStripButton menuItemShowWholeLine;
        private ColumnHeader columnHeaderMatchIndex;
        private ToolStripComboBox cmbGroupBy;
        private Panel panelFilename;
        private ToolStripMenuItem menuItemEditSelectedText;
        private ToolStripButton btnEditReplacementText;
        private ToolStripButton btnGroupResults;
        private ToolStripDropDownButton menuForShortCuts;
        private ToolStripMenuItem menuItemGroupResults;
        private ToolStripSeparator toolStripSeparatorHideShowGroups;
        private Button btnBrowseMatches;

        /// <summary>List of all line number groups in the listview - construction is deferred</summary>
        private Dictionary<int, ListViewGroup> _matchedLineGroupsShowText;
        /// <summary>List of all line number groups in the listview - construction is deferred</summary>
        private Dictionary<int, ListViewGroup> _matchedLineGroupsHideText;

        /// <summary>List of all matched text groups in the listview - construction is deferred</summary>
        private Dictionary<string, ListViewGroup> _matchedTextGroups;

        /// <summary>
        /// This is set in SetDisplayedMatches. It gates editing by double-click, so a list shown
        /// without replacement texts cannot be edited that way.
        /// </summary>
        private bool _showReplacementTexts;
        /// <summary>
        /// Edits and removals set this. btnCancel_Click then asks for confirmation before it
        /// discards the changes.
        /// </summary>
        private bool _changesPending;
        private Panel panelDialogResult;
        private Button btnSaveChanges;
        private Button btnCancel;
        /// <summary>
        /// Only EditReplacementText sets this, and removals leave it unchanged. It is exposed
        /// through ReplacementTextsManuallyChanged.
        /// </summary>
        private bool _replacementTextsManuallyChanged;

        /// <summary>Grouping options</summary>
        public enum GroupBy : int { LineNumber = 0, MatchedText = 1 }

        #endregion

        #region Constructor/destructor

        /// <summary>Index of the previously sorted column</summary>
        private int _previouslySortedColumn = -1;

        /// <summary>
        /// The order matters here. The combo items must exist before the preferences are replayed
        /// so that the group-by preference can select one, and the group tables are still null at
        /// that point, so group rebuilds triggered by the replay return early.
        /// </summary>
        public ContentMatchesManagerForm(bool editMode)
            : base() {
            InitializeComponent();

            cmbGroupBy.Items.Add(new UIHelpers.ListStructItem<GroupBy>(GroupBy.LineNumber));
            cmbGroupBy.Items.Add(new UIHelpers.ListStructItem<GroupBy>(GroupBy.MatchedText));

            UserPreferencesHelper.UserPreferencesChanged += UserPreferencesHelper_UserPreferencesChanged;
            // Replaying every preference runs the change handler once per preference, which sets
            // the labels, the grouping, the group-by combo and the whole-line button from the
            // stored values.
            UserPreferencesHelper.TriggerAllUserPreferencesChangedEvent();

            SetEditMode(editMode);

            // The initial order is by match index ascending, which is the order the matches were
            // supplied in.
            SetListViewItemSorter(columnHeaderMatchIndex.Index, ListViewItemComparer.SortByOption.MatchIndex, false);

            Text = UIHelpers.NormalizeCaption(Text);
        }

        /// <summary>
        /// The components container owns the context menu strip, so disposing it also releases the
        /// menu.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            // The static preferences event would otherwise keep the form alive.
            UserPreferencesHelper.UserPreferencesChanged -= UserPreferencesHelper_UserPreferencesChanged;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. panelClose and panelDialogResult are both docked at
        /// the bottom, and SetEditMode keeps just one of them visible. btnSaveChanges is the
        /// AcceptButton, so Enter saves.
        /// </summary>
        private void InitializeComponent() {

            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentMatchesManagerForm));
            this.toolStripSeparatorHideShowGroups = new System.Windows.Forms.ToolStripSeparator();
            this.matchesListView = new System.Windows.Forms.ListView();
            this.columnHeaderMatchIndex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderLineNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStartPosition = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMatchedText = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReplacementText = new System.Windows.Forms.ColumnHeader();
            this.matchesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemEditReplacementText = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRemoveMatch = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDialogResult = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveChanges = new System.Windows.Forms.Button();
            this.resultsToolStrip = new System.Windows.Forms.ToolStrip();
            this.manageMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemCheckAllResults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUncheckAllResults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInvertResultsCheckState = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSelectAllCheckedResults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRemoveCheckedResults = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEditSelectedText = new System.Windows.Forms.ToolStripMenuItem();
            this.btnEditReplacementText = new System.Windows.Forms.ToolStripButton();
            this.btnGroupResults = new System.Windows.Forms.ToolStripButton();
            this.cmbGroupBy = new System.Windows.Forms.ToolStripComboBox();
            this.menuItemShowWholeLine = new System.Windows.Forms.ToolStripButton();
            this.menuForShortCuts = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuItemGroupResults = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.panelClose = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelFilename = new System.Windows.Forms.Panel();
            this.btnBrowseMatches = new System.Windows.Forms.Button();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.matchesContextMenu.SuspendLayout();
            this.panelDialogResult.SuspendLayout();
            this.resultsToolStrip.SuspendLayout();
            this.panelClose.SuspendLayout();
            this.panelFilename.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(231, 6);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // toolStripSeparatorHideShowGroups
            // 
            this.toolStripSeparatorHideShowGroups.Name = "toolStripSeparatorHideShowGroups";
            this.toolStripSeparatorHideShowGroups.Size = new System.Drawing.Size(6, 25);
            // 
            // matchesListView
            // 
            this.matchesListView.AllowColumnReorder = true;
            this.matchesListView.CheckBoxes = true;
            this.matchesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMatchIndex,
            this.columnHeaderLineNumber,
            this.columnHeaderStartPosition,
            this.columnHeaderMatchedText,
            this.columnHeaderReplacementText});
            this.matchesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.matchesListView.FullRowSelect = true;
            this.matchesListView.GridLines = true;
            this.matchesListView.Location = new System.Drawing.Point(0, 48);
            this.matchesListView.Margin = new System.Windows.Forms.Padding(2);
            this.matchesListView.Name = "matchesListView";
            this.matchesListView.ShowItemToolTips = true;
            this.matchesListView.Size = new System.Drawing.Size(566, 265);
            this.matchesListView.TabIndex = 2;
            this.matchesListView.UseCompatibleStateImageBehavior = false;
            this.matchesListView.View = System.Windows.Forms.View.Details;
            this.matchesListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.matchesListView_ColumnClick);
            this.matchesListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.matchesListView_ItemChecked);
            this.matchesListView.SelectedIndexChanged += new System.EventHandler(this.matchesListView_SelectedIndexChanged);
            this.matchesListView.DoubleClick += new System.EventHandler(this.matchesListView_DoubleClick);
            // 
            // columnHeaderMatchIndex
            // 
            this.columnHeaderMatchIndex.Text = "#";
            this.columnHeaderMatchIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeaderLineNumber
            // 
            this.columnHeaderLineNumber.Text = "Line nr.";
            this.columnHeaderLineNumber.Width = 72;
            // 
            // columnHeaderStartPosition
            // 
            this.columnHeaderStartPosition.Text = "Pos.";
            this.columnHeaderStartPosition.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderStartPosition.Width = 58;
            // 
            // columnHeaderMatchedText
            // 
            this.columnHeaderMatchedText.Text = "Matched text";
            this.columnHeaderMatchedText.Width = 190;
            // 
            // columnHeaderReplacementText
            // 
            this.columnHeaderReplacementText.Text = "Replacement text";
            this.columnHeaderReplacementText.Width = 222;
            // 
            // matchesContextMenu
            // 
            this.matchesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEditReplacementText,
            this.menuItemRemoveMatch});
            this.matchesContextMenu.Name = "matchesContextMenu";
            this.matchesContextMenu.Size = new System.Drawing.Size(235, 48);
            this.matchesContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.matchesContextMenu_Opening);
            // 
            // menuItemEditReplacementText
            // 
            this.menuItemEditReplacementText.Image = global::SearchTextFilePro.Properties.Resources.edit;
            this.menuItemEditReplacementText.Name = "menuItemEditReplacementText";
            this.menuItemEditReplacementText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.menuItemEditReplacementText.Size = new System.Drawing.Size(234, 22);
            this.menuItemEditReplacementText.Text = "&Edit replacement text";
            this.menuItemEditReplacementText.Click += new System.EventHandler(this.menuItemEditReplacementText_Click);
            // 
            // menuItemRemoveMatch
            // 
            this.menuItemRemoveMatch.Image = global::SearchTextFilePro.Properties.Resources.cancel;
            this.menuItemRemoveMatch.Name = "menuItemRemoveMatch";
            this.menuItemRemoveMatch.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuItemRemoveMatch.Size = new System.Drawing.Size(234, 22);
            this.menuItemRemoveMatch.Text = "&Remove";
            this.menuItemRemoveMatch.ToolTipText = "Remove the selected matches from the list";
            this.menuItemRemoveMatch.Click += new System.EventHandler(this.menuItemRemoveMatch_Click);
            // 
            // panelDialogResult
            // 
            this.panelDialogResult.Controls.Add(this.btnCancel);
            this.panelDialogResult.Controls.Add(this.btnSaveChanges);
            this.panelDialogResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDialogResult.Location = new System.Drawing.Point(0, 345);
            this.panelDialogResult.Margin = new System.Windows.Forms.Padding(2);
            this.panelDialogResult.Name = "panelDialogResult";
            this.panelDialogResult.Size = new System.Drawing.Size(566, 37);
            this.panelDialogResult.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(297, 8);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSaveChanges.Location = new System.Drawing.Point(174, 8);
            this.btnSaveChanges.Margin = new System.Windows.Forms.Padding(2);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new System.Drawing.Size(93, 23);
            this.btnSaveChanges.TabIndex = 0;
            this.btnSaveChanges.Text = "Save changes";
            this.btnSaveChanges.UseVisualStyleBackColor = true;
            this.btnSaveChanges.Click += new System.EventHandler(this.btnSaveChanges_Click);
            // 
            // resultsToolStrip
            // 
            this.resultsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageMenu,
            this.btnEditReplacementText,
            this.toolStripSeparatorHideShowGroups,
            this.btnGroupResults,
            this.cmbGroupBy,
            this.menuItemShowWholeLine,
            this.menuForShortCuts});
            this.resultsToolStrip.Location = new System.Drawing.Point(0, 23);
            this.resultsToolStrip.Name = "resultsToolStrip";
            this.resultsToolStrip.Size = new System.Drawing.Size(566, 25);
            this.resultsToolStrip.TabIndex = 1;
            // 
            // manageMenu
            // 
            this.manageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCheckAllResults,
            this.menuItemUncheckAllResults,
            this.menuItemInvertResultsCheckState,
            toolStripSeparator6,
            this.menuItemSelectAllCheckedResults,
            this.menuItemRemoveCheckedResults,
            toolStripSeparator2,
            this.menuItemEditSelectedText});
            this.manageMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.manageMenu.Name = "manageMenu";
            this.manageMenu.Size = new System.Drawing.Size(72, 22);
            this.manageMenu.Text = "&Manage...";
            this.manageMenu.ToolTipText = "Check, select, remove, ...";
            this.manageMenu.DropDownOpening += new System.EventHandler(this.manageMenu_DropDownOpening);
            // 
            // menuItemCheckAllResults
            // 
            this.menuItemCheckAllResults.Image = global::SearchTextFilePro.Properties.Resources.checkmark;
            this.menuItemCheckAllResults.Name = "menuItemCheckAllResults";
            this.menuItemCheckAllResults.Size = new System.Drawing.Size(234, 22);
            this.menuItemCheckAllResults.Text = "Check &all";
            this.menuItemCheckAllResults.ToolTipText = "Check all the matches";
            this.menuItemCheckAllResults.Click += new System.EventHandler(this.menuItemCheckAllResults_Click);
            // 
            // menuItemUncheckAllResults
            // 
            this.menuItemUncheckAllResults.Name = "menuItemUncheckAllResults";
            this.menuItemUncheckAllResults.Size = new System.Drawing.Size(234, 22);
            this.menuItemUncheckAllResults.Text = "&Uncheck all";
            this.menuItemUncheckAllResults.ToolTipText = "Uncheck all the matches";
            this.menuItemUncheckAllResults.Click += new System.EventHandler(this.menuItemUncheckAllResults_Click);
            // 
            // menuItemInvertResultsCheckState
            // 
            this.menuItemInvertResultsCheckState.Image = global::SearchTextFilePro.Properties.Resources.shuffle;
            this.menuItemInvertResultsCheckState.Name = "menuItemInvertResultsCheckState";
            this.menuItemInvertResultsCheckState.Size = new System.Drawing.Size(234, 22);
            this.menuItemInvertResultsCheckState.Text = "&Invert check state";
            this.menuItemInvertResultsCheckState.ToolTipText = "Invert the matches chesk state";
            this.menuItemInvertResultsCheckState.Click += new System.EventHandler(this.menuItemInvertResultsCheckState_Click);
            // 
            // menuItemSelectAllCheckedResults
            // 
            this.menuItemSelectAllCheckedResults.Name = "menuItemSelectAllCheckedResults";
            this.menuItemSelectAllCheckedResults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.menuItemSelectAllCheckedResults.Size = new System.Drawing.Size(234, 22);
            this.menuItemSelectAllCheckedResults.Text = "&Select checked ";
            this.menuItemSelectAllCheckedResults.ToolTipText = "Select all the checked matches";
            this.menuItemSelectAllCheckedResults.Click += new System.EventHandler(this.menuItemSelectAllCheckedResults_Click);
            // 
            // menuItemRemoveCheckedResults
            // 
            this.menuItemRemoveCheckedResults.Image = global::SearchTextFilePro.Properties.Resources.cancel;
            this.menuItemRemoveCheckedResults.Name = "menuItemRemoveCheckedResults";
            this.menuItemRemoveCheckedResults.Size = new System.Drawing.Size(234, 22);
            this.menuItemRemoveCheckedResults.Text = "&Remove checked";
            this.menuItemRemoveCheckedResults.ToolTipText = "Remove all the checked results matches";
            this.menuItemRemoveCheckedResults.Click += new System.EventHandler(this.menuItemRemoveCheckedResults_Click);
            // 
            // menuItemEditSelectedText
            // 
            this.menuItemEditSelectedText.Image = global::SearchTextFilePro.Properties.Resources.edit;
            this.menuItemEditSelectedText.Name = "menuItemEditSelectedText";
            this.menuItemEditSelectedText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.menuItemEditSelectedText.Size = new System.Drawing.Size(234, 22);
            this.menuItemEditSelectedText.Text = "&Edit replacement text";
            this.menuItemEditSelectedText.Click += new System.EventHandler(this.menuItemEditSelectedText_Click);
            // 
            // btnEditReplacementText
            // 
            this.btnEditReplacementText.Image = global::SearchTextFilePro.Properties.Resources.edit;
            this.btnEditReplacementText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditReplacementText.Name = "btnEditReplacementText";
            this.btnEditReplacementText.Size = new System.Drawing.Size(147, 22);
            this.btnEditReplacementText.Text = "&Edit replacement text...";
            this.btnEditReplacementText.ToolTipText = "Edit replacement text (CTRL-E)";
            this.btnEditReplacementText.Click += new System.EventHandler(this.btnEditReplacementText_Click);
            // 
            // btnGroupResults
            // 
            this.btnGroupResults.Image = global::SearchTextFilePro.Properties.Resources.outline;
            this.btnGroupResults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGroupResults.Name = "btnGroupResults";
            this.btnGroupResults.Size = new System.Drawing.Size(97, 22);
            this.btnGroupResults.Text = "&Group results";
            this.btnGroupResults.ToolTipText = "Group results (CTRL-G)";
            this.btnGroupResults.Click += new System.EventHandler(this.btnGroupResults_Click);
            // 
            // cmbGroupBy
            // 
            this.cmbGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupBy.Name = "cmbGroupBy";
            this.cmbGroupBy.Size = new System.Drawing.Size(136, 25);
            this.cmbGroupBy.SelectedIndexChanged += new System.EventHandler(this.cmbGroupBy_SelectedIndexChanged);
            // 
            // menuItemShowWholeLine
            // 
            this.menuItemShowWholeLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuItemShowWholeLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuItemShowWholeLine.Name = "menuItemShowWholeLine";
            this.menuItemShowWholeLine.Size = new System.Drawing.Size(97, 19);
            this.menuItemShowWholeLine.Text = "Show &whole line";
            this.menuItemShowWholeLine.Click += new System.EventHandler(this.menuItemShowWholeLine_Click);
            // 
            // menuForShortCuts
            // 
            this.menuForShortCuts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuForShortCuts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemGroupResults});
            this.menuForShortCuts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuForShortCuts.Name = "menuForShortCuts";
            this.menuForShortCuts.Size = new System.Drawing.Size(77, 19);
            this.menuForShortCuts.Text = "(shortcuts)";
            this.menuForShortCuts.Visible = false;
            // 
            // menuItemGroupResults
            // 
            this.menuItemGroupResults.Name = "menuItemGroupResults";
            this.menuItemGroupResults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.menuItemGroupResults.Size = new System.Drawing.Size(195, 22);
            this.menuItemGroupResults.Text = "Group results";
            this.menuItemGroupResults.Visible = false;
            this.menuItemGroupResults.Click += new System.EventHandler(this.menuItemGroupResults_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtFileName.Location = new System.Drawing.Point(8, 3);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(2);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(428, 14);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.TabStop = false;
            this.txtFileName.Text = "(filename)";
            this.txtFileName.WordWrap = false;
            // 
            // panelClose
            // 
            this.panelClose.Controls.Add(this.btnClose);
            this.panelClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClose.Location = new System.Drawing.Point(0, 313);
            this.panelClose.Margin = new System.Windows.Forms.Padding(2);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(566, 32);
            this.panelClose.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(236, 5);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelFilename
            // 
            this.panelFilename.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelFilename.Controls.Add(this.txtFileName);
            this.panelFilename.Controls.Add(this.btnBrowseMatches);
            this.panelFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilename.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelFilename.Location = new System.Drawing.Point(0, 0);
            this.panelFilename.Margin = new System.Windows.Forms.Padding(2);
            this.panelFilename.Name = "panelFilename";
            this.panelFilename.Size = new System.Drawing.Size(566, 23);
            this.panelFilename.TabIndex = 0;
            // 
            // btnBrowseMatches
            // 
            this.btnBrowseMatches.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowseMatches.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnBrowseMatches.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseMatches.Location = new System.Drawing.Point(441, 0);
            this.btnBrowseMatches.Margin = new System.Windows.Forms.Padding(2);
            this.btnBrowseMatches.Name = "btnBrowseMatches";
            this.btnBrowseMatches.Size = new System.Drawing.Size(125, 23);
            this.btnBrowseMatches.TabIndex = 1;
            this.btnBrowseMatches.Text = "&Browse matches...";
            this.btnBrowseMatches.UseVisualStyleBackColor = false;
            this.btnBrowseMatches.Click += new System.EventHandler(this.btnBrowseMatches_Click);
            // 
            // ContentMatchesManagerForm
            // 
            this.AcceptButton = this.btnSaveChanges;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 382);
            this.Controls.Add(this.matchesListView);
            this.Controls.Add(this.resultsToolStrip);
            this.Controls.Add(this.panelFilename);
            this.Controls.Add(this.panelClose);
            this.Controls.Add(this.panelDialogResult);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(461, 328);
            this.Name = "ContentMatchesManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Content matches manager";
            this.matchesContextMenu.ResumeLayout(false);
            this.panelDialogResult.ResumeLayout(false);
            this.resultsToolStrip.ResumeLayout(false);
            this.resultsToolStrip.PerformLayout();
            this.panelClose.ResumeLayout(false);
            this.panelFilename.ResumeLayout(false);
            this.panelFilename.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion

        #region Private properties

        /// <summary>Specify that the replacement texts values have manually been modified</summary>
        public bool ReplacementTextsManuallyChanged { get { return _replacementTextsManuallyChanged; } set { _replacementTextsManuallyChanged = value; } }

        /// <summary>The encoding the search read the matched file in, for browsing its matches</summary>
        public System.Text.Encoding MatchedFileEncoding { get; set; }

        #endregion

        #region IHasToolStrip implementation

        /// <summary>
        /// Only the results tool strip is exposed through the interface.
        /// </summary>
        public IEnumerable<ToolStrip> EnumerateToolStrips() {
            yield return resultsToolStrip;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The handler dispatches on the preference name. Names that are not listed leave the form
        /// unchanged.
        /// </summary>
        private void UserPreferencesHelper_UserPreferencesChanged(UserPreferencesChangedEventArgs e) {
            switch (e.PreferenceName) {
                case "showButtonLabels": UIHelpers.HideShowButtonsLabels(this, UserPreferencesHelper.ShowButtonLabels); break;
                case "groupContentMatches": GUISetShowListViewGroups(UserPreferencesHelper.GroupContentMatches); break;
                case "groupContentMatchesBy":
                    // When the combo's index actually changes, selecting the item also raises
                    // cmbGroupBy_SelectedIndexChanged, which writes the same value back to the
                    // preference and rebuilds the groups.
                    UIHelpers.SelectStructItem<GroupBy>(cmbGroupBy, UserPreferencesHelper.GroupContentMatchesBy);
                    GUIUpdateMatchedResultsGroupByChanged();
                    break;

                case "contentMatchesGroupByLineShowWholeLine":
                    // The button's Checked state mirrors the preference.
                    // CreateMatchedLineItemGroup reads Checked to decide which line group variant
                    // it adds.
                    menuItemShowWholeLine.Checked = UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine;
                    GUIUpdateMatchedResultsGroupByChanged();
                    break;
            }
        }

        /// <summary>
        /// In show mode there are no checkboxes, no context menu, no edit or manage controls and no
        /// Save/Cancel panel; only Close is offered.
        /// </summary>
        private void SetEditMode(bool editMode) {
            Text = editMode ? ContentMatchesManagerFormStrings.strEditModeWindowText : ContentMatchesManagerFormStrings.strShowModeWindowsText;
            matchesListView.ShowItemToolTips = editMode;
            matchesListView.ContextMenuStrip = editMode ? matchesContextMenu : null;
            matchesListView.CheckBoxes = editMode;
            menuItemEditSelectedText.Visible = editMode;
            btnEditReplacementText.Visible = editMode;
            manageMenu.Visible = editMode;
            panelDialogResult.Visible = editMode;
            panelClose.Visible = !editMode;
        }

        /// <summary>Gets the selected group by </summary>
        public GroupBy SelectedGroupBy { get { return ((UIHelpers.ListStructItem<GroupBy>)cmbGroupBy.SelectedItem).Item.Value; } }

        #endregion

        #region Public methods

        /// <summary>Specify the displayed filename and the <see cref="ContentMatchInfo"/> list</summary>
        public void SetDisplayedMatches(string filename, IEnumerable<ContentMatchInfo> matches, bool showReplacementTexts, bool contentPatternCaseSensitive,
            ContentMatchesManagerFormInstancer.ItemAddedHandler onItemAdded,
            ContentMatchesManagerFormInstancer.PollCancelPendingHandler pollCancelPending) {
            // The cursor is AppStarting when a cancel poll is supplied, since loading is
            // incremental then, and WaitCursor otherwise. The using block restores the cursor when
            // population ends.
            using (var csr = CursorHelper.Set(pollCancelPending == null ? Cursors.WaitCursor : Cursors.AppStarting, this)) {
                txtFileName.Text = filename;

                // Always recreate the group tables
                _matchedLineGroupsShowText = new Dictionary<int, ListViewGroup>();
                _matchedLineGroupsHideText = new Dictionary<int, ListViewGroup>();
                // The matched-text key comparer follows the search pattern's case sensitivity. In
                // a case-insensitive search "Foo" and "foo" share one group, keyed and titled by
                // whichever spelling came first.
                _matchedTextGroups = new Dictionary<string, ListViewGroup>(contentPatternCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase);

                _showReplacementTexts = showReplacementTexts;

                // The group-by choice is read once from the combo, so the combo must have a
                // selected item before this call.
                var groupBy = SelectedGroupBy;

                // To speed up and while the list is populated, the items are not displayed until the EndUpdate has been issued (see below)

                matchesListView.BeginUpdate();
                // Items are cleared, but groups already in the list view's Groups collection are
                // left as they are here.
                matchesListView.Items.Clear();
                // The index is pre-incremented, so the first match shows 1 in the "#" column, and
                // the comparer's MatchIndex option follows this 1-based numbering.
                int matchIndex = 0;
                foreach (ContentMatchInfo matchInfo in matches) {
                    // Groups of both kinds are built for every match whatever the current grouping
                    // is, so switching grouping later only reassigns groups and never rescans the
                    // matches.
                    ListViewGroup matchedTextItemGroup = CreateMatchedTextItemGroup(groupBy, matchInfo);

                    ListViewGroup matchedLineItemGroupShowWholeLine;
                    ListViewGroup matchedLineItemGroupHideWholeLine;
                    CreateMatchedLineItemGroup(groupBy, matchInfo, out matchedLineItemGroupShowWholeLine, out matchedLineItemGroupHideWholeLine);

                    // The item's group depends on the grouping: a line group (with or without the
                    // whole line, as the preference says) when grouping by line, otherwise the
                    // matched-text group.
                    matchesListView.Items.Add(CreateListViewItem(++matchIndex, matchInfo,
                        (groupBy == GroupBy.LineNumber ? (UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine ? matchedLineItemGroupShowWholeLine : matchedLineItemGroupHideWholeLine) : matchedTextItemGroup)));

                    if (onItemAdded != null) onItemAdded();

                    // If the poll reports a cancel, the loop stops. Items added so far stay in the
                    // list and the column and group setup below still runs.
                    if (pollCancelPending != null && pollCancelPending()) break;
                }
                matchesListView.EndUpdate();

                // The grouping button, combo and whole-line button are hidden when UIHelpers
                // reports that list view groups are not supported.
                GUIVisibleUnvisibleShowGroupsControls(UIHelpers.AreListViewGroupSupported());

                GUISetShowListViewGroups(UserPreferencesHelper.GroupContentMatches);

                columnHeaderMatchIndex.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                // The replacement column's width drops to 0 when replacement texts are hidden, and
                // BrowseMatches reads that width back to decide whether the browser shows
                // replacements.
                columnHeaderStartPosition.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

                if (showReplacementTexts) columnHeaderReplacementText.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                else columnHeaderReplacementText.Width = 0;
            }
        }

        /// <summary>
        /// Once the form is visible, the list gets focus and its first item is selected, if there
        /// is one, so keyboard commands act on it.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            matchesListView.Focus();
            if (matchesListView.Items.Count > 0)
                matchesListView.Items[0].Selected = true;
        }

        #endregion

        #region Groupe list view item methods

        /// <summary>
        /// The array holds one empty string per column, so SubItems can be indexed by each header's
        /// Index. That index is the column's position in Columns and does not change when the user
        /// drags columns, which AllowColumnReorder permits.
        /// </summary>
        private ListViewItem CreateListViewItem(int matchIndex, ContentMatchInfo matchInfo, ListViewGroup itemGroup) {
            var listViewItem = new ListViewItem(new string[matchesListView.Columns.Count]) {
                Group = itemGroup
            };
            listViewItem.SubItems[columnHeaderMatchIndex.Index].Text = matchIndex.ToString();
            listViewItem.SubItems[columnHeaderLineNumber.Index].Text = matchInfo.LineNumber.ToString();
            listViewItem.SubItems[columnHeaderStartPosition.Index].Text = matchInfo.StartPosition.ToString();
            listViewItem.SubItems[columnHeaderMatchedText.Index].Text = matchInfo.MatchedText;
            listViewItem.SubItems[columnHeaderReplacementText.Index].Text = matchInfo.ReplacementText;
            // The tag keeps the original ContentMatchInfo. The comparer, the group rebuild and
            // GetDisplayedMatches all read it from here.
            listViewItem.Tag = new ListViewItemTag(matchInfo);
            listViewItem.ToolTipText = GlobalStrings.strRightClickForOptions;

            return listViewItem;
        }

        /// <summary>Create a line number item group and return it as an <see cref="T:ListViewGroup"/> object</summary>
        private void CreateMatchedLineItemGroup(GroupBy groupBy, ContentMatchInfo matchInfo, out ListViewGroup lineNumberGroupShowText, out ListViewGroup lineNumberGroupHideText) {
            // The two line tables are always filled together for the same key, so a hit in the
            // show-text table guarantees the key exists in the hide-text table.
            lineNumberGroupShowText = lineNumberGroupHideText = null;
            if (_matchedLineGroupsShowText.TryGetValue(matchInfo.LineNumber, out lineNumberGroupShowText)) {
                lineNumberGroupHideText = _matchedLineGroupsHideText[matchInfo.LineNumber];
                return;
            }

            // The show variant's header includes the line number and the trimmed whole line, while
            // the hide variant's header includes only the line number.
            _matchedLineGroupsShowText.Add(matchInfo.LineNumber, lineNumberGroupShowText = new ListViewGroup(string.Format(SearchTextFilePro.Resources.ContentMatchesManagerFormStrings.strItemGroupTextShowWholeLine, matchInfo.LineNumber, matchInfo.WholeLineTrimmed)));
            _matchedLineGroupsHideText.Add(matchInfo.LineNumber, lineNumberGroupHideText = new ListViewGroup(string.Format(SearchTextFilePro.Resources.ContentMatchesManagerFormStrings.strItemGroupTextHideWholeLine, matchInfo.LineNumber)));

            // Only the variant matching the current whole-line setting is added to the list view.
            // The other one stays in its table for a later rebuild.
            if (groupBy == GroupBy.LineNumber) {
                if (menuItemShowWholeLine.Checked) matchesListView.Groups.Add(lineNumberGroupShowText);
                else matchesListView.Groups.Add(lineNumberGroupHideText);
            }

            // Both variants carry the line number as their Tag.
            lineNumberGroupHideText.Tag = lineNumberGroupShowText.Tag = matchInfo.LineNumber;
        }

        /// <summary>Create a matched text item group from the list view item and return it as a <see cref="T:ListViewGroup"/> object</summary>
        private ListViewGroup CreateMatchedTextItemGroup(GroupBy groupBy, ContentMatchInfo matchInfo) {
            ListViewGroup matchedTextGroup;
            // The first match of a text creates its group. Later matches with an equal key, under
            // the comparer chosen in SetDisplayedMatches, reuse that group.
            if (!_matchedTextGroups.TryGetValue(matchInfo.MatchedText, out matchedTextGroup)) {
                _matchedTextGroups.Add(matchInfo.MatchedText, matchedTextGroup = new ListViewGroup(matchInfo.MatchedText));
                if (groupBy == GroupBy.MatchedText) matchesListView.Groups.Add(matchedTextGroup);
                matchedTextGroup.Tag = matchInfo.MatchedText;
            }
            return matchedTextGroup;
        }

        /// <summary>Update the hide/show groups option</summary>
        private void GUIUpdateShowGroupsState() {
            // The combo is shown only while groups are displayed, and the whole-line button only
            // while groups are displayed by line number.
            var groupBy = SelectedGroupBy;
            cmbGroupBy.Visible = matchesListView.ShowGroups;
            menuItemShowWholeLine.Visible = (matchesListView.ShowGroups && groupBy == GroupBy.LineNumber);
        }

        private void GUIVisibleUnvisibleShowGroupsControls(bool visible) {
            // The separator is shown only when the edit button to its left is also visible, so it
            // never sits on its own in show mode.
            toolStripSeparatorHideShowGroups.Visible = (visible && btnEditReplacementText.Visible);
            btnGroupResults.Visible = cmbGroupBy.Visible = menuItemShowWholeLine.Visible = visible;
        }

        private void GUIUpdateMatchedResultsGroupByChanged() {
            // This returns early until SetDisplayedMatches has created the tables, for example
            // during the constructor's preference replay.
            if (_matchedLineGroupsShowText == null || _matchedLineGroupsHideText == null || _matchedTextGroups == null) return;

            using (var csr = CursorHelper.Set(Cursors.WaitCursor, this)) {
                matchesListView.BeginUpdate();

                // The grouping is read from the preference, not from the combo. The handler and
                // the combo event keep the two in step.
                var groupBy = UserPreferencesHelper.GroupContentMatchesBy;

                // Setting ShowGroups here turns groups on even when this was reached through the
                // group-by or whole-line setting while grouping was off.
                matchesListView.ShowGroups = true;
                matchesListView.Groups.Clear();
                // The groups in the list view are replaced with the chosen table's groups, and
                // then every item is pointed at its group in that same table, so no item keeps a
                // group that has been removed.
                matchesListView.Groups.AddRange(groupBy == GroupBy.LineNumber ?
                    (UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine ? UIHelpers.GetListViewGroups(_matchedLineGroupsShowText) : UIHelpers.GetListViewGroups(_matchedLineGroupsHideText))
                    : UIHelpers.GetListViewGroups(_matchedTextGroups));

                int itemsCount = matchesListView.Items.Count;
                for (int i = 0; i < itemsCount; i++) {
                    var item = matchesListView.Items[i];
                    var itemTag = (ListViewItemTag)item.Tag;
                    var matchInfo = itemTag.ContentMatchInfo;

                    item.Group = groupBy == GroupBy.LineNumber ?
                        (UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine ? _matchedLineGroupsShowText[matchInfo.LineNumber] : _matchedLineGroupsHideText[matchInfo.LineNumber])
                        : _matchedTextGroups[matchInfo.MatchedText];
                }

                // true is passed because this method has just forced groups on.
                GUIUpdateGroupByColumnSize(true, groupBy);

                matchesListView.EndUpdate();
            }

            // This runs after EndUpdate so that the visibility of the combo and the whole-line
            // button reflects the final ShowGroups value.
            GUIUpdateShowGroupsState();
        }

        /// <summary>Update the hide/show groups option</summary>
        private void GUISetShowListViewGroups(bool showGroups) {
            // Create the groups only if not shown or the first time it's displayed
            if (showGroups && matchesListView.Items.Count > 0)
                GUIUpdateMatchedResultsGroupByChanged();

            // The column sizing is applied on every call, including when showGroups is false, so
            // the grouped column can be restored when groups are turned off.
            GUIUpdateGroupByColumnSize(showGroups, SelectedGroupBy);

            // The group button and its shortcut menu item are synced to the list view's current
            // ShowGroups state.
            UIHelpers.SetListViewShowGroupsControlState(matchesListView, btnGroupResults, menuItemGroupResults);
            GUIUpdateShowGroupsState();
        }

        /// <summary>
        /// The column that matches the grouping is handled by SetListViewShowGroups together with
        /// the groups flag, and the other column is autosized. Any other GroupBy value does
        /// nothing.
        /// </summary>
        private void GUIUpdateGroupByColumnSize(bool showGroups, GroupBy groupBy) {
            if (groupBy == GroupBy.LineNumber) {
                UIHelpers.SetListViewShowGroups(showGroups, matchesListView, columnHeaderLineNumber, ColumnHeaderAutoResizeStyle.HeaderSize);
                columnHeaderMatchedText.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            } else if (groupBy == GroupBy.MatchedText) {
                UIHelpers.SetListViewShowGroups(showGroups, matchesListView, columnHeaderMatchedText, ColumnHeaderAutoResizeStyle.ColumnContent);
                columnHeaderLineNumber.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        #endregion

        #region Results methods

        /// <summary>Get the current checked matches (non filtered), current results order</summary>
        public IEnumerable<ContentMatchInfo> GetDisplayedMatches() {
            // The results are produced lazily and read the live list view, so they reflect its
            // contents and order at enumeration time. Each list item yields one result whatever
            // its check state.
            int itemsCount = matchesListView.Items.Count;
            for (int i = 0; i < itemsCount; i++) {
                var item = matchesListView.Items[i];
                var itemTag = (ListViewItemTag)item.Tag;
                if (itemTag.EditedReplacementText != null) {
                    // An edited item yields a deep copy carrying the edited text, so the stored
                    // ContentMatchInfo keeps its original replacement, and each enumeration
                    // creates new copies.
                    var editedContentMatchInfo = ContentMatchInfo.DeepCopy(itemTag.ContentMatchInfo);
                    editedContentMatchInfo.ReplacementText = itemTag.EditedReplacementText;
                    yield return editedContentMatchInfo;
                } else {
                    yield return itemTag.ContentMatchInfo;
                }
            }
        }

        #endregion

        #region Events methods

        #region Editor context menu & keyboard handler methods

        /// <summary>Save changes button click event handler</summary>
        private void btnSaveChanges_Click(object sender, EventArgs e) { DialogResult = DialogResult.OK; Close(); }

        /// <summary>
        /// Editing needs exactly one selected item and removal needs at least one, matching what
        /// EditReplacementText and menuItemRemoveMatch_Click act on.
        /// </summary>
        private void matchesContextMenu_Opening(object sender, CancelEventArgs e) {
            menuItemEditReplacementText.Enabled = matchesListView.SelectedItems.Count == 1;
            menuItemRemoveMatch.Enabled = matchesListView.SelectedItems.Count >= 1;
        }

        private void menuItemEditReplacementText_Click(object sender, EventArgs e) { EditReplacementText(); }

        /// <summary>
        /// SelectedItems[0] is read, so a selection must exist. Callers gate this through Enabled
        /// flags or the double-click count check.
        /// </summary>
        private void EditReplacementText() {
            var listViewItem = matchesListView.SelectedItems[0];
            var itemTag = (ListViewItemTag)listViewItem.Tag;

            // The dialog opens with the current text, so a second edit starts from the first
            // edit's result rather than from the original.
            var editTextDialog = new EditTextDialog {
                Text = ContentMatchesManagerFormStrings.strEditReplacementText,
                DisplayedText = itemTag.CurrentReplacementText
            };

            // Cancelling the dialog leaves the tag, the cell and both change flags untouched.
            if (editTextDialog.ShowDialog(this) != DialogResult.OK) return;
            // The edited text is stored in the tag, which GetDisplayedMatches and the comparer
            // read, and shown in the replacement cell. Both change flags are then set.
            listViewItem.SubItems[columnHeaderReplacementText.Index].Text = itemTag.EditedReplacementText = editTextDialog.DisplayedText;
            _changesPending = _replacementTextsManuallyChanged = true;
        }

        /// <summary>Remove match button click event handler</summary>
        private void menuItemRemoveMatch_Click(object sender, EventArgs e) {
            // Nothing is removed unless the user confirms.
            if (!UIHelpers.Confirm(ContentMatchesManagerFormStrings.strConfirmRemoveMatches, Text, this)) return;

            using (var csr = CursorHelper.Set(Cursors.WaitCursor, this)) {
                matchesListView.BeginUpdate();
                foreach (ListViewItem item in matchesListView.SelectedItems)
                    item.Remove();
                matchesListView.EndUpdate();
                // The menu and tool strip state is recomputed because the item count has changed.
                UpdateMatchesRelatedMenuStatus();
            }
            _changesPending = true;
        }
        #endregion

        #region All matches manager methods

        /// <summary>
        /// UIHelpers counts the checked items and the total and sets the check menu items. The tool
        /// strip is then visible only while at least one match is checked.
        /// </summary>
        private void UpdateMatchesRelatedMenuStatus() {
            int checkedMatchesCount, totalMatchesCount;

            UIHelpers.UpdateCheckMenuItemsStatus(matchesListView, menuItemCheckAllResults, menuItemUncheckAllResults, menuItemInvertResultsCheckState,
                menuItemSelectAllCheckedResults, menuItemRemoveCheckedResults, out checkedMatchesCount, out totalMatchesCount);

            // Remove checked is enabled whenever any match exists, even when none is checked.
            menuItemRemoveCheckedResults.Enabled = totalMatchesCount > 0;

            btnEditReplacementText.Enabled = menuItemEditSelectedText.Enabled = matchesListView.SelectedItems.Count == 1;

            resultsToolStrip.Visible = checkedMatchesCount > 0;
        }

        /// <summary>Matches list view item checked event handler</summary>
        private void matchesListView_ItemChecked(object sender, ItemCheckedEventArgs e) { UpdateMatchesRelatedMenuStatus(); }

        /// <summary>
        /// Each bulk action goes through UIHelpers and then refreshes the menu and tool strip
        /// state.
        /// </summary>
        private void menuItemCheckAllResults_Click(object sender, EventArgs e) {
            UIHelpers.DoListViewItemsAction(matchesListView, ListViewItemsAction.CheckAll);
            UpdateMatchesRelatedMenuStatus();
        }

        private void menuItemUncheckAllResults_Click(object sender, EventArgs e) {
            UIHelpers.DoListViewItemsAction(matchesListView, ListViewItemsAction.UnCheckAll);
            UpdateMatchesRelatedMenuStatus();
        }

        private void menuItemInvertResultsCheckState_Click(object sender, EventArgs e) {
            UIHelpers.DoListViewItemsAction(matchesListView, ListViewItemsAction.InvertCheckState);
            UpdateMatchesRelatedMenuStatus();
        }

        private void menuItemSelectAllCheckedResults_Click(object sender, EventArgs e) {
            UIHelpers.DoListViewItemsAction(matchesListView, ListViewItemsAction.SelectChecked);
            UpdateMatchesRelatedMenuStatus();
        }

        /// <summary>
        /// Removal needs confirmation first and then marks changes as pending, like single removal.
        /// </summary>
        private void menuItemRemoveCheckedResults_Click(object sender, EventArgs e) {
            if (!UIHelpers.Confirm(ContentMatchesManagerFormStrings.strConfirmRemoveMatches, Text, this)) return;

            UIHelpers.DoListViewItemsAction(matchesListView, ListViewItemsAction.RemoveChecked);
            UpdateMatchesRelatedMenuStatus();
            _changesPending = true;
        }

        /// <summary>
        /// Only the preference is toggled. The preference change event then calls
        /// GUISetShowListViewGroups.
        /// </summary>
        private void btnGroupResults_Click(object sender, EventArgs e) { UserPreferencesHelper.GroupContentMatches = !UserPreferencesHelper.GroupContentMatches; }

        #endregion

        /// <summary>
        /// This closes with Cancel and no confirmation, since the Close button is shown only in
        /// show mode, where nothing can be edited.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) { DialogResult = DialogResult.Cancel; Close(); }

        /// <summary>
        /// The preference handler updates the button's Checked state and rebuilds the groups.
        /// </summary>
        private void menuItemShowWholeLine_Click(object sender, EventArgs e) {
            UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine = !UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine;
        }

        /// <summary>
        /// The change is stored as the preference and the groups are rebuilt straight away.
        /// </summary>
        private void cmbGroupBy_SelectedIndexChanged(object sender, EventArgs e) {
            UserPreferencesHelper.GroupContentMatchesBy = SelectedGroupBy;
            GUIUpdateMatchedResultsGroupByChanged();
        }

        private void manageMenu_DropDownOpening(object sender, EventArgs e) { UpdateMatchesRelatedMenuStatus(); }

        private void menuItemEditSelectedText_Click(object sender, EventArgs e) { EditReplacementText(); }

        /// <summary>
        /// Editing on double-click needs replacement texts to be shown and exactly one selected
        /// item.
        /// </summary>
        private void matchesListView_DoubleClick(object sender, EventArgs e) {
            if (!_showReplacementTexts || matchesListView.SelectedItems.Count != 1) return;
            EditReplacementText();
        }

        private void matchesListView_SelectedIndexChanged(object sender, EventArgs e) { btnEditReplacementText.Enabled = matchesListView.SelectedItems.Count == 1; }
        private void btnEditReplacementText_Click(object sender, EventArgs e) { EditReplacementText(); }

        /// <summary>
        /// The group display is toggled from the button's state without writing the stored
        /// preference.
        /// </summary>
        private void menuItemGroupResults_Click(object sender, EventArgs e) { GUISetShowListViewGroups(!btnGroupResults.Checked); }
        private void menuItemShowButtonLabels_Click(object sender, EventArgs e) { UserPreferencesHelper.ShowButtonLabels = !UserPreferencesHelper.ShowButtonLabels; }

        /// <summary>
        /// The column is mapped to a sort key. While grouped, clicking the column that matches the
        /// grouping cycles the sort order (None to Ascending, Ascending to Descending, Descending
        /// to Ascending), and clicking the other groupable column switches the grouping and
        /// returns. Any other column turns grouping off and sorts with the comparer.
        /// </summary>
        private void matchesListView_ColumnClick(object sender, ColumnClickEventArgs e) {
            using (var csr = CursorHelper.Set(Cursors.WaitCursor, this)) {
                ListViewItemComparer.SortByOption newSortBy;
                if (e.Column == columnHeaderMatchIndex.Index) newSortBy = ListViewItemComparer.SortByOption.MatchIndex;
                else if (e.Column == columnHeaderLineNumber.Index) newSortBy = ListViewItemComparer.SortByOption.LineNumber;
                else if (e.Column == columnHeaderStartPosition.Index) newSortBy = ListViewItemComparer.SortByOption.StartPosition;
                else if (e.Column == columnHeaderMatchedText.Index) newSortBy = ListViewItemComparer.SortByOption.MatchedText;
                else /* columnHeaderReplacementText.Index */ newSortBy = ListViewItemComparer.SortByOption.ReplacementText;

                if (UserPreferencesHelper.GroupContentMatches) {
                    // A grouped view is not sorted by the comparer here. Only the ListView.Sorting
                    // order is toggled, and the method returns.
                    if (IsAnalogue(newSortBy, SelectedGroupBy)) {
                        // Toggle the sort order
                        matchesListView.Sorting = matchesListView.Sorting == SortOrder.None ? SortOrder.Ascending : (matchesListView.Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
                        return;
                    } else if (IsAnalogue(newSortBy, GroupBy.MatchedText)) {
                        UserPreferencesHelper.GroupContentMatchesBy = GroupBy.MatchedText;
                        return;
                    } else if (IsAnalogue(newSortBy, GroupBy.LineNumber)) {
                        UserPreferencesHelper.GroupContentMatchesBy = GroupBy.LineNumber;
                        return;
                    }
                }

                // Turning grouping off through the preference lets the handler update the group
                // controls before the sorter is installed.
                UserPreferencesHelper.GroupContentMatches = false;

                var prevItemsComparer = matchesListView.ListViewItemSorter as ContentMatchesManagerForm.ListViewItemComparer;
                // Descending is chosen only when the same key is clicked again while sorted
                // ascending. Example: clicking Pos. twice sorts ascending and then descending, and
                // a third click sorts ascending again.
                bool descending = prevItemsComparer != null && prevItemsComparer.SortBy == newSortBy && !prevItemsComparer.Descending;
                SetListViewItemSorter(e.Column, newSortBy, descending);
            }
        }

        /// <summary>
        /// Assigning a new ListViewItemSorter makes the list view re-sort its items. The helper
        /// moves the header sort icon and records this column as the previous one through the ref
        /// field.
        /// </summary>
        private void SetListViewItemSorter(int columnIndex, ListViewItemComparer.SortByOption newSortBy, bool descending) {
            matchesListView.ListViewItemSorter = new ListViewItemComparer(newSortBy, descending, columnHeaderMatchIndex.Index);
            matchesListView.Sorting = (descending ? SortOrder.Descending : SortOrder.Ascending);
            ListViewSortHelper.ListViewSort.SetSortIcons(matchesListView, ref _previouslySortedColumn, columnIndex);
        }

        /// <summary>
        /// Only the line number and matched text keys have a matching grouping. Every other key
        /// returns false, so clicking those columns ungroups and sorts.
        /// </summary>
        private static bool IsAnalogue(ListViewItemComparer.SortByOption sortBy, GroupBy groupBy) {
            switch (sortBy) {
                case ListViewItemComparer.SortByOption.LineNumber: return groupBy == GroupBy.LineNumber;
                case ListViewItemComparer.SortByOption.MatchedText: return groupBy == GroupBy.MatchedText;
                default: return false;
            }
        }

        private void BrowseMatches() {
            ContentMatchesBrowserForm contentMatchesBrowserForm;
            Exception exception;
            // The file path is taken from the text box, and the count passed is the number of
            // items in the list. When creation fails with no exception, nothing is shown.
            if (ContentMatchesBrowserFormInstancer.TryCreateInstance(new FileInfo(txtFileName.Text), MatchedFileEncoding, GetDisplayedMatches(), matchesListView.Items.Count, (columnHeaderReplacementText.Width > 0), this, out contentMatchesBrowserForm, out exception))
                using (contentMatchesBrowserForm) contentMatchesBrowserForm.ShowDialog(this);
            else if (exception != null)
                UIHelpers.ShowErrorMessageBox(this, exception);
        }

        private void btnBrowseMatches_Click(object sender, EventArgs e) { BrowseMatches(); }

        #endregion

        /// <summary>
        /// Cancel asks for confirmation only when an edit or removal is pending. Declining the
        /// prompt keeps the form open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            if (_changesPending && !UIHelpers.Confirm(ContentMatchesManagerFormStrings.strConfirmCancel, Text, this)) return;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
