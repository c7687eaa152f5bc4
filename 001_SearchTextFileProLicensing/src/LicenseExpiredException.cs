/*
 * Raised when a loaded license's expiration has passed; EvaluationLicense records whether no
 * licensee email was loaded at that point.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class LicenseExpiredException : Exception
    {
        public bool EvaluationLicense { get; private set; }

        public LicenseExpiredException(bool evaluationLicense)
        {
            EvaluationLicense = evaluationLicense;
        }
    }
}
