namespace SearchTextFilePro
{
    /// <summary>
    /// How a name or content pattern is matched against text.
    /// </summary>
    public enum PatternType
    {
        ExactMatch, ApproximateMatch, FileSystemNamePattern, RegularExpression
    }

    /// <summary>
    /// Output formats for exporting search results.
    /// </summary>
    public enum ExportResultsFormat
    {
        Txt,
        Csv,
        Xml,
        Html,
        MatchedFileXml,
        MatchedFileHtmlStream
    }
}
