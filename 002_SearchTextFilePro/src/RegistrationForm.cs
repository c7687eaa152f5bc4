using System;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// Registers the product with the licensee's e-mail and registration key. The dialog result is
    /// OK only when the license was written.
    /// </summary>
    public partial class RegistrationForm : Form
    {
        public RegistrationForm()
        {
            InitializeComponent();
            Text = UIHelpers.NormalizeCaption(Text);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Trimmed so whitespace picked up when pasting does not fail the key check; the same
            // trimmed values are sent and stored.
            string licenseeEmail = txtLicenseeEmail.Text.Trim();
            string registrationKey = txtRegistrationKey.Text.Trim();
            int licenseNumber;

            // The key is checked locally before the licensing web service is contacted.
            if (!RegistrationKeyHelper.IsRegistrationKeyValid(registrationKey, licenseeEmail, LicenseVerifier.ProductName, LicenseVerifier.ProductVersion, out licenseNumber))
            {
                UIHelpers.ShowErrorMessageBox(txtRegistrationKey, RegistrationFormStrings.strInvalidRegistrationKey);
                return;
            }

            // Asks only when a license already exists; declining leaves it untouched and contacts
            // no service.
            if (LicenseVerifier.IsProductRegistered && !UIHelpers.Confirm(GlobalStrings.strAskReRegister, Text, true, this))
            {
                return;
            }

            RegistrationLogger registrationLogger = new RegistrationLogger(licenseeEmail, registrationKey);
            // A false result means the task did not complete, so the logger's fields are not read.
            if (!AsyncTaskControllerForm.ExecuteCompletely(registrationLogger, RegistrationFormStrings.strRegistering, RegistrationFormStrings.strRegisteringCaption, true, this))
            {
                UIHelpers.ShowErrorMessageBox(this, RegistrationFormStrings.strRegistrationNotExecuted);
                return;
            }

            // Checked before Logged, since an exception leaves Logged false with no failure reason
            // set.
            if (registrationLogger.Error != null)
            {
                UIHelpers.ShowErrorMessageBox(this, String.Format(RegistrationFormStrings.strUnexpectedRegistrationError, registrationLogger.Error.Message));
                return;
            }

            if (!registrationLogger.Logged)
            {
                UIHelpers.ShowErrorMessageBox(this, String.Format(RegistrationFormStrings.strRegistrationFailed, registrationLogger.RegistrationFailureReason));
                return;
            }

            Exception registrationException;
            // The license is written locally only after the service accepted the registration.
            if (!LicenseVerifier.TryRegister(licenseeEmail, out registrationException))
            {
                UIHelpers.ShowErrorMessageBox(this, String.Format(RegistrationFormStrings.strUnexpectedRegistrationError, registrationException.Message));
                return;
            }

            UIHelpers.GiveFeedback(RegistrationFormStrings.strProductRegisteredSuccessfully, RegistrationFormStrings.strProductRegisteredSuccessfullyTitle, this);
            // Set only on full success; every failure path returns without it, leaving the dialog
            // open for corrections.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Logs the registration with the licensing web service, under a progress dialog.
        /// </summary>
        private class RegistrationLogger : AsyncTask
        {
            private string _licenseeEmail;
            private string _registrationKey;

            public bool Logged;
            public string RegistrationFailureReason;
            public Exception Error;

            public RegistrationLogger(string licenseeEmail, string registrationKey)
            {
                _licenseeEmail = licenseeEmail;
                _registrationKey = registrationKey;
            }

            protected override void DoTask()
            {
                try
                {
                    Logged = LicenseVerifier.TryLogRegistration(Manager.GetLicensingWSEndPoint(), _licenseeEmail, _registrationKey, out RegistrationFailureReason);
                }
                catch (Exception ex)
                {
                    // Any exception is kept for the form to report instead of escaping the task.
                    Error = ex;
                }
            }
        }
    }
}
