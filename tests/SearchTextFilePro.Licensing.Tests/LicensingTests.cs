using System;
using SearchTextFilePro.Licensing;
using Xunit;

namespace SearchTextFilePro.Licensing.Tests
{
    public class LicensingTests
    {
        private const string EndPoint = "http://localhost:56420/LicensingWS.asmx";

        [Fact]
        public void UnregisteredInstallationIsAValidTrialWithDaysLeft()
        {
            Exception error;
            Assert.True(AsyncLicenseVerifier.IsLicenseValid(false, null, out error));
            Assert.Null(error);
            Assert.False(LicenseVerifier.IsProductRegistered);
            Assert.InRange(LicenseVerifier.LicenseDurationDaysLeft.Value, 1, 31);
        }

        [Fact]
        public void WrongRegistrationKeyIsRefused()
        {
            int licenseNumber;
            Assert.False(RegistrationKeyHelper.IsRegistrationKeyValid("123-456-789-ABC-DEF", "someone@example.com",
                LicenseVerifier.ProductName, LicenseVerifier.ProductVersion, out licenseNumber));
        }

        [Fact]
        public void RegistrationIsRefusedByTheServiceWithItsReason()
        {
            var standIn = new LicensingWSStandIn.LicensingWSStandIn("1.0", null, null);
            standIn.Start();
            try
            {
                string reason;
                Assert.False(LicenseVerifier.TryLogRegistration(EndPoint, "someone@example.com", "123-456-789-ABC-DEF", out reason));
                Assert.Equal(LicensingWSStandIn.LicensingWSStandIn.RegistrationRefusedReason, reason);
            }
            finally
            {
                standIn.Stop();
            }
        }

        [Theory]
        [InlineData("1.0", false)]
        [InlineData("1.1", true)]
        public void NewVersionIsReportedOnlyWhenTheServiceHasANewerOne(string latestVersion, bool expected)
        {
            var standIn = new LicensingWSStandIn.LicensingWSStandIn(latestVersion, "http://localhost/32.zip", "http://localhost/64.zip");
            standIn.Start();
            try
            {
                string newVersion, url, url64Bit;
                Assert.Equal(expected, AsyncNewVersionVerifier.IsNewVersionAvailable(EndPoint, TimeSpan.FromSeconds(20), out newVersion, out url, out url64Bit));
                if (expected)
                    Assert.Equal(new[] { latestVersion, "http://localhost/32.zip", "http://localhost/64.zip" }, new[] { newVersion, url, url64Bit });
            }
            finally
            {
                standIn.Stop();
            }
        }
    }
}
