/*
 * Shows the program's general preferences in a dialog and writes edited values back to
 * UserPreferencesHelper. The constructor fills the group-by combo, then ShowCurrentPreferences
 * copies the stored values into the controls and GUIUpdate enables the controls that depend on
 * them. OK copies the displayed values back and closes, while Cancel closes without copying.
 * Saving as startup defaults copies the values and then calls SaveIfInstanced. Restoring originals
 * reloads the defaults and raises the all-preferences-changed event.
 */
using System;
using System.Windows.Forms;

using SearchTextFilePro.Resources;

namespace SearchTextFilePro {
  public partial class SetPreferencesForm : Form {
    public SetPreferencesForm() {
      InitializeComponent();

      // The items must exist before ShowCurrentPreferences runs, since it selects the stored
      // GroupBy value among them.
      cmbGroupContentMatchesBy.Items.Add(new UIHelpers.ListStructItem<ContentMatchesManagerForm.GroupBy>(ContentMatchesManagerForm.GroupBy.LineNumber, null));
      cmbGroupContentMatchesBy.Items.Add(new UIHelpers.ListStructItem<ContentMatchesManagerForm.GroupBy>(ContentMatchesManagerForm.GroupBy.MatchedText, null));

      Text = UIHelpers.NormalizeCaption(Text);

      ShowCurrentPreferences();
    }

    private void ShowCurrentPreferences() {
      UIHelpers.SelectStructItem<ContentMatchesManagerForm.GroupBy>(cmbGroupContentMatchesBy, UserPreferencesHelper.GroupContentMatchesBy);
      chkShowButtonsLabels.Checked = UserPreferencesHelper.ShowButtonLabels;
      chkGroupResults.Checked = UserPreferencesHelper.GroupResults;
      chkGroupContentMatches.Checked = UserPreferencesHelper.GroupContentMatches;
      chkContentMatchesGroupByLineShowWholeLine.Checked = UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine;

      GUIUpdate();
    }

    /// <summary>
    /// Clicking the label moves focus to the combo it captions.
    /// </summary>
    private void lblGroupContentMatchesBy_Click(object sender, EventArgs e) {
      cmbGroupContentMatchesBy.Focus();
    }

    private void GUIUpdate() {
      cmbGroupContentMatchesBy.Enabled = chkGroupContentMatches.Checked;
      // Whole-line display applies only when grouping is on and grouping is by line number.
      // Choosing MatchedText disables the box, but its Checked state is kept and still copied by
      // GetDisplayedPreferences.
      chkContentMatchesGroupByLineShowWholeLine.Enabled = chkGroupContentMatches.Checked && UIHelpers.GetSelectedStructItem<ContentMatchesManagerForm.GroupBy>(cmbGroupContentMatchesBy).Value == ContentMatchesManagerForm.GroupBy.LineNumber;
    }

    private void chkGroupContentMatches_CheckedChanged(object sender, EventArgs e) {
      GUIUpdate();
    }

    private void cmbGroupContentMatchesBy_SelectedIndexChanged(object sender, EventArgs e) {
      GUIUpdate();
    }

    private void btnSaveAsStartupDefaults_Click(object sender, EventArgs e) {
      // The displayed values are copied into the preferences first, so the saved defaults match
      // the dialog rather than the values stored before it opened.
      if (UIHelpers.Confirm(SetPreferencesFormStrings.strConfirmSaveAsStartupDefaults, Text, this)) {
        GetDisplayedPreferences();

        UserPreferencesHelper.SaveIfInstanced();

        UIHelpers.GiveFeedback(SetPreferencesFormStrings.strPreferencesSaved, Text, this);
      }
    }

    private void btnRestoreOriginals_Click(object sender, EventArgs e) {
      if (UIHelpers.Confirm(SetPreferencesFormStrings.strConfirmRestoreOriginals, Text, this)) {
        // On success the open windows show the defaults and the dialog closes without copying the
        // displayed values. On failure it stays open.
        if (UserPreferencesHelper.TryRestoreDefaults()) {
          UserPreferencesHelper.TriggerAllUserPreferencesChangedEvent();
          Close();
        }
        else
          UIHelpers.GiveFeedback(SetPreferencesFormStrings.strRestoreDefaultsFailed, Text, this);
      }
    }

    /// <summary>
    /// OK only assigns the values to UserPreferencesHelper and does not call SaveIfInstanced.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e) {
      GetDisplayedPreferences();
      Close();
    }

    private void GetDisplayedPreferences() {
      UserPreferencesHelper.ShowButtonLabels = chkShowButtonsLabels.Checked;
      UserPreferencesHelper.GroupResults = chkGroupResults.Checked;
      UserPreferencesHelper.GroupContentMatches = chkGroupContentMatches.Checked;
      UserPreferencesHelper.GroupContentMatchesBy = UIHelpers.GetSelectedStructItem<ContentMatchesManagerForm.GroupBy>(cmbGroupContentMatchesBy).Value;
      UserPreferencesHelper.ContentMatchesGroupByLineShowWholeLine = chkContentMatchesGroupByLineShowWholeLine.Checked;
    }
  }
}
