namespace SearchTextFilePro
{
    /// <summary>
    /// Tells whether files matching a name filter are searched or skipped.
    /// </summary>
    public enum NameFilterBehaviour
    {
        Search,
        Skip
    }
    #region Public delegates

    /// <summary>
    /// The Begin and End handlers below mark the start and end of work on each file or directory.
    /// </summary>
    public delegate void BeginFileSearchHandler(Searcher sender, BeginFileSearchEventArgs e);

    public delegate void EndFileSearchHandler(Searcher sender, EndFileSearchEventArgs e);

    public delegate void BeginDirectorySearchHandler(Searcher sender, BeginDirectorySearchEventArgs e);

    public delegate void EndDirectorySearchHandler(Searcher sender, EndDirectorySearchEventArgs e);

    /// <summary>
    /// Raised when a file cannot be searched, so the search can carry on with the next one.
    /// </summary>
    public delegate void CantSearchFileHandler(Searcher sender, CantSearchFileEventArgs e);

    /// <summary>
    /// Handles the <see cref="Searcher.CantOpenDirectory"/> and <see cref="Searcher.CantOpenFile"/> events.
    /// </summary>
    public delegate void FileSystemObjectExceptionHandler(Searcher sender, FileSystemObjectExceptionEventArgs e);

    /// <summary>
    /// Handles a file match event.
    /// </summary>
    public delegate void FileMatchFoundHandler(Searcher sender, FileMatchFoundEventArgs e);

    /// <summary>
    /// Handles a content match event.
    /// </summary>
    public delegate void ContentMatchFoundHandler(Searcher sender, ContentMatchFoundEventArgs e);
    #endregion
}
