/*
 * Two xUnit tests of the licensing code. The first expects a license check with false and null to
 * pass with no error, leave the product unregistered and report 1 to 31 days left. The second runs
 * a task that sleeps ten seconds under a 100 ms timeout and expects TryExecute to fail with a
 * ThreadAbortException as its error.
 */
using System;
using SearchTextFilePro.Licensing;
using Xunit;

namespace SearchTextFilePro.Licensing.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void UnregisteredInstallationIsAValidTrialWithDaysLeft()
        {
            Exception error;
            Assert.True(AsyncLicenseVerifier.IsLicenseValid(false, null, out error));
            Assert.Null(error);
            Assert.False(LicenseVerifier.IsProductRegistered);
            Assert.InRange(LicenseVerifier.LicenseDurationDaysLeft.Value, 1, 31);
        }

        private class SlowTask : SimpleAsyncTask
        {
            protected override void DoTask()
            {
                // Ten seconds is far past the 100 ms timeout below, so the task can only end by
                // that timeout.
                System.Threading.Thread.Sleep(10000);
            }
        }

        [Fact]
        public void ATaskPastItsTimeoutIsAbortedAndReportedAsFailed()
        {
            Exception error;
            using (SlowTask task = new SlowTask())
            {
                Assert.False(SimpleAsyncTask.TryExecute(task, out error, TimeSpan.FromMilliseconds(100)));
            }
            Assert.IsType<System.Threading.ThreadAbortException>(error);
        }
    }
}
