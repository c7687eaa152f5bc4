/*
 * Keeps the user preferences in one lazily built instance backed by a key=value text file in the
 * user's isolated storage. Each static getter calls TryGetInstance, which loads the file on first
 * use, and falls back to the _DefaultValue constant while no file exists. Setters return early
 * when nothing changes, call CreateInstance, update the field, and then either raise
 * UserPreferencesChanged or, for the update-check time, save at once. Other changes reach the file
 * only through SaveIfInstanced. Loading, creating, saving and restoring take _criticalSection.
 */
using SearchTextFilePro.Licensing;
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SearchTextFilePro
{
    public class UserPreferencesHelper
    {
        private const string DateFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss";
        private const string UserPreferencesFileName = "UserPreferences.ini";
        private const bool AutoSavePreferencesChanges = false;

        // SHOW_BUTTON_LABELS
        public const string ShowButtonLabels_Name = "showButtonLabels";
        public const bool ShowButtonLabels_DefaultValue = true;

        // GROUP_RESULTS
        public const string GroupResults_Name = "groupResults";
        public const bool GroupResults_DefaultValue = true;

        // GROUP_CONTENT_MATCHES
        public const string GroupContentMatches_Name = "groupContentMatches";
        public const bool GroupContentMatches_DefaultValue = false;

        // GROUP_CONTENT_MATCHES_BY
        public const string GroupContentMatchesBy_Name = "groupContentMatchesBy";
        public const ContentMatchesManagerForm.GroupBy GroupContentMatchesBy_DefaultValue = ContentMatchesManagerForm.GroupBy.LineNumber;

        // CONTENT_MATCHES_GROUP_BY_LINE_SHOW_WHOLE_LINE
        public const string ContentMatchesGroupByLineShowWholeLine_Name = "contentMatchesGroupByLineShowWholeLine";
        public const bool ContentMatchesGroupByLineShowWholeLine_DefaultValue = false;

        // NEXT_SCHEDULED_CHECK_FOR_UPDATES_ATTEMPT
        public const string NextScheduledCheckForUpdatesAttempt_Name = "nextScheduledCheckForUpdatesAttempt";

        private static Encoding UserPreferencesFileEncoding = Encoding.UTF8;
        private static Object _criticalSection = new Object();
        private static UserPreferencesChangedHandler _userPreferencesChanged;
        /// <summary>
        /// Null until a file has been read; the reading constructor sets it to false, and any bad
        /// line sets it to true.
        /// </summary>
        private static bool? _userPreferencesFileCorrupted = null;
        /// <summary>
        /// The single shared instance; while it is null the getters return defaults.
        /// </summary>
        private static UserPreferencesHelper _instance;

        private bool _showButtonLabels = ShowButtonLabels_DefaultValue;
        private bool _groupResults = GroupResults_DefaultValue;
        /// <summary>
        /// These three fields have no initializer. A fresh instance therefore holds false for the
        /// booleans, equal to their defaults, and the enum's zero value for the grouping.
        /// </summary>
        private bool _groupContentMatches;
        private ContentMatchesManagerForm.GroupBy _groupContentMatchesBy;
        private bool _contentMatchesGroupByLineShowWholeLine;
        private DateTime? _nextScheduledCheckForUpdatesAttempt = null;

        public static event UserPreferencesChangedHandler UserPreferencesChanged
        {
            // Subscribes without a lock: it combines the handler with the current delegate and
            // publishes only if no other thread swapped it meanwhile; otherwise it retries with
            // the newer value.
            add
            {
                UserPreferencesChangedHandler handler;
                do
                {
                    handler = _userPreferencesChanged;
                    UserPreferencesChangedHandler newHandler = (UserPreferencesChangedHandler)Delegate.Combine(handler, value);
                    if (System.Threading.Interlocked.CompareExchange<UserPreferencesChangedHandler>(ref _userPreferencesChanged, newHandler, handler) == handler)
                        break;
                } while (true);
            }
            // Unsubscribes with the same compare-and-swap loop.
            remove
            {
                UserPreferencesChangedHandler handler;
                do
                {
                    handler = _userPreferencesChanged;
                    UserPreferencesChangedHandler newHandler = (UserPreferencesChangedHandler)Delegate.Remove(handler, value);
                    if (System.Threading.Interlocked.CompareExchange<UserPreferencesChangedHandler>(ref _userPreferencesChanged, newHandler, handler) == handler)
                        break;
                } while (true);
            }
        }

        public static bool? UserPreferencesFileCorrupted
        {
            get { return _userPreferencesFileCorrupted; }
        }

        public static bool ShowButtonLabels
        {
            get
            {
                // Reading may load the file but never creates an instance when no file exists.
                return TryGetInstance() ? _instance._showButtonLabels : ShowButtonLabels_DefaultValue;
            }
            set
            {
                // Comparing through the getter avoids creating an instance or raising the event
                // when the value is unchanged. The change stays in memory until something saves.
                if (value == ShowButtonLabels)
                    return;

                CreateInstance();
                _instance._showButtonLabels = value;
                OnUserPreferencesChanged(ShowButtonLabels_Name);
            }
        }

        public static bool GroupResults
        {
            get
            {
                return TryGetInstance() ? _instance._groupResults : GroupResults_DefaultValue;
            }
            set
            {
                if (value == GroupResults)
                    return;

                CreateInstance();
                _instance._groupResults = value;
                OnUserPreferencesChanged(GroupResults_Name);
            }
        }

        public static ContentMatchesManagerForm.GroupBy GroupContentMatchesBy
        {
            get
            {
                return TryGetInstance() ? _instance._groupContentMatchesBy : GroupContentMatchesBy_DefaultValue;
            }
            set
            {
                if (value == GroupContentMatchesBy)
                    return;

                CreateInstance();
                _instance._groupContentMatchesBy = value;
                OnUserPreferencesChanged(GroupContentMatchesBy_Name);
            }
        }

        public static bool GroupContentMatches
        {
            get
            {
                return TryGetInstance() ? _instance._groupContentMatches : GroupContentMatches_DefaultValue;
            }
            set
            {
                if (value == GroupContentMatches)
                    return;

                CreateInstance();
                _instance._groupContentMatches = value;
                OnUserPreferencesChanged(GroupContentMatches_Name);
            }
        }

        public static bool ContentMatchesGroupByLineShowWholeLine
        {
            get
            {
                return TryGetInstance() ? _instance._contentMatchesGroupByLineShowWholeLine : ContentMatchesGroupByLineShowWholeLine_DefaultValue;
            }
            set
            {
                if (value == ContentMatchesGroupByLineShowWholeLine)
                    return;

                CreateInstance();
                _instance._contentMatchesGroupByLineShowWholeLine = value;
                OnUserPreferencesChanged(ContentMatchesGroupByLineShowWholeLine_Name);
            }
        }

        public static DateTime? NextScheduledCheckForUpdatesAttempt
        {
            get
            {
                return TryGetInstance() ? _instance._nextScheduledCheckForUpdatesAttempt : null;
            }
            set
            {
                // The values count as equal when both are null or both hold the same tick count.
                if (((value == null) && (NextScheduledCheckForUpdatesAttempt == null)) || ((value != null) && (NextScheduledCheckForUpdatesAttempt != null) && (((DateTime)value).Ticks == ((DateTime)NextScheduledCheckForUpdatesAttempt).Ticks)))
                    return;

                CreateInstance();
                _instance._nextScheduledCheckForUpdatesAttempt = value;
                // Unlike the other setters, this one saves immediately and raises no change event.
                _instance.Save();
            }
        }

        private UserPreferencesHelper()
            : base()
        {
        }

        /// <summary>
        /// Field initializers run first, so a key missing from the file keeps its initial value. A
        /// key whose value fails to parse is still overwritten, because TryParse sets its out field
        /// to false or the enum's zero value.
        /// </summary>
        private UserPreferencesHelper(StreamReader reader)
            : base()
        {
            _userPreferencesFileCorrupted = false;
            string strLine;
            string key = null;
            string value = null;

            while ((strLine = reader.ReadLine()) != null)
                if (TryParseLine(strLine, out key, out value))
                {
                    DateTime tmpDate;

                    switch (key)
                    {
                        case ShowButtonLabels_Name:
                            if (!bool.TryParse(value, out _showButtonLabels))
                                _userPreferencesFileCorrupted = true;
                            break;
                        case GroupResults_Name:
                            if (!bool.TryParse(value, out _groupResults))
                                _userPreferencesFileCorrupted = true;
                            break;
                        case GroupContentMatches_Name:
                            if (!bool.TryParse(value, out _groupContentMatches))
                                _userPreferencesFileCorrupted = true;
                            break;
                        case GroupContentMatchesBy_Name:
                            // Called without ignoreCase, this is case-sensitive; it accepts the
                            // enum names that Save writes.
                            if (!Enum.TryParse(value, out _groupContentMatchesBy))
                                _userPreferencesFileCorrupted = true;
                            break;
                        case ContentMatchesGroupByLineShowWholeLine_Name:
                            if (!bool.TryParse(value, out _contentMatchesGroupByLineShowWholeLine))
                                _userPreferencesFileCorrupted = true;
                            break;
                        case NextScheduledCheckForUpdatesAttempt_Name:
                            // An empty or unreadable date leaves no schedule and, unlike the other
                            // keys, does not flag corruption.
                            _nextScheduledCheckForUpdatesAttempt = null;
                            if (!string.IsNullOrWhiteSpace(value) && DateTime.TryParse(value, out tmpDate))
                                _nextScheduledCheckForUpdatesAttempt = tmpDate;
                            break;
                        // Unknown keys mark the file corrupted, as do lines rejected by
                        // TryParseLine, blank lines included; the read goes on either way.
                        default:
                            _userPreferencesFileCorrupted = true;
                            break;
                    }
                }
                else
                    _userPreferencesFileCorrupted = true;
        }

        private void Save()
        {
            lock (_criticalSection)
            {
                // Writes all six preferences as key=value lines in a fixed order: booleans as True
                // or False, the grouping by enum name, and the date by DateFormat, or empty when
                // none is set.
                using (StreamWriter sw = IsolatedStorageHelper.CreateStreamWriter(UserPreferencesFileName, UserPreferencesFileEncoding, IsolatedStorageHelper.Store.User))
                {
                    sw.WriteLine("{0}={1}", ShowButtonLabels_Name, _showButtonLabels);
                    sw.WriteLine("{0}={1}", GroupResults_Name, _groupResults);
                    sw.WriteLine("{0}={1}", GroupContentMatches_Name, _groupContentMatches);
                    sw.WriteLine("{0}={1}", GroupContentMatchesBy_Name, _groupContentMatchesBy.ToString());
                    sw.WriteLine("{0}={1}", ContentMatchesGroupByLineShowWholeLine_Name, _contentMatchesGroupByLineShowWholeLine);
                    // DateFormat keeps whole seconds and no time zone, so fractions of a second
                    // are lost, and the value is read back by DateTime.TryParse.
                    sw.WriteLine("{0}={1}", NextScheduledCheckForUpdatesAttempt_Name, _nextScheduledCheckForUpdatesAttempt != null ? ((DateTime)_nextScheduledCheckForUpdatesAttempt).ToString(DateFormat) : string.Empty);
                    sw.Close();
                }
            }
        }

        private static bool TryParseLine(string line, out string key, out string value)
        {
            key = value = null;
            // The key is everything before the first '=' and must not be empty; the value is the
            // rest and may be empty. E.g. "groupResults=True" gives key groupResults and value
            // True, while a line with no '=' or one starting with '=' fails.
            Match m = Regex.Match(line, @"^(?<key>[^=]+)=(?<value>.*)$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return false;

            key = m.Groups["key"].Value;
            value = m.Groups["value"].Value;
            return true;
        }

        /// <summary>
        /// Makes sure an instance exists before a setter writes to it. With no file, an instance
        /// holding defaults is built under the lock, after re-checking both conditions in case
        /// another thread created one or a file appeared. With a file, the file is loaded; if it
        /// proved corrupted and TryDeleteFile reports success, the partly read instance is replaced
        /// with defaults.
        /// </summary>
        private static void CreateInstance()
        {
            if (_instance != null)
                return;

            if (!IsolatedStorageHelper.Exists(UserPreferencesFileName, IsolatedStorageHelper.Store.User))
            {
                lock (_criticalSection)
                    if ((_instance == null) && !IsolatedStorageHelper.Exists(UserPreferencesFileName, IsolatedStorageHelper.Store.User))
                        _instance = new UserPreferencesHelper();
                return;
            }

            // If the user preferences were corrupted they were ignored, so we delete the file:
            TryGetInstance();
            if ((_userPreferencesFileCorrupted == true))
                lock (_criticalSection)
                    if ((_userPreferencesFileCorrupted == true) && IsolatedStorageHelper.TryDeleteFile(UserPreferencesFileName, IsolatedStorageHelper.Store.User))
                        _instance = new UserPreferencesHelper();
        }

        /// <summary>
        /// Loads with a double check: the existence test runs outside the lock, and _instance is
        /// tested again inside it, so only one thread reads the file. A corrupted file is deleted
        /// right after reading, yet the instance built from it is kept. Returns false only when no
        /// instance exists and no file was found.
        /// </summary>
        private static bool TryGetInstance()
        {
            if ((_instance == null) && IsolatedStorageHelper.Exists(UserPreferencesFileName, IsolatedStorageHelper.Store.User))
                lock (_criticalSection)
                    if (_instance == null)
                        using (StreamReader sr = IsolatedStorageHelper.CreateStreamReader(UserPreferencesFileName, UserPreferencesFileEncoding, IsolatedStorageHelper.Store.User))
                        {
                            _instance = new UserPreferencesHelper(sr);
                            sr.Close();
                            if ((_userPreferencesFileCorrupted == true))
                                IsolatedStorageHelper.TryDeleteFile(UserPreferencesFileName, IsolatedStorageHelper.Store.User);
                        }

            return _instance != null;
        }

        /// <summary>
        /// Writes the file only if preferences were loaded or set; otherwise nothing on disk
        /// changes.
        /// </summary>
        public static void SaveIfInstanced()
        {
            if (_instance != null)
                _instance.Save();
        }

        /// <summary>
        /// Listeners get only the event args and no sender, since the event is static.
        /// </summary>
        public static void OnUserPreferencesChanged(string preferenceKeyName)
        {
            if (_userPreferencesChanged != null)
                _userPreferencesChanged(new SearchTextFilePro.UserPreferencesChangedEventArgs(preferenceKeyName));
        }

        /// <summary>
        /// Raises a change for each of the five display preferences; the update-check time is not
        /// included.
        /// </summary>
        internal static void TriggerAllUserPreferencesChangedEvent()
        {
            OnUserPreferencesChanged(ShowButtonLabels_Name);
            OnUserPreferencesChanged(GroupResults_Name);
            OnUserPreferencesChanged(GroupContentMatchesBy_Name);
            OnUserPreferencesChanged(GroupContentMatches_Name);
            OnUserPreferencesChanged(ContentMatchesGroupByLineShowWholeLine_Name);
        }

        /// <summary>
        /// Deletes the file if present and drops the instance, so the getters return defaults until
        /// a setter builds a new one. If the file exists but cannot be deleted, it returns false
        /// and keeps the current instance. No change event is raised.
        /// </summary>
        internal static bool TryRestoreDefaults()
        {
            lock (_criticalSection)
            {
                if (IsolatedStorageHelper.Exists(UserPreferencesFileName, IsolatedStorageHelper.Store.User) && !IsolatedStorageHelper.TryDeleteFile(UserPreferencesFileName, IsolatedStorageHelper.Store.User))
                    return false;

                _instance = null;
                return true;
            }
        }
    }
}
