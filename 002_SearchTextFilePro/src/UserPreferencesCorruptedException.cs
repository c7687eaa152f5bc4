/*
 * An Exception subclass with only a parameterless constructor and no extra data.
 */
using System;

namespace SearchTextFilePro
{
    public class UserPreferencesCorruptedException : Exception
    {
        public UserPreferencesCorruptedException()
            : base()
        {
        }
    }
}
