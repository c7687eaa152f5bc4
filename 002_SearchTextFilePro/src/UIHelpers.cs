using SearchTextFilePro.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Provides some static methods used in the UI area.
    /// </summary>
    public static partial class UIHelpers
    {
        #region Message boxes management
        /// <summary>
        /// Helper method to normalize the messagebox caption.
        /// NOTE: This method ensures that the message box caption contains the product name.
        /// </summary>
        /// <param name="caption">User defined caption, can be any string</param>
        /// <returns>A clean, normalized messagebox caption</returns>
        public static string NormalizeCaption(this string caption)
        {
            if (!string.IsNullOrWhiteSpace(caption))
            {
                // The check is case-insensitive, so "search textfilepro options" already counts as
                // containing the product name. An example: "Settings" becomes "Settings - "
                // followed by the product name.
                return (caption.IndexOf(Application.ProductName, StringComparison.OrdinalIgnoreCase)) >= 0 ? caption : caption + " - " + Application.ProductName;
            }
            else
            {
                // Null, empty or whitespace captions collapse to the product name alone.
                return Application.ProductName;
            }
        }

        /// <summary>
        /// Shows a Windows error message box and give focus to a control.
        /// </summary>
        /// <param name="control">Control to give focus</param>
        /// <param name="exception">Exception occured</param>
        public static void ShowErrorMessageBox(Control control, Exception exception)
        {
            ShowErrorMessageBox(control, FormatException(exception));
        }

        private static string FormatException(Exception exception)
        {
            return exception.Message;
        }

        /// <summary>
        /// Shows a Windows error message box and to give focus to a control.
        /// </summary>
        /// <param name="control">Control to give focus</param>
        /// <param name="errorDescription">Error message</param>
        public static void ShowErrorMessageBox(Control control, string errorDescription)
        {
            // Owner resolution order: the control's form, then the first open form, then none. The
            // control may be null.
            Form owner = control != null ? control.FindForm() : Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            string caption = owner != null ? owner.Text: Application.ProductName;

            MessageBox.Show(owner, errorDescription, NormalizeCaption(caption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            if (control != null)
            {
                // Focus is restored only after the modal box closes, so the user lands back on the
                // field that was rejected.
                control.Focus();
                control.Select();
            }
        }

        /// <summary>
        /// Displays 'Ok'/'Cancel' message and returns true if user pressed 'Ok'
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="messageBoxCaption">Message box caption</param>
        /// <param name="owner">Parent form</param>
        /// <returns>True if 'ok'/'yes' was pressed: otherwise false</returns>
        public static bool Confirm(string message, string messageBoxCaption, Form owner)
        {
            // NormalizeCaption is applied again inside the four-argument overload. It is
            // idempotent because the product name is already present after the first pass.
            return Confirm(message, NormalizeCaption(messageBoxCaption), false, owner);
        }

        /// <summary>
        /// Displays 'yes'/'no' message and returns true if user pressed 'yes'
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="messageBoxCaption">Message box caption</param>
        /// <param name="yesNo">False if message box must be 'ok'/'cancel'.<para>True if message box must be 'yes'/'no'</para></param>
        /// <param name="owner">Parent form</param>
        /// <returns>True if 'yes' was pressed: otherwise false</returns>
        public static bool Confirm(string message, string messageBoxCaption, bool yesNo, Form owner)
        {
            DialogResult result = MessageBox.Show(owner, message, NormalizeCaption(messageBoxCaption), yesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OKCancel, yesNo ? MessageBoxIcon.Question : MessageBoxIcon.Warning);

            // Both OK and Yes count as acceptance, so one test covers both button sets.
            return (result == DialogResult.OK || result == DialogResult.Yes);
        }

        /// <summary>
        /// Display a messagebox with 'Ok' button.
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="messageBoxCaption">Message box caption</param>
        /// <param name="owner">Parent form</param>
        public static void GiveFeedback(string message, string messageBoxCaption,Form owner)
        {
            MessageBox.Show(owner, message, NormalizeCaption(messageBoxCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Warns the user that the TextBox contains an unsaved content.
        /// </summary>
        /// <param name="txt">TextBox on which an action was invoked</param>
        /// <param name="warningMessage">The warning message to show</param>
        /// <returns>TRUE if the user confirmed the warning, otherwise FALSE</returns>
        public static bool TaskNotCompleted(TextBox txt, string warningMessage)
        {
            // Empty or whitespace text means nothing is pending, so the method returns false
            // without asking.
            if (string.IsNullOrWhiteSpace(txt.Text)) return false;

            Form owner = txt.FindForm();
            // The warning message must have a {0} placeholder for the text. The TextBox must be
            // placed on a form, or owner.Text throws.
            return Confirm(string.Format(warningMessage, txt.Text), owner.Text, true, owner);
        }
        #endregion

        #region ListBox management
        /// <summary>
        /// Removes the selected items from a listbox
        /// </summary>
        public static void RemoveSelectedItemFrom(ListBox listBox)
        {
            // Walks the selection from the last index down, because removing an item shifts every
            // later index. Going upward would skip items or remove the wrong ones.
            for (int i = listBox.SelectedIndices.Count - 1; i >= 0; --i)
            {
                listBox.Items.RemoveAt(listBox.SelectedIndices[i]);
            }
            listBox.Select();
        }
        #endregion

        #region Helpers for Enum
        /// <summary>
        /// Returns a human readable description str[class name][enum item]
        /// </summary>
        /// <param name="enumItem"></param>
        /// <returns>the resource string corresponding to the class name and the enum item.</returns>
        public static string DecodeEnum(object enumItem)
        {
            Type type = enumItem.GetType();
            // Builds a key from the type name and the enum member name, for example
            // PatternType.RegularExpression gives "strPatternTypeRegularExpression". A matching
            // resource string must exist for every member shown.
            string resKey = string.Format("str{0}{1}", type.Name, enumItem.ToString());
            return Resources.Manager.GetResourceString(resKey);
        }
        #endregion

        #region Log file
        /// <summary>
        /// Saves a log file on disk.
        /// </summary>
        /// <param name="form">Form that is the callee</param>
        /// <param name="log">The data to store in the log file</param>
        public static void SaveLogFile(Form form, string log)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = GlobalStrings.strSaveLogDialogTitle;
            dlg.Filter = GlobalStrings.strSaveLogDialogFilter;
            dlg.FilterIndex = 1;
            // Cancelling the dialog writes nothing and shows no message.
            if (dlg.ShowDialog(form) != DialogResult.OK) return;
            try
            {
                System.IO.File.WriteAllText(dlg.FileName, log);
                GiveFeedback(GlobalStrings.strLogFileSaved, form.Text, form);
            }
            catch (Exception ex)
            {
                // Write failures, such as an access denied or bad path error, are reported to the
                // user instead of being thrown.
                ShowErrorMessageBox(form, string.Format(GlobalStrings.strSaveFileFailed, ex.Message));
            }
        }
        #endregion

        #region Control state bound to business logic
        /// <summary>
        /// Displaying button labels is the default, but can be overriden
        /// by the user's preferences.<para></para>
        /// On each toolstrip, add a contextmenu to toggle button ShowButtonsLabels (Default = true)
        /// </summary>
        /// <param name="toolStrip"></param>
        /// <param name="hideShowItem">Can be null</param>
        /// <param name="showLabels"></param>
        public static void HideShowButtonsLabels(ToolStrip toolStrip,ToolStripMenuItem hideShowItem, bool showLabels)
        {
            if (hideShowItem != null) hideShowItem.Checked = showLabels;
            HideShowButtonsLabelsInternal(toolStrip, showLabels);
            // Only this overload stores the choice in user preferences. The IHasToolStrip overload
            // applies labels without saving them.
            UserPreferencesHelper.ShowButtonLabels = showLabels;
        }
        /// <summary>
        /// Displays labels of buttons (of a primary toolstrip).
        /// </summary>
        /// <param name="control">The control implementing the IHasToolStrip interface.</param>
        /// <param name="showLabels">True to display labels, otherwise False.</param>
        public static void HideShowButtonsLabels(IHasToolStrip control, bool showLabels)
        {
            foreach( ToolStrip toolStrip in control.EnumerateToolStrips())
            {
                HideShowButtonsLabelsInternal(toolStrip, showLabels);
            }
        }

        /// <summary>
        /// Displays labels of buttons the specified toolstrip.
        /// </summary>
        /// <param name="toolStrip">The toolstrip to customize.</param>
        /// <param name="showLabels">True to display labels, otherwise False.</param>
        private static void HideShowButtonsLabelsInternal(ToolStrip toolStrip,bool showLabels)
        {
            // Each call replaces the toolstrip's context menu with a fresh one.
            toolStrip.ContextMenu = CreateShowHideButtonLabelContextMenu();

            foreach (ToolStripItem item in toolStrip.Items)
            {
                // Combo boxes and text boxes are skipped, because their display style has no label
                // to toggle.
                if (item is ToolStripSeparator || 
                    item is ToolStripComboBox || 
                    item is ToolStripTextBox) continue;

                bool hasImage = item.Image != null;
                bool hasText = (!string.IsNullOrWhiteSpace(item.Text));

                if (hasImage && hasText)
                {
                    // Only items that have both an image and text can toggle. An item without an
                    // image always shows text, so it never becomes blank.
                    item.DisplayStyle = showLabels ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                }
                else
                {
                    item.DisplayStyle = hasImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                }
            }
        }
        #endregion

        #region Edit pattern

        /// <summary>
        /// Configures UI controls to display a pattern
        /// </summary>
        /// <param name="pattern">The pattern which needs to be show</param>
        /// <param name="chkPatternIsRegularExpression">A CheckBox whose "Checked" property is true if the pattern is a Regular Expression</param>
        /// <param name="txtPattern">A TextBox that shows the pattern's expression</param>
        public static void SetDisplayedPattern(Pattern pattern, CheckBox chkPatternIsRegularExpression, TextBox txtPattern)
        {
            // A null pattern unchecks the box and clears the text.
            chkPatternIsRegularExpression.Checked = (pattern != null && pattern.Type == PatternType.RegularExpression) ? true : false;
            txtPattern.Text = pattern?.Expression;
        }

        /// <summary>
        /// Configures UI controls to display a pattern
        /// </summary>
        /// <param name="pattern">The pattern which needs to be show</param>
        /// <param name="cmbPatternType">The combobox that shows the pattern's type</param>
        /// <param name="txtPattern">A TextBox that shows the pattern's expression</param>
        public static void SetDisplayedPattern(Pattern pattern, ComboBox cmbPatternType, TextBox txtPattern)
        {
            // A null pattern selects the null entry if the combobox has one. Otherwise it clears
            // the selection.
            SelectStructItem<PatternType>(cmbPatternType, pattern?.Type);
            txtPattern.Text = pattern?.Expression;
        }

        public static Pattern GetDisplayedPattern(PatternType patternType, TextBox txtPatternExpression)
        {
            // The validation error is dropped, so a null return means either invalid input or no
            // input.
            if (!TryGetDisplayedPattern(patternType, txtPatternExpression, out Pattern pattern, out string error)) return null;
            return pattern;
        }

        public static Pattern GetDisplayedPattern(ComboBox cmbPatternType, TextBox txtPattern)
        {
            if (!TryGetDisplayedPattern(cmbPatternType, txtPattern, out Pattern pattern, out string error)) return null;
            return pattern;
        }

        public static bool TryGetDisplayedPattern(ComboBox cmbPatternType, TextBox txtPatternExpression, out Pattern pattern, out string validationError)
        {
            pattern = null;
            validationError = null;

            PatternType? patternType = GetSelectedStructItem<PatternType>(cmbPatternType);
            // No selected type counts as success with a null pattern, so callers must handle a
            // null result even when true is returned.
            if (!patternType.HasValue) return true;
  
            return TryGetDisplayedPattern(patternType.Value, txtPatternExpression, out pattern, out validationError);
        }

        private static bool TryGetDisplayedPattern(PatternType patternType, TextBox txtPatternExpression, out Pattern pattern, out string validationError)
        {
            pattern = null;
            // Only empty text is rejected here. Whitespace-only text is passed on to
            // Pattern.TryCreate.
            if (string.IsNullOrEmpty(txtPatternExpression.Text))
            {
                validationError = GlobalStrings.strPatternMissingExpression;
                return false;
            }
            return Pattern.TryCreate(patternType, txtPatternExpression.Text, out pattern, out validationError);
        }

        public static bool ValidatePattern(PatternType patternType, TextBox txtPatternExpression, out Pattern pattern)
        {
            // On failure the error box names both the entered text and the reason given by
            // Pattern.TryCreate.
            if (!TryGetDisplayedPattern(patternType, txtPatternExpression, out pattern,out string error))
            {
                ShowErrorMessageBox(txtPatternExpression, string.Format(GlobalStrings.strPatternNotValidExpression, txtPatternExpression.Text, error));
                return false;
            }
            return true;

        }


        /// <summary>
        /// Validates if the user's input is coherent with the expected pattern.
        /// </summary>
        /// <param name="cmbPatternType">The combobox that provides the expected pattern type</param>
        /// <param name="txtPatternExpression">The TextBox that gives the user's input</param>
        /// <param name="pattern">The pattern provided by the user if the function returns TRUE, otherwise NULL</param>
        /// <returns>TRUE if the expression is valid, otherwise FALSE</returns>
        public static bool ValidatePattern(ComboBox cmbPatternType, TextBox txtPatternExpression, out Pattern pattern)
        {
            if (!TryGetDisplayedPattern(cmbPatternType, txtPatternExpression, out pattern, out string error))
            {
                ShowErrorMessageBox(txtPatternExpression, string.Format(GlobalStrings.strPatternNotValidExpression, txtPatternExpression.Text, error));
                return false;
            }
            return true;

        }

        public static bool ValidatePattern(PatternType patternType, TextBox txtPatternExpression)
        {
            return ValidatePattern(patternType, txtPatternExpression, out Pattern pattern);
        }

        public static bool ValidatePattern(ComboBox cmbPatternType, TextBox txtPatternExpression)
        {
            return ValidatePattern(cmbPatternType, txtPatternExpression, out Pattern pattern);
        }
        #endregion

        #region Edit criteria
        /// <summary>
        /// Add a new name filter to the specified listbox.<para></para>
        /// Display an error in case the expression is missing or the expression is invalid.
        /// </summary>
        /// <param name="destinationListBox">The listbox where the criteria needs to be added</param>
        /// <param name="patternType">The pattern's type</param>
        /// <param name="txtPatternExpression">The TextBox that holds the pattern</param>
        /// <param name="cmbBehaviour">The combobox that holds the value for the criteria's behaviour</param>
        /// <returns>True if the name filter was added otherwise False</returns>
        public static bool TryAddNameFilterToList(ListBox destinationListBox, PatternType patternType, TextBox txtPatternExpression, ComboBox cmbBehaviour)
        {
            // Input validation & normalization
            if (string.IsNullOrWhiteSpace(txtPatternExpression.Text))
            {
                ShowErrorMessageBox(txtPatternExpression, GlobalStrings.strPatternMissingExpression);
                return false;
            }

            // The whitespace check above runs first so the user gets the "missing expression"
            // message rather than a parse error.
            Pattern pattern = null;
            if (!ValidatePattern(patternType, txtPatternExpression, out pattern))
            {
                return false;
            }

            // Exists
            foreach (NameFilter filter in CastClassItems<NameFilter>(destinationListBox))
            {
                // Duplicates are judged by Pattern.Equals only. The same pattern with a different
                // behaviour is still rejected.
                if (pattern.Equals(filter.Pattern))
                {
                    ShowErrorMessageBox(txtPatternExpression, string.Format(GlobalStrings.strPatternAlreadyInList, new ListItemClass<Pattern>(pattern)));
                    return false;
                }
            }

            // A null combobox, or its null entry being selected, defaults the behaviour to Search.
            NameFilterBehaviour? behaviour = cmbBehaviour == null
                ? null
                : GetSelectedStructItem<NameFilterBehaviour>(cmbBehaviour);

            if (behaviour == null)
            {
                behaviour = NameFilterBehaviour.Search;
            }

            // Ok, add it
            destinationListBox.Items.Add(new ListItemClass<NameFilter>(new NameFilter(pattern, behaviour.Value)));
            // The input is cleared only after a successful add, so rejected text stays in place
            // for correction.
            txtPatternExpression.Text = null;
            txtPatternExpression.Focus();
            return true;
        }
        #endregion

        #region ComboBox items management
        public class ListStructItem<T> where T : struct
        {
            /// <summary>
            /// Accepts null
            /// </summary>
            private T? _item;
            /// <summary>
            /// If the item is null, the caller wants a special display
            /// </summary>
            private string _nullItemDescription;

            /// <summary>
            /// Can be null.
            /// <para>
            /// If the value held is an enum, a resource string will be provided instead.
            /// </para>
            /// </summary>
            public T? Item
            {
                get { return _item; }
                set { _item = value; }
            }

            public ListStructItem(T? item)
                : this(item, null)
            {
            }

            public ListStructItem(T? item, string nullItemDescription)
            {
                _item = item;
                _nullItemDescription = nullItemDescription;
            }

            public override string ToString()
            {
                // The null entry shows the caller's description. Enum values are shown through
                // their resource strings.
                if (_item == null) return _nullItemDescription;
                return typeof(T).IsEnum ? UIHelpers.DecodeEnum(_item.Value) : _item.Value.ToString();
            }
        }

        public class ListItemClass<T> where T:class
        {
            private T _item;
            private string _nullItemDescription;

            public T Item
            {
                get { return _item; }
                set { _item = value; }
            }
            public string NullItemDescription
            {
                get { return _nullItemDescription; }
                set { _nullItemDescription = value; }
            }

            public ListItemClass(T item,string nullItemDescription)
            {
                _item = item;
                _nullItemDescription = nullItemDescription;
            }
            public ListItemClass(T item)
            {
                _item = item;
            }

            public override string ToString()
            {
                // Unlike ListStructItem, a missing description displays as an empty string rather
                // than null.
                if (_item == null) return _nullItemDescription ?? string.Empty;

                if (_item is Pattern)
                {
                    Pattern pattern = _item as Pattern;
                    return string.Format("{0} ({1})", pattern.Expression, UIHelpers.DecodeEnum(pattern.Type));
                }
                if (_item is NameFilter)
                {
                    NameFilter nameFilter = _item as NameFilter;
                    return string.Format("{0}: {1} ({2})", UIHelpers.DecodeEnum(nameFilter.Behaviour), nameFilter.Pattern.Expression, UIHelpers.DecodeEnum(nameFilter.Pattern.Type));
                }
                if(_item is Encoding)
                {
                    Encoding encoding = _item as Encoding;
                    return string.Format("{0} ({1}) - codepage {2}", encoding.EncodingName, encoding.BodyName, encoding.CodePage);
                }

                return _item.ToString(); ;
            }
        }

        /// <summary>
        /// Compares two ListView items by the text of a column.
        /// </summary>
        public class ListViewItemComparer : IComparer
        {
            private int _sortColumnIndex;
            private bool _descending;

            public int SortColumnIndex
            {
                get { return _sortColumnIndex; }
            }
            public bool Descending
            {
                get { return _descending; }
            }

            public ListViewItemComparer(int sortColumnIndex)
            {
                _sortColumnIndex = sortColumnIndex;
            }

            public int Compare(object x, object y)
            {
                // Ordinal comparison orders by character code, so numbers sort as text ("10"
                // before "9") and case matters. The Descending flag is never applied here.
                return string.Compare(((ListViewItem)x).SubItems[_sortColumnIndex].Text, ((ListViewItem)y).SubItems[_sortColumnIndex].Text, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Adds items to a ComboBox.
        /// </summary>
        /// <typeparam name="T">The type must be a struct</typeparam>
        /// <param name="cmb">The combobox that will get the list of items</param>
        /// <param name="nullItemDescription">A string that explains what we are expecting if the user select the eventual null item.<br/>
        /// Use NULL if you don't want to add a null item.</param>
        /// <param name="items">A list of items</param>
        public static void AddStructItems<T>(ComboBox cmb, string nullItemDescription, params T?[] items) where T : struct
        {
            // An empty array leaves the combobox untouched, including its previous items and
            // selection. Otherwise the list is replaced, and index 0 is selected, which is the
            // null entry when a description was given.
            if (items.Length == 0) return;

            cmb.BeginUpdate();
            cmb.Items.Clear();

            if (nullItemDescription != null)
            {
                cmb.Items.Add(new ListStructItem<T>(null, nullItemDescription));
            }

            foreach (T? item in items)
            {
                cmb.Items.Add(new ListStructItem<T>(item, null));
            }
            cmb.EndUpdate();

            // Set after EndUpdate, so SelectedIndexChanged fires once the list is complete.
            cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// Selects the specified item.
        /// </summary>
        /// <typeparam name="T">The type must be a struct</typeparam>
        /// <param name="cmb">The combobox that holds the item</param>
        /// <param name="item">The item</param>
        public static void SelectStructItem<T>(ComboBox cmb, T? item) where T : struct
        {
            // Falls back to -1, which clears the selection, when the item is not in the list.
            cmb.SelectedIndex = TryGetStructItemIndex(item, cmb.Items, out int? index) ? index.Value : -1; ;
        }

        /// <summary>
        /// Selects the specified item.
        /// </summary>
        /// <typeparam name="T">The type must be a struct</typeparam>
        /// <param name="cmb">The combobox that holds the item</param>
        /// <param name="item">The item</param>
        public static void SelectStructItem<T>(ToolStripComboBox cmb, T? item) where T : struct
        {
            cmb.SelectedIndex = TryGetStructItemIndex(item, cmb.Items, out int? index) ? index.Value : -1;
        }

        private static bool TryGetStructItemIndex<T>(T? item, ComboBox.ObjectCollection items, out int? itemIndex) where T : struct
        {
            itemIndex = null;

            // Search for the criteria.
            for (int index = 0; index < items.Count; index++)
            {
                // Every entry must be a ListStructItem of the same T. Any other entry type makes
                // the cast throw.
                ListStructItem<T> listItem = (ListStructItem<T>)items[index];

                // Two null items match each other. A null and a non-null never match. Two non-null
                // items match when Equals says so. This lets the optional "null" entry added by
                // AddStructItems be selected by passing null.
                if (listItem.Item != null || item != null)
                {
                    if (listItem.Item == null || item == null) continue;
                    if (!listItem.Item.Value.Equals(item.Value)) continue;
                }
                itemIndex = index;
                return true;
            }
            return false;
        }

        public static T? GetSelectedStructItem<T>(ComboBox cmb) where T : struct
        {
            if (cmb.SelectedItem == null) return null;
            return ((ListStructItem<T>)cmb.SelectedItem).Item;
        }


        /// <summary>
        /// Adds items to a ComboBox.
        /// </summary>
        /// <typeparam name="T">The type must be a class</typeparam>
        /// <param name="cmb">The combobox that will get the list of items</param>
        /// <param name="nullItemDescription">A string that explains what we are expecting if the user select the eventual null item.<br/>
        /// Use NULL if you don't want to add a null item.</param>
        /// <param name="items">A list of items</param>
        public static void AddClassItems<T>(ComboBox cmb, string nullItemDescription, params T[] items) where T : class
        {
            // Same rules as AddStructItems: an empty array changes nothing, and index 0 ends up
            // selected.
            if (items.Length == 0) return;

            cmb.BeginUpdate();
            cmb.Items.Clear();

            if (nullItemDescription != null)
            {
                cmb.Items.Add(new ListItemClass<T>(null, nullItemDescription));
            }

            foreach (T item in items)
            {
                cmb.Items.Add(new ListItemClass<T>(item));
            }
            cmb.EndUpdate();

            cmb.SelectedIndex = 0;
        }

        public static void AddClassItems<T>(ListBox listBox, IEnumerable<T> items) where T : class
        {
            listBox.BeginUpdate();
            listBox.Items.Clear();

            foreach (T item in items)
            {
                listBox.Items.Add(new ListItemClass<T>(item));
            }
            listBox.EndUpdate();
        }

        /// <summary>
        /// Cast all classes hold by a ListBox and returns the result.
        /// </summary>
        /// <typeparam name="T">The type is a class.</typeparam>
        /// <param name="listBox">The list box to cast.</param>
        /// <returns>
        /// A <see cref="IEnumerable{T}"/> containing all element cast.
        /// </returns>
        public static IEnumerable<T> CastClassItems<T>(ListBox listBox) where T :class
        {
            // Cast throws if any entry is not a ListItemClass of exactly this T. Items are yielded
            // lazily, so the list must not change while the result is being enumerated.
            foreach (ListItemClass<T> listItem in listBox.Items.Cast<ListItemClass<T>>())
            {
                yield return listItem.Item;
            }
        }

        public static List<T> GetClassItems<T>(ListBox listBox) where T :class
        {
            return new List<T>(CastClassItems<T>(listBox));
        }

        /// <summary>
        /// Selects the specified item.
        /// </summary>
        /// <typeparam name="T">The type must be a class</typeparam>
        /// <param name="cmb">The combobox that holds the item</param>
        /// <param name="item">The item</param>
        public static void SelectClassItem<T>(ComboBox cmb, T item) where T : class
        {
            cmb.SelectedIndex = TryGetClassItemIndex(item, cmb.Items, out int? index) ? index.Value : -1;
        }

        /// <summary>
        /// Selects the specified item.
        /// </summary>
        /// <typeparam name="T">The type must be a class</typeparam>
        /// <param name="cmb">The combobox that holds the item</param>
        /// <param name="item">The item</param>
        public static void SelectClassItem<T>(ToolStripComboBox cmb, T item) where T : class
        {
            cmb.SelectedIndex = TryGetClassItemIndex(item, cmb.Items, out int? index) ? index.Value : -1;
        }

        private static bool TryGetClassItemIndex<T>(T item, ComboBox.ObjectCollection items, out int? itemIndex) where T : class
        {
            itemIndex = null;

            // Search for the criteria.
            for (int index = 0; index < items.Count; index++)
            {
                ListItemClass<T> listItem = (ListItemClass<T>)items[index];
                // Same matching rule as the struct version: null matches only null, otherwise the
                // item's Equals decides. Only the first match is returned.
                if (listItem.Item != null || item != null)
                {
                    if (listItem.Item == null || item == null) continue;
                    if (!listItem.Item.Equals(item)) continue;
                }
                itemIndex = index;
                return true;
            }
            return false;
        }
        #endregion

        #region ListView item actions
        /// <summary>
        /// This method is used to perform an operation on a ListView's items, and provide you with a feedback.
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="action">The action to execute on each item</param>
        public static void DoListViewItemsAction(ListView listView, ListViewItemsAction action)
        {
            DoListViewItemsAction(listView, action, null);
        }

        /// <summary>
        /// This method is used to perform an operation on a ListView's items, and provide you with a feedback.
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="action">The action to execute on each item</param>
        /// <param name="onItemAction">The action to execute on each item (optional: can be null)</param>
        public static void DoListViewItemsAction(ListView listView, ListViewItemsAction action, Action<ListViewItem> onItemAction)
        {
            ListViewItemsActionsHelper.DoListViewItemsAction(listView, action, onItemAction, DecodeEnum(action), GlobalStrings.strOperationInProgress);
        }

        /// <summary>
        /// Updates the tool strip menu items according to the number of items and items checked in a list view.
        /// </summary>
        /// <param name="listView">The list view to analyze.</param>
        /// <param name="menuItemCheckAllResults">The menu item to enable only if there is any unchecked items.</param>
        /// <param name="menuItemUncheckAllResults">The menu item to enable only if there is any checked items.</param>
        /// <param name="menuItemInvertResultsCheckState">The menu item to enable only if the number of checked items is less than the the number of items and is greater than 0.</param>
        /// <param name="menuItemSelectAllCheckedResults">The menu item to enable only if there is any checked items.</param>
        /// <param name="menuItemRemoveCheckedResults">The menu item to enable only if there is any checked items.</param>
        public static void UpdateCheckMenuItemsStatus(ListView listView, ToolStripItem menuItemCheckAllResults, ToolStripItem menuItemUncheckAllResults, ToolStripItem menuItemInvertResultsCheckState, ToolStripItem menuItemSelectAllCheckedResults, ToolStripItem menuItemRemoveCheckedResults)
        {
            UpdateCheckMenuItemsStatus(listView, menuItemCheckAllResults, menuItemUncheckAllResults, menuItemInvertResultsCheckState, menuItemSelectAllCheckedResults, menuItemRemoveCheckedResults, out int items, out int itemsChecked);
        }

        /// <summary>
        /// Updates the tool strip menu items according to the number of items and items checked in a list view.
        /// </summary>
        /// <param name="listView">The list view to analyze.</param>
        /// <param name="menuItemCheckAllResults">The menu item to enable only if there is any unchecked items.</param>
        /// <param name="menuItemUncheckAllResults">The menu item to enable only if there is any checked items.</param>
        /// <param name="menuItemInvertResultsCheckState">The menu item to enable only if the number of checked items is less than the the number of items and is greater than 0.</param>
        /// <param name="menuItemSelectAllCheckedResults">The menu item to enable only if there is any checked items.</param>
        /// <param name="menuItemRemoveCheckedResults">The menu item to enable only if there is any checked items.</param>
        /// <param name="items">The number of items.</param>
        /// <param name="itemsChecked">The number of checked items.</param>
        public static void UpdateCheckMenuItemsStatus(ListView listView, ToolStripItem menuItemCheckAllResults, ToolStripItem menuItemUncheckAllResults, ToolStripItem menuItemInvertResultsCheckState, ToolStripItem menuItemSelectAllCheckedResults, ToolStripItem menuItemRemoveCheckedResults, out int items, out int itemsChecked)
        {
            items = listView.Items.Count;
            try
            {
                // Reading CheckedItems can throw in some states. Any failure is treated as zero
                // checked items.
                itemsChecked = listView.CheckBoxes ? listView.CheckedItems.Count : 0;
            }
            catch
            {
                itemsChecked = 0;
            }

            // An example: with 5 items and 2 checked, every action is enabled. With 0 checked,
            // only "check all" is enabled, and only if there are any items. With 5 checked, "check
            // all" and invert are disabled.
            menuItemCheckAllResults.Enabled = itemsChecked < items;
            menuItemUncheckAllResults.Enabled = itemsChecked > 0;
            menuItemInvertResultsCheckState.Enabled = itemsChecked > 0 && itemsChecked < items;
            menuItemSelectAllCheckedResults.Enabled = itemsChecked > 0;
            menuItemRemoveCheckedResults.Enabled = itemsChecked > 0;
        }
        #endregion

        #region ListView groups
        /// <summary>
        /// Determines if the underlying OS has native support for groups in a ListView<para></para>
        /// Reference: https://support.microsoft.com/default.aspx/kb/555375/en-us
        /// </summary>
        /// <returns></returns>
        public static bool AreListViewGroupSupported()
        {
            // Groups are treated as available only when visual themes are present.
            return System.Windows.Forms.OSFeature.Feature.IsPresent(System.Windows.Forms.OSFeature.Themes);
        }

        public static void SetListViewShowGroups(bool showGroups, ListView listView, ColumnHeader groupColumnHeader, ColumnHeaderAutoResizeStyle groupColumnAutoResizeStyle)
        {
            using (CursorHelper.Set(Cursors.WaitCursor, listView.FindForm()))
            {
                // With no native support: no groupping
                listView.ShowGroups = AreListViewGroupSupported() ? showGroups : false;

                // The group column is hidden (width 0) while groups show it as headers. It is
                // resized back to fit when groups are off.
                if (listView.ShowGroups)
                    groupColumnHeader.Width = 0;
                else
                    groupColumnHeader.AutoResize(groupColumnAutoResizeStyle);
            }
        }

        public static void SetListViewShowGroupsControlState(ListView listView, params ToolStripItem[] items)
        {
            // Without group support the toggles are hidden rather than disabled.
            if (!AreListViewGroupSupported())
            {
                foreach (ToolStripItem item in items)
                {
                    item.Visible = false;
                }
                return;
            }

            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripMenuItem)
                    (item as ToolStripMenuItem).Checked = listView.ShowGroups;
                else if (item is ToolStripButton)
                    (item as ToolStripButton).Checked = listView.ShowGroups;
            }
        }
        #endregion

        #region Task completion
        public static bool HasTaskSuccessfullyCompleted(AsyncTask task, AsyncTaskCompletedEventArgs e, out List<String> messages)
        {
            messages = new List<String>();
            // Success needs all three: no cancel, no exception and no errors counted by the task.
            // The first message explains the outcome. An error count line is appended whenever
            // errors occurred, even after a cancel.
            bool isCompletedWithoutError = (!e.Cancelled && e.Error == null && task.ErrorsCounter == 0);
            if (e.Error != null) messages.Add(string.Format(GlobalStrings.strUnexpectedError, e.Error.Message));

            if (isCompletedWithoutError)
                messages.Add(GlobalStrings.strProcessCompletedSuccessfully);
            else if (e.Cancelled)
                messages.Add(GlobalStrings.strProcessAbortedByUser);
            else if (task.ErrorsCounter > 0)
                messages.Add(GlobalStrings.strProcessCompletedWithErrors);
            else
                messages.Add(GlobalStrings.strProcessAborted);

            if (task.ErrorsCounter > 0)
                messages.Add( string.Format(task.ErrorsCounter == 1 ? GlobalStrings.strOneErrorOccured : GlobalStrings.strManyErrorsOccured, task.ErrorsCounter));
            return isCompletedWithoutError;
        }

        /// <summary>
        /// Runs the task under the progress dialog, then tells its outcome followed by the given
        /// failures, which the task's handlers fill while it runs.
        /// </summary>
        public static void ExecuteAndReport(AsyncTask task, List<string> failures, string caption, Form owner)
        {
            AsyncTaskControllerForm form = new AsyncTaskControllerForm(task, GlobalStrings.strOperationInProgress, caption, true);
            form.ShowDialog(owner);
            List<string> messages;
            bool successfulCompletion = HasTaskSuccessfullyCompleted(task, form.AsyncTaskCompletedEventArgs, out messages);
            messages.AddRange(failures);
            string finalMessage = String.Join(Environment.NewLine, messages.ToArray());
            if (!successfulCompletion)
            {
                ShowErrorMessageBox(owner, finalMessage);
            }
            else
            {
                GiveFeedback(finalMessage, caption, owner);
            }
        }

        public static ListViewGroup[] GetListViewGroups<T>(Dictionary<T, ListViewGroup> list)
        {
            // The array is sized from the key count and filled in the dictionary's enumeration
            // order.
            ListViewGroup[] groups = new ListViewGroup[list.Keys.Count];
            int i = 0;
            foreach (ListViewGroup group in list.Values)
            {
                groups[i++] = group;
            }
            return groups;
        }
        #endregion

        #region Context menu for "toggle button label"
        internal static ContextMenu CreateShowHideButtonLabelContextMenu()
        {
            // The click handler only flips the stored preference. Any toolstrip redraw depends on
            // whatever observes that setting.
            MenuItem menuItem = new MenuItem(GlobalStrings.strShowButtonsLabels, (s,e)=> UserPreferencesHelper.ShowButtonLabels = !UserPreferencesHelper.ShowButtonLabels);
            menuItem.Name = "menuItemShowButtonsLabels";

            ContextMenu contextMenu = new ContextMenu();
            contextMenu.MenuItems.Add(menuItem);

            // The check mark is refreshed each time the menu opens, so every toolstrip's menu
            // reflects the current preference.
            contextMenu.Popup += (s, e) => (s as ContextMenu).MenuItems["menuItemShowButtonsLabels"].Checked = UserPreferencesHelper.ShowButtonLabels;

            return contextMenu;
        }
        #endregion

        #region Simple TextBox editor
        /// <summary>
        /// Displays a Window form to edit text entered by the user.
        /// </summary>
        /// <param name="textBox">The control that is calling this.</param>
        /// <param name="caption">The caption to display</param>
        public static void EditText(TextBox textBox, string caption)
        {
            EditTextDialog dlg = new EditTextDialog();
            dlg.Text = caption;
            dlg.DisplayedText = textBox.Text;
            // The TextBox changes only when the user confirms with OK.
            if (dlg.ShowDialog(textBox.FindForm()) == DialogResult.OK)
            {
                textBox.Text = dlg.DisplayedText;
            }
            dlg.Dispose();
        }
        #endregion

        #region Drag & drop from explorer to TextBox or ListView
        public static bool TryCreateSearchCriteriaFromDragDropEvent(DragEventArgs e, out SearchCriteria searchCriteria)
        {
            searchCriteria = null;
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return false;
            }

            // Returns true whenever file-drop data is present. Criteria stay null only if the drop
            // list is empty.
            string[] items = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string item in items) // Do something with the dropped files
            {
                // The criteria object is created lazily on the first item, so one drop produces a
                // single criteria object.
                if (searchCriteria == null) searchCriteria = new SearchCriteria(true);

                string path = null;
                NameFilter nameFilter = null;
                

                // Paths that are neither an existing folder nor an existing file add nothing.
                if (Directory.Exists(item))
                {
                    // Folders are added as search paths, and a folder is skipped if it is already
                    // listed.
                    path = searchCriteria.PathsToSearch.Contains(item) ? null : item;
                }
                else if (File.Exists(item))
                {
                    // A dropped file adds its parent folder as a path, plus an exact-match name
                    // filter for its file name. Both are de-duplicated against what this drop has
                    // already added.
                    string folderName = Path.GetDirectoryName(item);
                    path = searchCriteria.PathsToSearch.Contains(folderName) ? null : folderName;

                    nameFilter = new NameFilter(new Pattern(PatternType.ExactMatch, Path.GetFileName(item)), NameFilterBehaviour.Search);
                    if (searchCriteria.FileNameFilters.Contains(nameFilter))
                    {
                        nameFilter = null;
                    }
                }

                if(path != null)
                {
                    searchCriteria.PathsToSearch.Add(path);
                }

                if(nameFilter != null)
                {
                    searchCriteria.FileNameFilters.Add(nameFilter);
                }
            }
            return true;

        }
        #endregion

        #region ExtendedTextBox helpers
        /// <summary>
        /// Open the edition window with the specified label and regular expression.<br/>
        /// This setup doesn't support modifications of the replacement expression property.
        /// </summary>
        /// <param name="lblPattern">The label that holds the caption</param>
        /// <param name="cmbType">The combobox that stores the pattern type</param>
        /// <param name="txtPattern">TextBox that holds the regular expression</param>
        /// <param name="chkCaseSensitive">CheckBox that holds the case sensitive property. Can be NULL.</param>
        public static void EditPatternExpression(Label lblPattern, ComboBox cmbType, TextBox txtPattern, CheckBox chkCaseSensitive)
        {
            EditPatternExpression(lblPattern, cmbType, txtPattern, chkCaseSensitive, null);
        }

        /// <summary>
        /// Open the edition window with the specified label and regular expression.<br/>
        /// This setup supports modifications of the case sensitive and replacement expression properties.
        /// </summary>
        /// <param name="lblPattern">The label that holds the caption</param>
        /// <param name="cmbType">The combobox that stores the pattern type</param>
        /// <param name="txtPattern">TextBox that holds the regular expression</param>
        /// <param name="chkCaseSensitive">CheckBox that holds the case sensitive property. Can be NULL.</param>
        /// <param name="txtReplacement">TextBox that holds the replacement expression. Can be NULL.</param>
        public static void EditPatternExpression(Label lblPattern, ComboBox cmbType, TextBox txtPattern, CheckBox chkCaseSensitive, TextBox txtReplacement)
        {
            PatternType? patternType = GetSelectedStructItem<PatternType>(cmbType);

            // Nothing opens when no pattern type is selected.
            if (patternType == null) return;
            EditPatternExpression(lblPattern, patternType.Value, txtPattern, chkCaseSensitive, txtReplacement);
        }

        public static void EditPatternExpression(Label lblPattern, PatternType patternType, TextBox txtPattern, CheckBox chkCaseSensitive, TextBox txtReplacement)
        {

            switch (patternType)
            {
                case PatternType.RegularExpression:
                    {
                        EditRegularExpression(lblPattern, txtPattern, chkCaseSensitive, txtReplacement, false);
                        break;
                    }
                // Every type other than regular expression is edited as plain text.
                default:
                    {
                        EditText(txtPattern, EditSearchCriteriaFormStrings.strEditPatternExpression);
                        break;
                    }
            }
        }

        /// <summary>
        /// Opens a dialog that allows to see and manipulate a regular expression.<br/>
        /// This is NOT the Search-and-Replace dialog (by default).
        /// </summary>
        /// <param name="lblPattern">The label hold the regular expression's kind</param>
        /// <param name="txtPattern">The textbox holds the regular expression</param>
        /// <param name="chkCaseSensitive">The checkbox that holds the case sensitive flag. Can be NULL.</param>
        /// <param name="txtReplacement">The textbox that holds the replacement expression. Can be NULL.</param>
        /// <param name="setFocusOnReplacementExpression">True to set the focus on the edition of the replacement's expression. Not used if the 'txtReplacement' is NULL.</param>
        public static void EditRegularExpression(Label lblPattern, TextBox txtPattern, CheckBox chkCaseSensitive, TextBox txtReplacement, bool setFocusOnReplacementExpression)
        {
            EditRegularExpressionDialog dlg = new EditRegularExpressionDialog(setFocusOnReplacementExpression);
            dlg.ExpressionLabel = lblPattern.Text;
            dlg.RegularExpression = txtPattern.Text;

            // A null checkbox or replacement box hides that part of the dialog. The controls are
            // written back only on OK.
            if (chkCaseSensitive == null)
                dlg.HideCaseSensitive();
            else
                dlg.CaseSensitive = chkCaseSensitive.Checked;

            if (txtReplacement == null)
                dlg.HideReplacementExpression();
            else
                dlg.ReplacementExpression = txtReplacement.Text;

            if (dlg.ShowDialog(txtPattern.FindForm()) == DialogResult.OK)
            {
                txtPattern.Text = dlg.RegularExpression;
                if (chkCaseSensitive != null) chkCaseSensitive.Checked = dlg.CaseSensitive;
                if (txtReplacement != null) txtReplacement.Text = dlg.ReplacementExpression;
            }
            dlg.Dispose();
        }
        #endregion

        #region Task bar
        public static void SetTaskBarProgressState(TaskbarProgressBarState state)
        {
            try
            {
                // Taskbar progress exists only on platforms the code pack supports. Elsewhere
                // these calls do nothing.
                if (TaskbarManager.IsPlatformSupported)
                {
                    TaskbarManager.Instance.SetProgressState(state);
                }
            }
            catch
            {
                // ignored
            }
        }

        public static void SetTaskBarProgressValue(int currentValue, int maxValue)
        {
            try
            {
                if (TaskbarManager.IsPlatformSupported)
                {
                    TaskbarManager.Instance.SetProgressValue(currentValue, maxValue);
                }
            }
            catch
            {
                // ignored
            }
        }
        #endregion
    }
}
