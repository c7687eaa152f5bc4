/*
 * Wraps the error raised when decrypted license data cannot be parsed; the message is left null
 * and the cause is kept as the inner exception.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class LicenseCorruptedException : Exception
    {
        public LicenseCorruptedException(Exception innerException) : base(null, innerException) { }
    }
}
