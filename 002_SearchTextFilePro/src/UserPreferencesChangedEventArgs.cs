/*
 * Carries to UserPreferencesChanged listeners the key name of the one preference that changed, as
 * in UserPreferencesHelper's _Name constants.
 */
using SearchTextFilePro.Licensing;
using System;

namespace SearchTextFilePro
{
    public class UserPreferencesChangedEventArgs : EventArgs
    {
        private string _preferenceName;

        public string PreferenceName
        {
            get { return _preferenceName; }
            set { _preferenceName = value; }
        }

        public UserPreferencesChangedEventArgs(string preferenceName)
        {
            _preferenceName = preferenceName;
        }

	}
}
