/*
 * Checks that Replacer writes each file back in the encoding it was read in, using one 8-bit file
 * and one UTF-16 file. A search runs first, and its events fill two dictionaries keyed by full
 * path: the encoding of each matched file and that file's content matches. These then become the
 * replacer's per-file replacements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace SearchTextFilePro.Tests
{
    public class ReplacerTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "ReplacerTests-" + Guid.NewGuid());

        public ReplacerTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        [Fact]
        public void ReplacementKeepsEachFilesEncoding()
        {
            Encoding latin = Encoding.GetEncoding(1252);
            // Little-endian UTF-16 with a byte order mark, so WriteAllText puts its preamble at
            // the start of the file.
            Encoding utf16 = new UnicodeEncoding(false, true);
            string eightBit = Path.Combine(_root, "latin.txt"), sixteenBit = Path.Combine(_root, "utf16.txt");
            File.WriteAllText(eightBit, "café foo\n", latin);
            File.WriteAllText(sixteenBit, "naïve foo\n", utf16);

            // The search reads 8-bit files in the chosen encoding; the UTF-16 byte order mark overrides it.
            SearchCriteria criteria = new SearchCriteria(true) { ContentPattern = new Pattern(PatternType.ExactMatch, "foo"), ReplacementExpression = "bär", ContentPatternFileEncoding = latin };
            criteria.PathsToSearch.Add(_root);
            Dictionary<string, Encoding> encodings = new Dictionary<string, Encoding>();
            Dictionary<string, List<ContentMatchInfo>> matches = new Dictionary<string, List<ContentMatchInfo>>();
            Searcher searcher = new Searcher(criteria);
            // The content-match handler looks up the list by full path, so a file's match must be
            // raised before that file's content matches.
            searcher.FileMatchFound += (s, e) => { encodings.Add(e.FileInfo.FullName, e.FileEncoding); matches.Add(e.FileInfo.FullName, new List<ContentMatchInfo>()); };
            searcher.ContentMatchFound += (s, e) => matches[e.FileInfo.FullName].Add(e.MatchInfo);
            searcher.Start();

            Replacer replacer = new Replacer(false, Replacer.StandardBackupFileExtension);
            // The UTF-16 file is given no encoding: its byte order mark is enough.
            replacer.AddReplacement(eightBit, matches[eightBit], encodings[eightBit]);
            replacer.AddReplacement(sixteenBit, matches[sixteenBit]);
            replacer.Start();

            Assert.Equal(2, replacer.FilesUpdated);
            Assert.Equal(latin.GetBytes("café bär\n"), File.ReadAllBytes(eightBit));
            // The UTF-16 file must keep its byte order mark before the replaced text, while the
            // 8-bit file has no preamble at all.
            Assert.Equal(Concat(utf16.GetPreamble(), utf16.GetBytes("naïve bär\n")), File.ReadAllBytes(sixteenBit));
        }

        /// <summary>
        /// Returns a new array holding a followed by b.
        /// </summary>
        private static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            a.CopyTo(result, 0);
            b.CopyTo(result, a.Length);
            return result;
        }
    }
}
