/*
 * Shows one file's search results as HTML in a WebBrowser and lets the user step through the
 * matched-text spans, highlighting the current one and, when replacement text is shown, its next
 * sibling span. Init must run before the form is shown, since OnShown relies on the match count it
 * stores to select the first match. Every navigation path (arrow buttons, typed index) goes
 * through GoToMatch, which finds the span in a lazily filled cache, then Show restyles it,
 * unstyles the previous span and scrolls to it. The hide toggles restyle every match span or its
 * sibling, and GUIUpdate recomputes button states from the shared index, count and current span.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SearchTextFilePro.Resources;
using System.Reflection;

namespace SearchTextFilePro
{
    public partial class ContentMatchesBrowserForm : Form, IHasToolStrip
    {
        /// <summary>
        /// Assigning Style replaces the span's whole inline style, so selecting a span also clears
        /// any hide style it had.
        /// </summary>
        private const string SelectedSpanStyle = "font-weight: bold; border: 1px solid #1E2D42; z-index: 2;";
        private const string HideSpanStyle = "display:none";

        /// <summary>
        /// Supplied by the caller rather than counted from the document; it bounds navigation, the
        /// typed index and the status label.
        /// </summary>
        private int _matchesCount;
        private bool _showReplacementText;
        /// <summary>
        /// -1 means no match has been visited yet; deselecting clears only the span, so this index
        /// stays and Next/Previous continue from it.
        /// </summary>
        private int _currentMatchIndex = -1;
        /// <summary>
        /// Null whenever nothing is highlighted, which also hides the Deselect button.
        /// </summary>
        private HtmlElement _currentMatchedTextSpan;

        public ContentMatchesBrowserForm()
        {
            InitializeComponent();

            // Subscribing and then triggering every preference applies the current button-label
            // setting at startup; Dispose unsubscribes from the static event.
            UserPreferencesHelper.UserPreferencesChanged += UserPreferencesHelper_UserPreferencesChanged;
            UserPreferencesHelper.TriggerAllUserPreferencesChangedEvent();

            // display relatively to current screen's dimensions
            Height = Math.Max(MinimumSize.Height, Screen.FromControl(this).WorkingArea.Height * 4 / 5);
            // For example, a 1080-pixel-high working area gives 864, never less than the minimum
            // size.
            Width = Math.Max(MinimumSize.Width, Screen.FromControl(this).WorkingArea.Width * 4 / 5);

            Text = UIHelpers.NormalizeCaption(Text);
        }

        /// <summary>
        /// The progress handler is added on each call and is not removed here.
        /// </summary>
        public void Init(string fileName, string html, int matchesCount, bool showReplacementText, WebBrowserProgressChangedEventHandler onProgressChangedHandler)
        {
            this.txtFileName.Text = fileName;
            _matchesCount = matchesCount;
            _showReplacementText = showReplacementText;

            // register progress event
            // (participate in updating form title bar progress bar)
            if (onProgressChangedHandler != null)
                webBrowser.ProgressChanged += onProgressChangedHandler;

            // display HTML in browser
            webBrowser.DocumentText = html;

            // The hide toggles only matter when replacement spans exist, and both start unchecked
            // so every span begins visible.
            this.btnHideMatchedText.Visible = this.btnHideReplacementText.Visible = showReplacementText;
            this.btnHideMatchedText.Checked = this.btnHideReplacementText.Checked = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // highlight and scroll to first match
            if (_matchesCount > 0)
                GoToMatch(0);
        }

        #region UserPreferencesHelper

        private void UserPreferencesHelper_UserPreferencesChanged(UserPreferencesChangedEventArgs e)
        {
            switch (e.PreferenceName)
            {
                case "showButtonLabels":
                    UIHelpers.HideShowButtonsLabels(this, UserPreferencesHelper.ShowButtonLabels);
                    break;
            }
        }

        #endregion

        public IEnumerable<ToolStrip> EnumerateToolStrips()
        {
            yield return toolStrip;
        }

        private void GUIUpdate()
        {
            btnPrevMatch.Enabled = _currentMatchIndex > 0;
            // With 3 matches, index 0 disables Previous and index 2 disables Next; at -1 only Next
            // is enabled.
            btnNextMatch.Enabled = _currentMatchIndex < _matchesCount - 1;

            // Checking one hide toggle disables the other, so both texts are never hidden at once.
            btnHideMatchedText.Enabled = !(btnHideReplacementText.Checked);
            btnHideReplacementText.Enabled = !(btnHideMatchedText.Checked);

            statusStrip.Enabled = _currentMatchIndex >= 0;

            btnDeselect.Visible = (_currentMatchedTextSpan != null);
        }

        private void btnNextMatch_Click(object sender, EventArgs e)
        {
            NavigateMatch(1);
        }

        private void btnPrevMatch_Click(object sender, EventArgs e)
        {
            NavigateMatch(-1);
        }

        /// <summary>
        /// An out-of-range index yields a null span and returns with no state change, which is how
        /// the ends of the list are guarded.
        /// </summary>
        private void GoToMatch(int index)
        {
            // show wait cursor : this may take a couple of seconds
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                var span = GetMatchSpan(index, ExportResultsHelper.XmlTextChunkTypeAttributeType.Matched);
                if (span == null)
                    return;

                // Set before Show because Show reads it to build the status label and the index
                // box.
                _currentMatchIndex = index;
                Show(span);

                GUIUpdate();
            }
        }

        private void NavigateMatch(int delta)
        {
            // From the initial -1, a delta of 1 goes to match 0.
            GoToMatch(_currentMatchIndex + delta);
        }

        /// <summary>
        /// Assumes the replacement span is the matched span's next sibling whenever replacement
        /// text is shown.
        /// </summary>
        private void Show(HtmlElement newMatchedTextSpan)
        {
            // the given span is already the match being selected !
            if (_currentMatchedTextSpan == newMatchedTextSpan)
            {
                ScrollIntoViewCurrentMatch();
                return;
            }

            // show selection of given match and shows its replacement text (if any)
            if (!btnHideMatchedText.Checked)
                newMatchedTextSpan.Style = SelectedSpanStyle;

            if (_showReplacementText && !btnHideReplacementText.Checked)
                newMatchedTextSpan.NextSibling.Style = SelectedSpanStyle;

            // unselect current selection
            if (_currentMatchedTextSpan != null)
                UnShow(_currentMatchedTextSpan);

            // The old span is unstyled before this assignment so UnShow's reference check clears
            // the old reference, not the new one.
            _currentMatchedTextSpan = newMatchedTextSpan;

            // Displayed 1-based: index 2 of 5 matches reads as match 3 of 5.
            lblCurrentMatch.Text = string.Format(ContentMatchesBrowserFormStrings.strCurrentMatch, _currentMatchIndex + 1, _matchesCount);
            lblExtendedInfos.Text = _currentMatchedTextSpan.GetAttribute("extendedInfos");

            // update text box
            UpdateMatchIndexTextBox(_currentMatchIndex);

            // ensure the match is displayed as center as possible of the web browser
            ScrollIntoViewCurrentMatch();
        }

        /// <summary>
        /// Restores a span to hidden or plain style according to the toggles, so leaving selection
        /// respects the current hide state.
        /// </summary>
        private void UnShow(HtmlElement span)
        {
            // hides display of given match and its replacement text (if any)
            span.Style = btnHideMatchedText.Checked ? HideSpanStyle : string.Empty;

            if (_showReplacementText)
                span.NextSibling.Style = btnHideReplacementText.Checked ? HideSpanStyle : string.Empty;

            // un-reference given match from "selected" match (only if both reference the same object)
            if (span == _currentMatchedTextSpan)
                _currentMatchedTextSpan = null;
        }

        private void ScrollIntoViewCurrentMatch()
        {
            // ScrollIntoView(true) aligns the span with the top edge; the negative offset then
            // pulls the view back 30 pixels on both axes to leave context above.
            _currentMatchedTextSpan.ScrollIntoView(true);

            // scroll window that contains web browser content a bit above
            AdjustWebBrowserScroll(-30);
        }

        private void AdjustWebBrowserScroll(int offset)
        {
            // to be called just after a "ScrollIntoView" call

            // retrieving the window that contains the content is a tricky trick !
            var doc = webBrowser.Document.DomDocument.GetType().InvokeMember("documentElement", BindingFlags.GetProperty, null, webBrowser.Document.DomDocument, null);

            AdjustWebBrowserScroll(doc, "Top", offset);
            AdjustWebBrowserScroll(doc, "Left", offset);
        }

        /// <summary>
        /// Clamps so scrolling never goes below zero: a current scroll of 10 with offset -30
        /// becomes offset -10, giving 0.
        /// </summary>
        private static void AdjustWebBrowserScroll(object doc, string scroll, int offset)
        {
            var strScroll = "scroll" + scroll;
            var currentScroll = (int)doc.GetType().InvokeMember(strScroll, BindingFlags.GetProperty, null, doc, new object[] { });

            // ensure we don't scroll content outside of web browser margin
            if (currentScroll < -offset)
                offset = -currentScroll;

            doc.GetType().InvokeMember(strScroll, BindingFlags.SetProperty, null, doc, new object[] { currentScroll + offset });
        }

        private void btnDeselect_Click(object sender, EventArgs e)
        {
            // un-reference given match from "selected" match (only if both reference the same object)
            UnShow(_currentMatchedTextSpan);
            GUIUpdate();
        }

        /// <summary>
        /// Entry i is the i-th matched span in document order; entries are only ever appended.
        /// </summary>
        private readonly List<HtmlElement> _matchesSpansCache = new List<HtmlElement>(); //  avoid retrieving a match span several times

        private HtmlElement GetMatchSpan(int position, ExportResultsHelper.XmlTextChunkTypeAttributeType type)
        {
            if (position < 0)
                return null;

            // A cache hit avoids rescanning every span of the document.
            if (position < _matchesSpansCache.Count)
                return _matchesSpansCache[position];

            // A miss rescans from the start, skips the already cached spans and appends new ones
            // until the position is reached; with 2 cached and position 4, spans 2, 3 and 4 are
            // added and 4 is returned.
            var matches = EnumerateMatches().GetEnumerator();
            var index = -1;
            while (matches.MoveNext())
            {
                if (++index >= _matchesSpansCache.Count)
                {
                    _matchesSpansCache.Add(matches.Current);

                    if (index == position)
                        return matches.Current;
                }
            }

            // Past the last match the whole list is now cached and null is returned.
            return null;
        }

        private IEnumerable<HtmlElement> EnumerateMatches()
        {
            // A WebBrowser without an engine (Mono) has no Document: there are no spans to visit.
            if (webBrowser.Document == null)
                yield break;
            var spans = webBrowser.Document.GetElementsByTagName("span");
            for (int i = 0; i < spans.Count; i++)
            {
                // A span counts as a match when its className attribute equals the Matched chunk
                // type's name.
                if (spans[i].GetAttribute("className") != ExportResultsHelper.XmlTextChunkTypeAttributeType.Matched.ToString())
                    continue;

                yield return spans[i];
            }
        }

        private void btnHideMatchedText_Click(object sender, EventArgs e)
        {
            HideShowTextMatches(ExportResultsHelper.XmlTextChunkTypeAttributeType.Matched, btnHideMatchedText.Checked);
        }

        private void btnHideReplacementText_Click(object sender, EventArgs e)
        {
            HideShowTextMatches(ExportResultsHelper.XmlTextChunkTypeAttributeType.Replacement, btnHideReplacementText.Checked);
        }

        /// <summary>
        /// One full pass restyles every match, or its replacement sibling, and fills the cache in
        /// passing; the current match keeps the selected style when unhidden.
        /// </summary>
        private void HideShowTextMatches(ExportResultsHelper.XmlTextChunkTypeAttributeType type, bool hide)
        {
            // show wait cursor : this may take a couple of seconds
            using (CursorHelper.Set(Cursors.WaitCursor, this))
            {
                var index = -1;
                foreach (var matchSpan in EnumerateMatches())
                {
                    // Enumeration starts at 0 and grows by one, so equality appends exactly the
                    // spans not yet cached.
                    if (++index == _matchesSpansCache.Count)
                        _matchesSpansCache.Add(matchSpan);

                    if (type == ExportResultsHelper.XmlTextChunkTypeAttributeType.Matched)
                        matchSpan.Style =   hide ? 
                                            HideSpanStyle : 
                                            _currentMatchedTextSpan == matchSpan ? 
                                                SelectedSpanStyle :
                                                string.Empty;
                    else
                        matchSpan.NextSibling.Style =  hide ? 
                                                        HideSpanStyle : 
                                                        _currentMatchedTextSpan == matchSpan ? 
                                                            SelectedSpanStyle :
                                                            string.Empty;
                }
            }

            GUIUpdate();
        }

        #region txtMatchIndex

        private void txtMatchIndex_Leave(object sender, EventArgs e)
        {
            ValidateEnteredMatchIndex();
        }

        /// <summary>
        /// An empty box deselects; unparsable, out-of-range or unchanged input puts back the
        /// current index; otherwise the 1-based entry is converted, so "3" goes to index 2.
        /// </summary>
        private void ValidateEnteredMatchIndex()
        {
            if (string.IsNullOrWhiteSpace(txtMatchIndex.Text) )
            {
                // deselect match
                if (_currentMatchedTextSpan != null)
                    UnShow(_currentMatchedTextSpan);

                GUIUpdate();
                return;
            }

            int newMatchIndex;
            if (!int.TryParse(txtMatchIndex.Text, out newMatchIndex) 
                || newMatchIndex < 1 || newMatchIndex > _matchesCount
                || newMatchIndex - 1 == _currentMatchIndex)
            {
                // restore former match index
                UpdateMatchIndexTextBox(_currentMatchIndex);
                return;
            }

            GoToMatch(newMatchIndex - 1);
        }

        /// <summary>
        /// A value of -1 (no match visited) gives an empty box.
        /// </summary>
        private void UpdateMatchIndexTextBox(int matchIndex)
        {
            txtMatchIndex.Text =    matchIndex < 0 ? 
                                        string.Empty : 
                                        (matchIndex  + 1).ToString();
        }

        private void txtMatchIndex_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Return confirms the entry; focus leaving the box confirms it too.
                case Keys.Return:
                    // Marked handled so the key is not processed further once the entry is
                    // validated.
                    e.Handled = true;
                    ValidateEnteredMatchIndex();
                    break;
            }
        }

        #endregion
    }
}
