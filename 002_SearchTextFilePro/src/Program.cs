/*
 * Program entry point. It hooks unhandled exceptions and reads at most one command-line argument:
 * a switch or the path of a search criteria file. It then checks the license and, on schedule, for
 * a new version behind a splash screen, and runs the main form. Quit shows a message and ends the
 * process with Environment.Exit. Code after any call that reaches Quit therefore does not run, and
 * several paths, such as the switches, a bad argument or a declined license prompt, end the
 * program there.
 */
using System;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using System.IO;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    static class Program
    {
        /// <summary>
        /// Update checks run at most once every 7 days unless forced.
        /// </summary>
        private const int CheckForUpdatesIntervalDays = 7;
        /// <summary>
        /// Time limit passed to the new-version check.
        /// </summary>
        private const int CheckForUpdatesTimeoutSeconds = 8;

        [STAThread]
        static void Main(string[] args)
        {
            // Hooked first so that any unhandled failure during startup or later is shown through
            // Quit.
            AppDomain.CurrentDomain.UnhandledException += UnhandledException;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SearchCriteria searchCriteria;
            // The criteria come back through the out parameter; the return value is not used.
            ParseArguments(args, out searchCriteria);

            // The license check and its dialogs run before the main form exists and may end the
            // process.
            CheckLicenseAndNewVersion(null);

            Application.Run(
                new SearcherControllerForm(searchCriteria)
            );
        }

        private static void UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The message is the full exception text and is never null, so Quit exits with code 0.
            Quit(e.ExceptionObject.ToString(), null);
        }

        private static SearchCriteria ParseArguments(string[] args, out SearchCriteria searchCriteria)
        {
            searchCriteria = null;

            // With no argument the main form receives null criteria.
            if (args.Length == 0)
            {
                return null;
            }

            // More than one argument shows the usage text and exits.
            if (args.Length > 1)
            {
                Quit(String.Format(GlobalStrings.strUsage, Path.GetFileName(Environment.GetCommandLineArgs()[0])), null);
            }

            // Both switches are matched ignoring case, and both end the process.
            if (args[0].Equals("/unregister", StringComparison.OrdinalIgnoreCase))
            {
                UnRegisterAndQuit(null);
            }

            if (args[0].Equals("/restoreDefaults", StringComparison.OrdinalIgnoreCase))
            {
                RestoreDefaultsAndQuit(null);
            }

            Exception loadSerializationException;

            // Any other single argument is taken as a criteria file path and validated against the
            // schema; failure exits with the reason.
            if (!SearchCriteria.TryLoad(
                    args[0],
                    Manager.GetSearchCriteriaFileSchemaXmlReader(),
                    out searchCriteria,
                    out loadSerializationException
            ))
            {
                Quit(String.Format(GlobalStrings.strSearchCriteriaFileNotValid, args[0], loadSerializationException.Message), null);
            }

            return searchCriteria;
        }

        private static void CheckLicenseAndNewVersion(Form owner)
        {
            Exception verifyLicenceException;

            bool licenseIsValid;
            bool isNewVersionAvailable;

            string newVersion;
            string newVersionDownloadUrl;
            string newVersionDownloadUrl64Bit;

            // Nested usings dispose in reverse order, so the cursor on the splash is restored
            // before the splash itself is disposed.
            using (SplashScreenForm splashScreenForm = new SplashScreenForm())
            using (CursorHelper.Set(Cursors.AppStarting, splashScreenForm))
            {
                splashScreenForm.Show();
                // Update paints the splash at once, before the blocking license and update calls
                // that follow.
                splashScreenForm.Update();

                licenseIsValid = AsyncLicenseVerifier.IsLicenseValid(false, null, out verifyLicenceException);
                splashScreenForm.MessageText = GlobalStrings.strCheckingForUpdates;

                // forceCheck is false, so the update schedule is honored at startup.
                isNewVersionAvailable = CheckNewVersionIfScheduled(
                    out newVersion, out newVersionDownloadUrl, out newVersionDownloadUrl64Bit, false
                );

                splashScreenForm.Hide();
            }

            // Results are handled only after the splash is hidden and disposed. Here owner is
            // null.
            ManageLicenseVerifierResult(licenseIsValid, verifyLicenceException, owner);
            ManageNewVersionVerifierResult(isNewVersionAvailable, newVersion, newVersionDownloadUrl, newVersionDownloadUrl64Bit, null, owner);
        }

        public static void ManageLicenseVerifierResult(bool licenseIsValid, Exception verifyLicenceException, Form owner)
        {
            // An invalid license with an exception is explained by ManageVerifyLicenceException.
            // Without an exception the user must register or the process exits.
            if (!licenseIsValid)
            {
                if (verifyLicenceException != null)
                {
                    ManageVerifyLicenceException(verifyLicenceException, owner);
                }
                else // license expired without exceptions, we must register now
                {
                    UIHelpers.ShowErrorMessageBox(owner, GlobalStrings.strLicenseExpired);

                    RegistrationForm registrationForm = new RegistrationForm();
                    // Anything but OK from registration exits with code 1.
                    if (registrationForm.ShowDialog(owner) != DialogResult.OK)
                    {
                        Quit(owner);
                    }
                }
            }
            else // license is valid
            {
                // A valid license on an unregistered product is the period with days left before
                // expiration.
                if (!LicenseVerifier.IsProductRegistered)
                {
                    if (LicenseVerifier.LicenseDurationDaysLeft != null)
                    {
                        // if we are here, there are some days left to use the product before license expiration

                        if (LicenseVerifier.Now.Subtract(LicenseVerifier.InstallationDate).TotalDays > 1)
                        {
                            // With 1 or fewer days left the last-day wording is used. For example,
                            // 3 days left shows the normal question formatted with 3.
                            string message = LicenseVerifier.LicenseDurationDaysLeft.Value > 1 ?
                                GlobalStrings.strDoYouWantToRegisterNow : GlobalStrings.strDoYouWantToRegisterNowLastDay;

                            if (UIHelpers.Confirm(
                                    String.Format(message, LicenseVerifier.LicenseDurationDaysLeft),
                                    Application.ProductName,
                                    true,
                                    owner
                            ))
                            {
                                // The result of this registration dialog is ignored; the program
                                // continues either way.
                                new RegistrationForm().ShowDialog(owner);
                            }
                        }
                    }
                }
            }
        }

        private static void ManageVerifyLicenceException(Exception verifyLicenceException, Form owner)
        {
            string message;
            // The message depends on the exception type; LicenseCorruptedException relies on its
            // InnerException being set.
            if (verifyLicenceException is LicenseCorruptedException)
            {
                message = String.Format(GlobalStrings.strLicenseCurrupted,
                    ((LicenseCorruptedException)verifyLicenceException).InnerException.Message
                );
            }
            else if (verifyLicenceException is LicenseExpiredException)
            {
                message = ((LicenseExpiredException)verifyLicenceException).EvaluationLicense ?
                    GlobalStrings.strEvaluationPeriodExpired : GlobalStrings.strLicenseExpired;
            }
            else if (verifyLicenceException is LicenseNotValidForThisVersionException)
            {
                message = GlobalStrings.strLicenseNotValidForThisVersion;
            }
            else
            {
                // If the message is blank, the full ToString text is shown instead.
                message = String.Format(GlobalStrings.strUnexpectedLicensingException,
                    String.IsNullOrWhiteSpace(verifyLicenceException.Message) ? verifyLicenceException.ToString() : verifyLicenceException.Message
                );
            }

            // Declining exits with code 1. Accepting falls through to UnRegisterAndQuit, which
            // also exits.
            if (!UIHelpers.Confirm(message + Environment.NewLine + GlobalStrings.strAskUnRegister, Application.ProductName, true, owner))
            {
                Quit(owner);
            }

            UnRegisterAndQuit(owner);
        }

        public static void UnRegisterAndQuit(Form owner)
        {
            Exception unRegistrationException;
            // Unregistration is tried only when the product is registered; otherwise completion is
            // reported directly. Every branch exits with code 0 because a message is always
            // passed.
            Quit(
                LicenseVerifier.IsProductRegistered && !LicenseVerifier.TryUnRegister(out unRegistrationException) ?
                    String.Format(GlobalStrings.strUnregistrationFailed, unRegistrationException.Message) + Environment.NewLine +
                    GlobalStrings.strTryRebootOrRepair

                :
                    GlobalStrings.strUnRegistrationCompleted,
                owner
            );
        }

        public static void RestoreDefaultsAndQuit(Form owner)
        {
            // Both outcomes end the process; the failure text adds the reboot or repair hint.
            Quit(
                UserPreferencesHelper.TryRestoreDefaults() ?
                    SetPreferencesFormStrings.strRestoreDefaultsSucceeded
                :
                    SetPreferencesFormStrings.strRestoreDefaultsFailed + Environment.NewLine + GlobalStrings.strTryRebootOrRepair,
                    
                owner
            );
        }

        public static bool CheckNewVersionIfScheduled(out string newVersion, out string newVersionDownloadUrl, out string newVersionDownloadUrl64Bit, bool forceCheck)
        {
            bool result;
            newVersion = newVersionDownloadUrl = newVersionDownloadUrl64Bit = null;

            try
            {
                // A scheduled time still in the future skips the check. For example, with the next
                // attempt tomorrow, a check today returns false at once.
                if (!forceCheck && UserPreferencesHelper.NextScheduledCheckForUpdatesAttempt != null && UserPreferencesHelper.NextScheduledCheckForUpdatesAttempt.Value >= DateTime.Now)
                {
                    return false;
                }

                // The next attempt is scheduled before the network call, so a failed or timed-out
                // check also waits 7 days.
                UserPreferencesHelper.NextScheduledCheckForUpdatesAttempt = DateTime.Now.AddDays(CheckForUpdatesIntervalDays);

                result = AsyncNewVersionVerifier.IsNewVersionAvailable(
                    Manager.GetLicensingWSEndPoint(),
                    TimeSpan.FromSeconds(CheckForUpdatesTimeoutSeconds),
                    out newVersion,
                    out newVersionDownloadUrl,
                    out newVersionDownloadUrl64Bit
                );
            }
            catch (Exception)
            {
                return false;
            }

            return result;
        }

        public static void ManageNewVersionVerifierResult(
            bool isNewVersionAvailable,
            string newVersion,
            string newVersionDownloadUrl,
            string newVersionDownloadUrl64Bit,
            string newVersionNotAvailableMessage,
            Form owner
        )
        {
            // Only callers that pass a message get feedback when there is nothing new; startup
            // passes null and stays silent.
            if (!isNewVersionAvailable && newVersionNotAvailableMessage != null)
            {
                UIHelpers.GiveFeedback(newVersionNotAvailableMessage, Application.ProductName, owner);
            }

            if (isNewVersionAvailable && UIHelpers.Confirm(String.Format(GlobalStrings.strAskDownloadNewVersion, newVersion), null, true, owner))
            {
                try
                {
                    // The 64-bit URL is chosen in a 64-bit process. Once the URL is opened, the
                    // application exits with code 0.
                    System.Diagnostics.Process.Start(Environment.Is64BitProcess ? newVersionDownloadUrl64Bit : newVersionDownloadUrl);
                    Environment.Exit(0);
                }
                catch (Exception ex)
                {
                    // If the URL cannot be opened, the error is shown and the program carries on.
                    UIHelpers.ShowErrorMessageBox(owner, String.Format(GlobalStrings.strUnableToOpenUrl, Environment.Is64BitProcess ? newVersionDownloadUrl64Bit : newVersionDownloadUrl, ex.Message));
                }
            }
        }

        private static void Quit(Form owner)
        {
            Quit(null, owner);
        }

        private static void Quit(string message, Form owner)
        {
            // A null message shows the default quitting text and exits with code 1. Any given
            // message is shown and exits with code 0.
            UIHelpers.ShowErrorMessageBox(owner, message ?? GlobalStrings.strQuitting);
            Environment.Exit(message == null ? 1 : 0);
        }
    }
}
