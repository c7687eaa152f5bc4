namespace SearchTextFilePro
{
    /// <summary>
    /// Raised by a Replacer when replacing text in one file fails.
    /// </summary>
    public delegate void FileReplacementFailedHandler(Replacer sender, FileReplacementFailedEventArgs e);

    /// <summary>
    /// Raised by a Replacer after one file's replacement finishes.
    /// </summary>
    public delegate void FileReplacementCompletedHandler(Replacer sender, FileReplacementCompletedEventArgs e);
}
