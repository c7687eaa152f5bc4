/*
 * Wraps assembly-scoped isolated storage, choosing the per-user or per-machine store on every
 * call. It supports existence checks, deletion, and opening text readers and writers on files
 * there. Callers choose the store through the Store enum and must pass the same value for writing
 * and reading a file.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Text;

namespace SearchTextFilePro.Licensing
{
    public static class IsolatedStorageHelper
    {
        public enum Store { User, Machine }
        
        private static IsolatedStorageFile GetStore(Store store)
        {
            return store == Store.User ? IsolatedStorageFile.GetUserStoreForAssembly() : IsolatedStorageFile.GetMachineStoreForAssembly();
        }

        public static bool Exists(string filename, Store store)
        {
            // GetFileNames treats the name as a search pattern, so wildcard characters could match
            // other files; any single match means true.
            foreach (string n in GetStore(store).GetFileNames(filename))
            {
                return true;
            }
            return false;
        }

        public static bool TryDeleteFile(string filename, Store store)
        {
            try
            {
                GetStore(store).DeleteFile(filename);
                return true;
            }
            catch (IsolatedStorageException)
            {
                // Only IsolatedStorageException becomes false; other exceptions propagate to the
                // caller.
                return false;
            }
        }

        public static StreamWriter CreateStreamWriter(string filename, Encoding encoding, Store store)
        {
            // FileMode.Create truncates an existing file. The writer owns the stream, so disposing
            // the writer also closes the file.
            return new StreamWriter(new IsolatedStorageFileStream(filename, FileMode.Create, GetStore(store)), encoding);
        }

        public static StreamReader CreateStreamReader(string filename, Encoding encoding, Store store)
        {
            // FileMode.Open throws if the file is absent, so callers check Exists first.
            return new StreamReader(new IsolatedStorageFileStream(filename, FileMode.Open, GetStore(store)), encoding);
        }
    }
}
