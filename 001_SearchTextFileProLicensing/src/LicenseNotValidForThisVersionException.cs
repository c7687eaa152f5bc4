/*
 * Raised when a stored file's header names an unknown format version, or when a license was issued
 * for a different product version.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class LicenseNotValidForThisVersionException : Exception { }
}
