/*
 * Signals that deleting the license file from isolated storage failed; TryUnRegister reports it.
 */
using System;

namespace SearchTextFilePro.Licensing
{
    public class IsolatedStorageFileNotDeletedException : Exception { }
}
