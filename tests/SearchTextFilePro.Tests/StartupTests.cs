/*
 * Tests the program's start-up and licensing paths: the license and update check behind the splash
 * screen, the About box's trial text, the EULA viewer, refused registrations, the update check,
 * quitting command lines, and a criteria file passed as an argument. Tests that need the licensing
 * web service wrap their work in WithStandIn. It starts a LicensingWSStandIn with a latest version
 * and two download URLs, and stops it afterwards. Private members of Program and LicenseVerifier
 * are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using SearchTextFilePro.Resources;
using Xunit;
using static SearchTextFilePro.Tests.FormDriver;
using StandIn = LicensingWSStandIn.LicensingWSStandIn;

namespace SearchTextFilePro.Tests
{
    public class StartupTests
    {
        private const string DownloadUrl = "http://localhost:56420/download/new.zip";
        private const string DownloadUrl64Bit = "http://localhost:56420/download/new64.zip";

        private static void WithStandIn(string latestVersion, Action action)
        {
            var standIn = new StandIn(latestVersion, DownloadUrl, DownloadUrl64Bit);
            standIn.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopped in finally, so an assertion that throws still leaves no service running
                // for the next test.
                standIn.Stop();
            }
        }

        [Fact]
        public void StartChecksTheLicenseAndTheUpdatesBehindTheSplashScreenAskingToRegisterAfterTheFirstDay()
        {
            // Every message box is answered No and its text is collected; the private method's
            // single argument is passed null.
            List<string> shown = AnsweringMessageBoxes(DialogResult.No, () => WithStandIn("1.0", () =>
                typeof(Program).GetMethod("CheckLicenseAndNewVersion", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null })));

            // Only the request to register may show, and only once installation is more than a day
            // old.
            Assert.Equal(LicenseVerifier.Now.Subtract(LicenseVerifier.InstallationDate).TotalDays > 1 ? 1 : 0, shown.Count);
            Assert.Empty(Application.OpenForms.OfType<SplashScreenForm>());
        }

        [Fact]
        public void TheLicensingInfoShowsTheEvaluationDaysLeftAndExpiryBeforeTheLastDay()
        {
            Assert.False(LicenseVerifier.IsProductRegistered);
            // On the trial's sixth day, its last, and half a day after its expiry, when the days
            // left still count 1.
            FieldInfo installationDate = typeof(LicenseVerifier).GetField("_installationDate", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                foreach (Tuple<double, string> day in new[] {
                    Tuple.Create(5.5, AboutBoxStrings.strEvaluationVersion + " (" + String.Format(AboutBoxStrings.strDaysLeft, 25) + ")"),
                    Tuple.Create(29.5, AboutBoxStrings.strEvaluationVersion + " (" + AboutBoxStrings.strOneDayLeft + ")"),
                    Tuple.Create(30.5, AboutBoxStrings.strLicenseExpired) })
                {
                    // Installation is placed that many days before LicenseVerifier.Now, and the
                    // About box text must then match exactly.
                    installationDate.SetValue(null, LicenseVerifier.Now.AddDays(-day.Item1));
                    Assert.Equal(day.Item2, AboutBox.LicensingInfo);
                }
            }
            finally
            {
                installationDate.SetValue(null, null);
            }
        }

        [Fact]
        public void ShowEulaShowsTheEulaReadOnly()
        {
            RichTextBox document = null;
            string text = null;
            // The assertions rely on Show returning only once the viewer closes. Meanwhile the
            // timer ticks, waits for the viewer to appear, copies its text box and closes it.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    RtfViewerForm viewer = Application.OpenForms.OfType<RtfViewerForm>().FirstOrDefault();
                    // Ticks before the viewer opens do nothing.
                    if (viewer == null)
                        return;
                    document = viewer.Controls.OfType<RichTextBox>().Single();
                    text = document.Text;
                    viewer.Close();
                };
                timer.Start();
                RtfViewerForm.Show(Properties.Resources.EULARtf, "EULA", null);
            }

            Assert.True(document.ReadOnly);
            Assert.Contains("LICENSE", text, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void RegistrationWithAWrongKeyIsRefusedLocally()
        {
            using (var form = new RegistrationForm())
            {
                form.Show();
                form.Controls["txtLicenseeEmail"].Text = "someone@example.com";
                form.Controls["txtRegistrationKey"].Text = "123-456-789-ABC-DEF";

                // Exactly one message must show; EndsWith allows text before the invalid-key
                // message.
                List<string> shown = AnsweringMessageBoxes(DialogResult.OK, () => ((Button)form.Controls["btnRegister"]).PerformClick());

                Assert.Single(shown);
                Assert.EndsWith(RegistrationFormStrings.strInvalidRegistrationKey, shown[0]);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.False(LicenseVerifier.IsProductRegistered);
            }
        }

        [Fact]
        public void TheLicensingServiceRefusesTheRegistrationWithItsReason()
        {
            WithStandIn("1.0", () =>
            {
                string reason;
                // The reason out parameter must match the service's refusal reason word for word.
                Assert.False(LicenseVerifier.TryLogRegistration(Manager.GetLicensingWSEndPoint(), "someone@example.com", "123-456-789-ABC-DEF", out reason));
                Assert.Equal(StandIn.RegistrationRefusedReason, reason);
            });
            // Checked after the service has stopped, so the refusal has registered nothing.
            Assert.False(LicenseVerifier.IsProductRegistered);
        }

        [Fact]
        public void CheckForUpdatesTellsUpToDateOrOffersTheNewerVersion()
        {
            // newVersion and available get starting values because definite assignment does not
            // follow the lambdas' assignments through to the asserts after them.
            string newVersion = null, newVersionDownloadUrl, newVersionDownloadUrl64Bit;
            bool available = true;

            // These two passes rely on the program's own version being at least 1.0 and below 2.0.
            WithStandIn("1.0", () => available = Program.CheckNewVersionIfScheduled(out newVersion, out newVersionDownloadUrl, out newVersionDownloadUrl64Bit, true));
            Assert.False(available);

            WithStandIn("2.0", () => available = Program.CheckNewVersionIfScheduled(out newVersion, out newVersionDownloadUrl, out newVersionDownloadUrl64Bit, true));
            Assert.True(available);
            Assert.Equal("2.0", newVersion);

            // The up-to-date message is captioned with the product, never with a download URL.
            List<string> shown = AnsweringMessageBoxes(DialogResult.OK, () =>
                Program.ManageNewVersionVerifierResult(false, "2.0", DownloadUrl, " ", SearcherControllerFormStrings.strProgramIsUpToDate, null));
            // The captured entry is the caption, a colon and the text, so the caption here is the
            // product name.
            Assert.Equal(new[] { AboutBox.AssemblyProduct + ": " + SearcherControllerFormStrings.strProgramIsUpToDate }, shown);
        }

        // Each of these ends in Program.Quit, with a message box and Environment.Exit, so the
        // program runs in a child process and xdotool answers its message box, captioned with
        // the product name alone (other tests' windows add to it).
        [Theory]
        [InlineData("/unregister")]
        [InlineData("/restoreDefaults")]
        [InlineData("one two")]
        public void CommandLineSwitchesAndTooManyArgumentsQuit(string arguments)
        {
            // Saved preferences, for /restoreDefaults to remove.
            UserPreferencesHelper.ShowButtonLabels = !UserPreferencesHelper.ShowButtonLabels;
            // Saving the flipped value and then flipping it back leaves a preferences file on disk
            // while this process keeps its setting.
            UserPreferencesHelper.SaveIfInstanced();
            UserPreferencesHelper.ShowButtonLabels = !UserPreferencesHelper.ShowButtonLabels;
            // Started from the tests' folder, not from their shadow copy, it shares their preferences' store.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + new Uri(typeof(Program).Assembly.CodeBase).LocalPath + "\" " + arguments) { UseShellExecute = false }))
            using (Process answer = Process.Start(new ProcessStartInfo("xdotool", "search --sync --onlyvisible --name \"^" + AboutBox.AssemblyProduct + "$\" windowfocus --sync key Return") { UseShellExecute = false }))
            {
                // Each process is killed if it outlives its wait, a minute for the program and
                // five seconds for xdotool, so the test never hangs.
                bool exited = program.WaitForExit(60000);
                if (!exited)
                    program.Kill();
                bool answered = answer.WaitForExit(5000) && answer.ExitCode == 0;
                if (!answer.HasExited)
                    answer.Kill();
                Assert.True(exited);
                Assert.True(answered);
                Assert.Equal(0, program.ExitCode);
                // Only /restoreDefaults is expected to remove the saved preferences file.
                Assert.Equal(arguments != "/restoreDefaults", IsolatedStorageHelper.Exists("UserPreferences.ini", IsolatedStorageHelper.Store.User));
            }
        }

        [Fact]
        public void ACriteriaFileGivenOnTheCommandLineOpensInTheMainWindow()
        {
            SearchCriteria criteria = new SearchCriteria(true) { ContentPattern = new Pattern(PatternType.ExactMatch, "needle") };
            criteria.PathsToSearch.Add(Path.GetTempPath());
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            criteria.SaveAsXml(file);
            try
            {
                // As the program's start: its argument is parsed, then the main window made.
                object[] arguments = { new[] { file }, null };
                // ParseArguments' second parameter is an out parameter; reflection writes its
                // value back into the arguments array, where it is read below.
                typeof(Program).GetMethod("ParseArguments", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
                // Not disposed: the main window never leaves the user preferences' event.
                Assert.Equal(criteria, MainWindow((SearchCriteria)arguments[1]).CurrentSearchCriteria);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
