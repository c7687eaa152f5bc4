/*
 * Checks in the background whether the license or trial period has expired, and can first switch
 * LicenseVerifier to take the current time from the internet. IsLicenseValid creates an instance,
 * runs it through TryExecute with the given time-out, disposes it, and reads the result only after
 * a successful run.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class AsyncLicenseVerifier : SimpleAsyncTask
    {
        private const int GetTimeFromInternetTimeoutSeconds = 5;

        private bool _getCurrentTimeFromInternet;
        private bool _licenseIsValid;

        public AsyncLicenseVerifier(bool getCurrentTimeFromInternet)
        {
            _getCurrentTimeFromInternet = getCurrentTimeFromInternet;
        }

        public bool LicenseIsValid { get { return _licenseIsValid; } }

        public static bool IsLicenseValid(bool getCurrentTimeFromInternet, TimeSpan? requestTimeOut, out Exception error)
        {
            using (var instance = new AsyncLicenseVerifier(getCurrentTimeFromInternet))
            {
                // When TryExecute reports failure, the answer is false and error holds what
                // TryExecute set, so a run that never finished never counts as valid.
                if (!TryExecute(instance, out error, requestTimeOut))
                    return false;

                return instance._licenseIsValid;
            }
        }

        protected override void DoTask()
        {
            // The internet time source is set before the expiry is read, so that read already uses
            // it.
            if (_getCurrentTimeFromInternet)
                LicenseVerifier.SetGetCurrentTimeFromInternet(GetTimeFromInternetTimeoutSeconds);

            // reading the expiration loads the license, or the installation date of the trial
            _licenseIsValid = !LicenseVerifier.IsLicenseExpired;
        }
    }
}
