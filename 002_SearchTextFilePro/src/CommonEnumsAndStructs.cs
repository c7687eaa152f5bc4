namespace SearchTextFilePro
{
    /// <summary>
    /// Enums shared by the preferences
    /// </summary>
    public static class CommonEnumsAndStructs
    {
        /// <summary>
        /// User interface language
        /// </summary>
        public enum Language
        {
        }
    }
}
