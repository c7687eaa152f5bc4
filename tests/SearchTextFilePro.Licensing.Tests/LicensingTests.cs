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
    }
}
