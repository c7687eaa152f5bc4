using Microsoft.WindowsAPICodePack.Taskbar;

namespace SearchTextFilePro
{
    /// <summary>
    /// Contains the application preferences
    /// </summary>
    public class ApplicationPreferences
    {
        /// <summary>
        /// Size of url preview caching system
        /// </summary>
        public int UrlPreviewCachingSystemSize = 5;

        /// <summary>
        /// URL preview delay
        /// </summary>
        public int UrlPreviewDelayMilliseconds = 300;

        /// <summary>
        /// Limit the number of results per file
        /// </summary>
        public bool LimitNumberOfResultsPerFile = false;

        /// <summary>
        /// Max number of results per file
        /// </summary>
        public int MaxNumberOfResultsPerFile = 10;

        /// <summary>
        /// Skip files larger than this
        /// </summary>
        public ulong MaxFilesMegabytesToOpen = 200;

        /// <summary>
        /// Warn only if operation runs for at least this amount of time
        /// </summary>
        public int WarnIfOpenOperationTakesMoreThanSeconds = 5;

        /// <summary>
        /// Maximum file size in megabytes to render as html
        /// </summary>
        public int MaximumFileSizeMegabytesToRenderAsHtml = 1;

        /// <summary>
        /// Enable multi-threaded search
        /// </summary>
        public bool MultiThreadedSearch = true;

        /// <summary>
        /// Static instance
        /// </summary>
        public static ApplicationPreferences Instance;

        /// <summary>
        /// Language preference
        /// </summary>
        public CommonEnumsAndStructs.Language Language;

        /// <summary>
        /// Add or replace leading path with...
        /// </summary>
        public string AddOrReplaceLeadingPathWith;

        /// <summary>
        /// Should we autoselect-filtered-exclusions?
        /// </summary>
        public bool AutoselectExcludeByMaskFilters = true;

        /// <summary>
        /// Contains the last unused program generated exception number
        /// </summary>
        public int LastUsedProgramGeneratedExceptionNumber = 0;

        /// <summary>
        /// Default match engine behaviour
        /// </summary>
        public bool DefaultMatchMultiLine;

        /// <summary>
        /// Default caseSensitive
        /// </summary>
        public bool DefaultCaseSensitive;

        /// <summary>
        /// Default entireWordsOnly
        /// </summary>
        public bool DefaultEntireWordsOnly;

        /// <summary>
        /// Default always display full content
        /// </summary>
        public bool DefaultAlwaysDisplayFullContent;

        /// <summary>
        /// When cloning, also generate new names
        /// </summary>
        public bool CloneAlsoGeneratesNewNames = false;

        /// <summary>
        /// Write content as XHTML
        /// </summary>
        public bool WriteContentAsXhtml;
    }
}
