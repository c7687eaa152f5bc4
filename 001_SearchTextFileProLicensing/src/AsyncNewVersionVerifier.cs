/*
 * Runs the licensing web service's new-version query on a background thread through
 * SimpleAsyncTask, so the caller can bound the wait with a timeout. The static method creates and
 * disposes an instance and stores the endpoint in a field before TryExecute starts DoTask. It then
 * copies the fields DoTask filled back into the out parameters.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class AsyncNewVersionVerifier : SimpleAsyncTask
    {
        private string _licensingWSEndpoint;
        private string _newVersion;
        private string _newVersionDownloadUrl;
        private string _newVersionDownloadUrl64Bit;
        private bool _isNewVersionAvailable;

        public static bool IsNewVersionAvailable(string licensingWSEndpoint, TimeSpan requestTimeOut, out string newVersion, out string newVersionDownloadUrl, out string newVersionDownloadUrl64Bit)
        {
            newVersion =
                newVersionDownloadUrl =
                    newVersionDownloadUrl64Bit = null;

            using (var instance = new AsyncNewVersionVerifier())
            {
                instance._licensingWSEndpoint = licensingWSEndpoint;
                Exception ex;
                // On a timeout, or an exception thrown inside DoTask, the out parameters stay null
                // and the answer is false.
                if (!TryExecute(instance, out ex, requestTimeOut))
                    return false;

                newVersion = instance._newVersion;
                newVersionDownloadUrl = instance._newVersionDownloadUrl;
                newVersionDownloadUrl64Bit = instance._newVersionDownloadUrl64Bit;

                // A new version counts as available only when the service says so and both
                // download links are non-blank.
                return instance._isNewVersionAvailable && 
                    !string.IsNullOrWhiteSpace(newVersionDownloadUrl) &&
                    !string.IsNullOrWhiteSpace(newVersionDownloadUrl64Bit);
            }
        }

        protected override void DoTask()
        {
            // Fills the instance fields on the worker thread; the static caller reads them only
            // after TryExecute has returned.
            _isNewVersionAvailable = LicenseVerifier.IsNewVersionAvailable(_licensingWSEndpoint, out _newVersion, out _newVersionDownloadUrl, out _newVersionDownloadUrl64Bit);
        }
    }
}
