using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
	//*************************************************************************
	//  Class: EditSearchCriteriaForm
	//
	/// <summary>
	/// A form that allows the user to define search criteria.
	/// </summary>
	//*************************************************************************

	public class EditSearchCriteriaForm : Form
	{
		private IContainer components;
		private ToolStrip mainToolStrip;
		private ToolStripButton btnLoadSearchCriteria;
		private ToolStripButton btnSaveSearchCriteria;
		private Panel panelEditSearchCriteriaFormContainer;
		private Panel panelDialogButtons;
		private Button btnCancel;
		private Button btnOK;
		private ToolStripButton btnResetSearchCriteria;
		private Panel panelTitle;
		private ComboBox cmbMode;
		private ToolStripButton btnSwitchMode;
		private Label lblMode;
		private ToolStripButton btnShowSummary;

		public bool _suppressSelectionIndexChanged;

		//*********************************************************************
		//  Constructor: EditSearchCriteriaForm ()
		//
		/// <summary>
		/// Initializes a new instance of the <see cref="EditSearchCriteriaForm" />
		/// class.
		/// </summary>
		//*********************************************************************

		public EditSearchCriteriaForm()
		{
			InitializeComponent();

			// Item order matters only as display order; selection elsewhere is by caption string,
			// so these captions must match exactly what the setter assigns to SelectedItem.
			cmbMode.Items.Add(EditSearchCriteriaFormStrings.strSimpleModeCaption);
			cmbMode.Items.Add(EditSearchCriteriaFormStrings.strAdvancedModeCaption);

			// Subscribe to events that are raised when the "shortcut"
			// UserPreference changes.

			UserPreferencesHelper.UserPreferencesChanged +=
				new UserPreferencesChangedHandler(
					UserPreferencesHelper_UserPreferencesChanged);

			// Trigger the UserPreferencesChanged events for all UserPreferences

			UserPreferencesHelper.TriggerAllUserPreferencesChangedEvent();

			mainToolStrip.ContextMenu = UIHelpers.CreateShowHideButtonLabelContextMenu();

			this.Text = UIHelpers.NormalizeCaption(this.Text);
		}

		//*********************************************************************
		//  Method: Dispose()
		//
		/// <summary>
		/// Releases the resources used by the form.
		/// </summary>
		///
		/// <param name="disposing">
		/// true to release managed and unmanaged resources.
		/// </param>
		//*********************************************************************

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in InitializeComponent, so this test is what keeps
			// disposal from failing on null.
			if (disposing && components != null)
			{
				components.Dispose();
			}

			// The static preferences event would otherwise keep the form alive.
			UserPreferencesHelper.UserPreferencesChanged -= UserPreferencesHelper_UserPreferencesChanged;

			base.Dispose(disposing);
		}

		//*********************************************************************
		//  Method: InitializeComponent()
		//
		/// <summary>
		/// Creates and lays out the controls of the form.
		/// </summary>
		//*********************************************************************

		private void InitializeComponent()
		{
			ToolStripSeparator toolStripSeparator1;
			ComponentResourceManager resources =
				new ComponentResourceManager(typeof(EditSearchCriteriaForm));

			this.mainToolStrip = new ToolStrip();
			this.btnLoadSearchCriteria = new ToolStripButton();
			this.btnSaveSearchCriteria = new ToolStripButton();
			this.btnResetSearchCriteria = new ToolStripButton();
			this.btnSwitchMode = new ToolStripButton();
			this.btnShowSummary = new ToolStripButton();
			this.panelEditSearchCriteriaFormContainer = new Panel();
			this.panelTitle = new Panel();
			this.lblMode = new Label();
			this.cmbMode = new ComboBox();
			this.panelDialogButtons = new Panel();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			toolStripSeparator1 = new ToolStripSeparator();
			this.mainToolStrip.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.panelDialogButtons.SuspendLayout();
			this.SuspendLayout();

			// toolStripSeparator1

			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);

			// mainToolStrip

			this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
				this.btnLoadSearchCriteria,
				this.btnSaveSearchCriteria,
				toolStripSeparator1,
				this.btnResetSearchCriteria,
				this.btnSwitchMode,
				this.btnShowSummary});
			this.mainToolStrip.Location = new Point(0, 0);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new Size(422, 25);
			this.mainToolStrip.TabIndex = 0;
			this.mainToolStrip.Text = "mainToolStrip";

			// btnLoadSearchCriteria

			this.btnLoadSearchCriteria.Image = Properties.Resources.folder;
			this.btnLoadSearchCriteria.ImageTransparentColor = Color.Magenta;
			this.btnLoadSearchCriteria.Name = "btnLoadSearchCriteria";
			this.btnLoadSearchCriteria.Size = new Size(65, 22);
			this.btnLoadSearchCriteria.Text = "&Open...";
			this.btnLoadSearchCriteria.ToolTipText = "Open saved search criteria";
			this.btnLoadSearchCriteria.Click += new EventHandler(this.btnLoadSearchCriteria_Click);

			// btnSaveSearchCriteria

			this.btnSaveSearchCriteria.Image = Properties.Resources.save_as;
			this.btnSaveSearchCriteria.ImageTransparentColor = Color.Magenta;
			this.btnSaveSearchCriteria.Name = "btnSaveSearchCriteria";
			this.btnSaveSearchCriteria.Size = new Size(74, 22);
			this.btnSaveSearchCriteria.Text = "&Save as...";
			this.btnSaveSearchCriteria.ToolTipText = "Save current search criteria";
			this.btnSaveSearchCriteria.Click += new EventHandler(this.btnSaveSearchCriteria_Click);

			// btnResetSearchCriteria

			this.btnResetSearchCriteria.Image = Properties.Resources.@file;
			this.btnResetSearchCriteria.ImageTransparentColor = Color.Magenta;
			this.btnResetSearchCriteria.Name = "btnResetSearchCriteria";
			this.btnResetSearchCriteria.Size = new Size(55, 22);
			this.btnResetSearchCriteria.Text = "&Reset";
			this.btnResetSearchCriteria.Click += new EventHandler(this.btnResetSearchCriteria_Click);

			// btnSwitchMode

			this.btnSwitchMode.Image = Properties.Resources.Switch;
			this.btnSwitchMode.ImageTransparentColor = Color.Magenta;
			this.btnSwitchMode.Name = "btnSwitchMode";
			this.btnSwitchMode.Size = new Size(96, 22);
			this.btnSwitchMode.Text = "S&witch mode";
			this.btnSwitchMode.ToolTipText = "Switches between simple and advanced mode";
			this.btnSwitchMode.Click += new EventHandler(this.btnSwitchMode_Click);

			// btnShowSummary

			this.btnShowSummary.Alignment = ToolStripItemAlignment.Right;
			this.btnShowSummary.Image = Properties.Resources.about;
			this.btnShowSummary.ImageTransparentColor = Color.Magenta;
			this.btnShowSummary.Name = "btnShowSummary";
			this.btnShowSummary.Size = new Size(87, 22);
			this.btnShowSummary.Text = "S&ummary...";
			this.btnShowSummary.ToolTipText = "Display a summary of the search criteria";
			this.btnShowSummary.Click += new EventHandler(this.btnShowSummary_Click);

			// panelEditSearchCriteriaFormContainer

			this.panelEditSearchCriteriaFormContainer.AutoSize = true;
			this.panelEditSearchCriteriaFormContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.panelEditSearchCriteriaFormContainer.Cursor = Cursors.Default;
			this.panelEditSearchCriteriaFormContainer.Dock = DockStyle.Fill;
			this.panelEditSearchCriteriaFormContainer.Location = new Point(0, 57);
			this.panelEditSearchCriteriaFormContainer.Margin = new Padding(2, 3, 2, 3);
			this.panelEditSearchCriteriaFormContainer.Name = "panelEditSearchCriteriaFormContainer";
			this.panelEditSearchCriteriaFormContainer.Size = new Size(422, 318);
			this.panelEditSearchCriteriaFormContainer.TabIndex = 1;

			// panelTitle

			this.panelTitle.BackColor = SystemColors.ActiveCaption;
			this.panelTitle.BorderStyle = BorderStyle.FixedSingle;
			this.panelTitle.Controls.Add(this.lblMode);
			this.panelTitle.Controls.Add(this.cmbMode);
			this.panelTitle.Dock = DockStyle.Top;
			this.panelTitle.ForeColor = SystemColors.ActiveCaptionText;
			this.panelTitle.Location = new Point(0, 25);
			this.panelTitle.Margin = new Padding(2, 3, 2, 3);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new Size(422, 32);
			this.panelTitle.TabIndex = 1;

			// lblMode

			this.lblMode.AutoSize = true;
			this.lblMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblMode.Location = new Point(4, 7);
			this.lblMode.Margin = new Padding(2, 0, 2, 0);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new Size(209, 15);
			this.lblMode.TabIndex = 1;
			this.lblMode.Text = "Search criteria definition &mode:";
			this.lblMode.Click += new EventHandler(this.lblMode_Click);

			// cmbMode

			this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.cmbMode.FormattingEnabled = true;
			this.cmbMode.Location = new Point(217, 3);
			this.cmbMode.Margin = new Padding(2, 3, 2, 3);
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.Size = new Size(120, 23);
			this.cmbMode.TabIndex = 0;
			this.cmbMode.SelectedIndexChanged += new EventHandler(this.cmbMode_SelectedIndexChanged);

			// panelDialogButtons

			this.panelDialogButtons.Controls.Add(this.btnCancel);
			this.panelDialogButtons.Controls.Add(this.btnOK);
			this.panelDialogButtons.Dock = DockStyle.Bottom;
			this.panelDialogButtons.Location = new Point(0, 375);
			this.panelDialogButtons.Margin = new Padding(2, 3, 2, 3);
			this.panelDialogButtons.Name = "panelDialogButtons";
			this.panelDialogButtons.Size = new Size(422, 40);
			this.panelDialogButtons.TabIndex = 2;

			// btnCancel

			this.btnCancel.Anchor = AnchorStyles.Bottom;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(213, 10);
			this.btnCancel.Margin = new Padding(2, 3, 2, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(77, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;

			// btnOK

			this.btnOK.Anchor = AnchorStyles.Bottom;
			this.btnOK.Location = new Point(132, 10);
			this.btnOK.Margin = new Padding(2, 3, 2, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(77, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);

			// EditSearchCriteriaForm

			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(422, 415);
			this.Controls.Add(this.panelEditSearchCriteriaFormContainer);
			this.Controls.Add(this.panelTitle);
			this.Controls.Add(this.mainToolStrip);
			this.Controls.Add(this.panelDialogButtons);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(2, 3, 2, 3);
			this.MinimumSize = new Size(433, 450);
			this.Name = "EditSearchCriteriaForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Define search criteria";
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.panelTitle.ResumeLayout(false);
			this.panelTitle.PerformLayout();
			this.panelDialogButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		//*********************************************************************
		//  Method: UserPreferencesHelper_UserPreferencesChanged()
		//
		/// <summary>
		/// Handles events that are raised when a UserPreference changes
		/// </summary>
		///
		/// <param name="e">Arguments causing the event to be raised</param>
		//*****************************************************************

		private void UserPreferencesHelper_UserPreferencesChanged(
			UserPreferencesChangedEventArgs e)
		{
			// Only the button label preference affects this form; other preference names are
			// ignored.
			switch (e.PreferenceName)
			{
				case "showButtonLabels":

					UIHelpers.HideShowButtonsLabels(mainToolStrip, null,
						UserPreferencesHelper.ShowButtonLabels);

					break;
			}
		}

		//*********************************************************************
		//  Property: DisplayedSearchCriteria
		//
		/// <summary>
		/// Gets or sets the search criteria that are displayed on the form.
		/// </summary>
		///
        /// <value>
		/// The <see cref="SearchCriteria" /> object that is displayed
		/// on the form, or a new <see cref="SearchCriteria" /> if no
		/// objects are currently displayed.
        /// </value>
		//*****************************************************************

		public SearchCriteria DisplayedSearchCriteria
		{
			get
			{
				// Before the setter first runs the container is empty, so default criteria are
				// returned rather than indexing into an empty collection.
				if (panelEditSearchCriteriaFormContainer.Controls.Count == 0)
				{
					return ( new SearchCriteria() );
				}

				return ( GetEditSearchCriteriaSubForm().DisplayedSearchCriteria );
			}

			set
			{
				// A null value shows default criteria; otherwise a deep copy is shown, so edits in
				// the sub-form never reach the caller's object until it reads
				// DisplayedSearchCriteria back.
				value = (value == null) ? new SearchCriteria(): value.DeepCopy();

				// Setting SelectedItem raises SelectedIndexChanged; without this flag the handler
				// would call SwitchMode and rebuild the sub-form while this setter is still
				// running.
				_suppressSelectionIndexChanged = true;

				cmbMode.SelectedItem = (value.AdvancedMode ?
					EditSearchCriteriaFormStrings.strAdvancedModeCaption :
					EditSearchCriteriaFormStrings.strSimpleModeCaption);

				// The flag must be cleared before leaving, or later user changes to the combo box
				// would be ignored.
				_suppressSelectionIndexChanged = false;

				// The sub-form type follows AdvancedMode, and the combo box caption set above
				// matches it, so the two stay in step.
				Form editSearchCriteriaSubForm = (value.AdvancedMode ?
					(Form)new EditSearchCriteriaAdvancedForm() :
					(Form)new EditSearchCriteriaSimpleForm());

				( (IEditSearchCriteriaForm)editSearchCriteriaSubForm ).DisplayedSearchCriteria = value;

				editSearchCriteriaSubForm.Text = this.Text;

				// A Form can only be added to another control's Controls collection when TopLevel
				// is false; the border is removed so it reads as part of this dialog.
				editSearchCriteriaSubForm.TopLevel = false;
				editSearchCriteriaSubForm.FormBorderStyle = FormBorderStyle.None;
				editSearchCriteriaSubForm.Dock = DockStyle.Fill;
				editSearchCriteriaSubForm.Visible = true;

				// The container holds exactly one sub-form at a time; GetEditSearchCriteriaSubForm
				// relies on it being at index 0.
				if (panelEditSearchCriteriaFormContainer.Controls.Count > 0)
					panelEditSearchCriteriaFormContainer.Controls[0].Dispose();
				panelEditSearchCriteriaFormContainer.Controls.Clear();
				panelEditSearchCriteriaFormContainer.Controls.Add(editSearchCriteriaSubForm);

				// We need to manually set the minimum size of this form based on the
				// minimum size of the child form.

				this.MinimumSize = new Size(
					editSearchCriteriaSubForm.MinimumSize.Width + 60,

					mainToolStrip.Size.Height +
						panelDialogButtons.Size.Height +
						panelTitle.Height +
						editSearchCriteriaSubForm.MinimumSize.Height + 60
					);

				// Resizing to the new minimum makes the dialog shrink or grow to fit each newly
				// shown sub-form, so a switch of mode also resets any size the user chose.
				this.Size = MinimumSize;
			}
		}

		//*********************************************************************
		//  Property: DisplayedSearchCriteriaAreValid
		//
		/// <summary>
		/// Gets whether the search criteria that are currently displayed
		/// appear to be valid, looking at the UI only.
		/// </summary>
		///
        /// <value>
        /// true if the search criteria are valid, false otherwise.
        /// </value>
		//*****************************************************************

		public bool DisplayedSearchCriteriaAreValid
		{
			get
			{
				IEditSearchCriteriaForm childForm = GetEditSearchCriteriaSubForm();

				// The null test only helps if the cast yields null; with an empty container the
				// indexer throws before it.
				return ( (childForm == null) ? true : childForm.TryValidate() );
			}
		}

		//*********************************************************************
		//  Method: GetEditSearchCriteriaSubForm()
		//
		/// <summary>
		/// Gets the form with editable search criteria.
		/// </summary>
		///
		/// <returns>
		/// The secondary form with editable search criteria.
		/// </returns>
		//*********************************************************************

		private IEditSearchCriteriaForm GetEditSearchCriteriaSubForm()
		{
			// Throws if the container is empty, since Controls[0] has nothing to return; callers
			// must only use it after DisplayedSearchCriteria has been set.
			return ( (IEditSearchCriteriaForm)
				panelEditSearchCriteriaFormContainer.Controls[0] );
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Mono's ShowDialog disables every other open form, the hosted sub-form included.
			panelEditSearchCriteriaFormContainer.Controls[0].Enabled = true;
		}

		//*********************************************************************
		//  Method: btnOK_Click()
		//
		/// <summary>
		/// handles the Click event on the btnOK button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*****************************************************************

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// TryValidate on the sub-form is relied on to report its own problems; this method
			// stays silent when it fails.
			if (!DisplayedSearchCriteriaAreValid)
			{
				return;
			}

			// Criteria can be valid field by field yet not launchable, for example when something
			// needed for a search is still missing.
			if (!DisplayedSearchCriteria.IsLaunchable)
			{
				UIHelpers.ShowErrorMessageBox(
					panelEditSearchCriteriaFormContainer,
					EditSearchCriteriaFormStrings.strSearchCriteriaIncomplete);

				return;
			}

			// Setting DialogResult and closing happens only here, since btnOK has no DialogResult
			// of its own and Enter goes through this handler as AcceptButton.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//*********************************************************************
		//  Method: SwitchToSimpleMode()
		//
		/// <summary>
		/// Switches to simple mode.
		/// </summary>
		//*********************************************************************

		private void SwitchToSimpleMode()
		{
			SearchCriteria searchCriteria = DisplayedSearchCriteria;

			if (!searchCriteria.AdvancedMode)
			{
				return;
			}

			// The confirmation is asked only when converting would lose advanced settings; a
			// lossless switch happens silently, and declining leaves the form unchanged.
			if (!searchCriteria.IsSimpleableWithoutLoss() &&

				!UIHelpers.Confirm(
					EditSearchCriteriaFormStrings.strConfirmSwitchToSimpleMode,
					this.Text, this) )
			{
				return;
			}

			DisplayedSearchCriteria = searchCriteria.ConvertToSimple();
		}

		//*********************************************************************
		//  Method: SwitchToAdvancedMode()
		//
		/// <summary>
		/// Switches to advanced mode.
		/// </summary>
		//*********************************************************************

		private void SwitchToAdvancedMode()
		{
			SearchCriteria searchCriteria = DisplayedSearchCriteria;

			if (searchCriteria.AdvancedMode)
			{
				return;
			}

			DisplayedSearchCriteria = searchCriteria.ConvertToAdvanced();
		}

		//*********************************************************************
		//  Method: SwitchMode()
		//
		/// <summary>
		/// Switches between simple and advanced mode.
		/// </summary>
		//*********************************************************************

		private void SwitchMode()
		{
			if (DisplayedSearchCriteria.AdvancedMode)
			{
				SwitchToSimpleMode();
			}
			else
			{
				SwitchToAdvancedMode();
			}
		}

		//*********************************************************************
		//  Method: btnResetSearchCriteria_Click()
		//
		/// <summary>
		/// Handles the Click event on the btnResetSearchCriteria button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void btnResetSearchCriteria_Click(object sender,
			System.EventArgs e)
		{
			SearchCriteria formSearchCriteria = DisplayedSearchCriteria;

			SearchCriteria defaultSearchCriteria =
				new SearchCriteria( formSearchCriteria.AdvancedMode );

			// Reset compares against defaults of the current mode, so a reset never changes the
			// mode, and no prompt appears when nothing would change.
			if ( DisplayedSearchCriteria.Equals(defaultSearchCriteria) )
			{
				return;
			}

			if ( !UIHelpers.Confirm(
				EditSearchCriteriaFormStrings.strConfirmReset,
				this.Text, this) )
			{
				return;
			}

			DisplayedSearchCriteria = defaultSearchCriteria;
		}

		//*********************************************************************
		//  Method: btnSaveSearchCriteria_Click()
		//
		/// <summary>
		/// Handles the Click event on the btnSaveSearchCriteria button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void btnSaveSearchCriteria_Click(object sender, System.EventArgs e)
		{
			// Saving is skipped when the sub-form input is invalid; SaveSearchCriteria itself does
			// no validation.
			if (DisplayedSearchCriteriaAreValid)
			{
				SaveSearchCriteria(DisplayedSearchCriteria, this);
			}
		}

		//*****************************************************************
		//  Method: SaveSearchCriteria()
		//
		/// <summary>
		/// Saves a search criteria object to a file.
		/// </summary>
		///
		/// <param name="searchCriteria">
		/// The search criteria to save.  Can't be null.
		///	</param>
		///
		/// <param name="form">
		/// The form displaying the MessageBox if a failure occurs.
		///	</param>
		//*****************************************************************

		public static void SaveSearchCriteria(SearchCriteria searchCriteria,
			Form form)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Title = EditSearchCriteriaFormStrings.strSaveSearchCriteriaDialogTitle;

			// The same filter format is used for save and open, so files saved here appear under
			// the first filter when reopening.
			saveFileDialog.Filter = String.Format(
				EditSearchCriteriaFormStrings.strSearchCriteriaFileDialogFilter,
				AboutBox.AssemblyProduct);

			saveFileDialog.FilterIndex = 1;

			if ( saveFileDialog.ShowDialog(form) != DialogResult.OK )
			{
				return;
			}

			// The exception is held and reported after the try block so that the wait cursor has
			// already been restored when the message box appears.
			Exception saveException = null;

			try
			{
				using ( CursorHelper.Set(Cursors.WaitCursor, form) )
				{
					searchCriteria.SaveAsXml(saveFileDialog.FileName);
				}

				// Feedback is given only when SaveAsXml returned without throwing.
				UIHelpers.GiveFeedback(
					EditSearchCriteriaFormStrings.strSearchCriteriaSaved, null,
					form);
			}
			catch (Exception exception)
			{
				saveException = exception;
			}

			if (saveException != null)
			{
				UIHelpers.ShowErrorMessageBox(
					form,
					String.Format(GlobalStrings.strSaveFileFailed,
					saveException.Message)
					);
			}
		}

		//*****************************************************************
		//  Method: btnLoadSearchCriteria_Click()
		//
		/// <summary>
		/// Handles the Click event on the btnLoadSearchCriteria button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*****************************************************************

		private void btnLoadSearchCriteria_Click(object sender, System.EventArgs e)
		{
			SearchCriteria loadedSearchCriteria;

			if ( TryLoadSearchCriteria(this, out loadedSearchCriteria) )
			{
				DisplayedSearchCriteria = loadedSearchCriteria;
			}
		}

		//*****************************************************************
		//  Method: TryLoadSearchCriteria()
		//
		/// <summary>
		/// Tries to load a serialized search criteria object.
		/// </summary>
		///
		/// <param name="form">
		/// The form displaying the file dialog and the MessageBox if a failure
		/// occurs.
		///	</param>
		///
		/// <param name="loadedSearchCriteria">
		/// Where the loaded search criteria gets stored if true is returned.
		/// </param>
		///
        /// <returns>
        /// true if the specified search criteria were successfully loaded, false
		/// otherwise.
        /// </returns>
		//*****************************************************************

		public static Boolean TryLoadSearchCriteria(Form form,
			out SearchCriteria loadedSearchCriteria)
		{
			// The out value is null on every path that returns false.
			loadedSearchCriteria = null;

			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Title = EditSearchCriteriaFormStrings.strLoadSearchCriteriaDialogTitle;

			openFileDialog.Filter = String.Format(
				EditSearchCriteriaFormStrings.strSearchCriteriaFileDialogFilter,
				AboutBox.AssemblyProduct);

			openFileDialog.FilterIndex = 1;

			if (openFileDialog.ShowDialog(form) != DialogResult.OK)
			{
				return (false);
			}

			Exception exception;

			try
			{
				using ( CursorHelper.Set(Cursors.WaitCursor, form) )
				{
					// TryLoad reports failure either by returning false with an exception set or
					// by throwing; both routes end in the same error message below.
					if ( SearchCriteria.TryLoad(
						openFileDialog.FileName,
						Resources.Manager.GetSearchCriteriaFileSchemaXmlReader(),
						out loadedSearchCriteria, out exception) )
					{
						// Returning from inside the using block still disposes the cursor scope,
						// so the cursor is restored on success.
						return (true);
					}
				}
			}
			catch (Exception ex)
			{
				exception = ex;
			}

			UIHelpers.ShowErrorMessageBox(
				form,
				String.Format(
					EditSearchCriteriaFormStrings.strSearchCriteriaLoadFailed,
					exception.Message)
				);

			return (false);
		}

		//*********************************************************************
		//  Method: cmbMode_SelectedIndexChanged()
		//
		/// <summary>
		/// Handles the SelectedIndexChanged event on the cmbMode control.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void cmbMode_SelectedIndexChanged(object sender,
			System.EventArgs e)
		{
			// Invalid sub-form input or a declined loss blocks the switch to the chosen mode; after
			// every attempt the combo box names the mode displayed.
			if (!_suppressSelectionIndexChanged)
			{
				if (DisplayedSearchCriteriaAreValid)
				{
					if (EditSearchCriteriaFormStrings.strAdvancedModeCaption.Equals(cmbMode.SelectedItem))
					{
						SwitchToAdvancedMode();
					}
					else
					{
						SwitchToSimpleMode();
					}
				}

				_suppressSelectionIndexChanged = true;

				cmbMode.SelectedItem = (DisplayedSearchCriteria.AdvancedMode ?
					EditSearchCriteriaFormStrings.strAdvancedModeCaption :
					EditSearchCriteriaFormStrings.strSimpleModeCaption);

				_suppressSelectionIndexChanged = false;
			}
		}

		//*********************************************************************
		//  Method: btnSwitchMode_Click()
		//
		/// <summary>
		/// Handles the Click event on the btnSwitchMode button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void btnSwitchMode_Click(object sender, System.EventArgs e)
		{
			if ( DisplayedSearchCriteriaAreValid )
			{
				SwitchMode();
			}
		}

		//*********************************************************************
		//  Method: lblMode_Click()
		//
		/// <summary>
		/// Handles the Click event on the lblMode control.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void lblMode_Click(object sender, System.EventArgs e)
		{
			cmbMode.Focus();
		}

		//*********************************************************************
		//  Method: btnShowSummary_Click()
		//
		/// <summary>
		/// Handles the Click event on the btnShowSummary button.
		/// </summary>
		///
		/// <param name="sender">Standard .NET event arguments.</param>
		///
		/// <param name="e">Standard .NET event arguments.</param>
		//*********************************************************************

		private void btnShowSummary_Click(object sender, System.EventArgs e)
		{
			if ( DisplayedSearchCriteriaAreValid )
			{
				using (Form searchCriteriaSummaryForm = new SearchCriteriaSummaryForm(
					DisplayedSearchCriteria.AsHtml() ))
					searchCriteriaSummaryForm.ShowDialog(this);
			}
		}
	}
}
