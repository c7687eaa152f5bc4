/*
 * Delegate signatures for events a FilesDeleter raises per file.
 */
namespace SearchTextFilePro
{
    public delegate void FileDeletionFailedHandler(FilesDeleter sender, FileDeletionFailedEventArgs e);

    public delegate void FileDeletedHandler(FilesDeleter sender, FileDeletedEventArgs e);
}
