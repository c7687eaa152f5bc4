/*
 * Tests ExportResultsHelper against real files written to a temporary folder. One test exports two
 * matched files in each of four formats and checks what each output holds. The other renders one
 * file's matches as an HTML stream, checks its spans and the progress it reports, then reads the
 * browser instancer's stream for a file saved in another encoding. The constructor creates the
 * folder and Dispose deletes it with everything in it, so each test instance works in a folder of
 * its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace SearchTextFilePro.Tests
{
    public class ExportResultsHelperTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps this folder apart from those of other tests and runs.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "ExportResultsHelperTests-" + Guid.NewGuid());

        public ExportResultsHelperTests()
        {
            Directory.CreateDirectory(_root);
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        /// <summary>
        /// Writes the text first so the FileInfo names a real file, then wraps the given matches as
        /// the result's match list; the tag is built with UTF-8 as its encoding.
        /// </summary>
        private SearcherControllerForm.ListViewItemTag Result(string name, string text, params ContentMatchInfo[] matches)
        {
            string path = Path.Combine(_root, name);
            File.WriteAllText(path, text);
            return new SearcherControllerForm.ListViewItemTag(new FileInfo(path), Encoding.UTF8) { Matches = new List<ContentMatchInfo>(matches) };
        }

        [Fact]
        public void ExportWritesEveryFormatWithTheCriteriaAndMatches()
        {
            SearchCriteria criteria = new SearchCriteria(true) { ContentPattern = new Pattern(PatternType.ExactMatch, "needle"), ReplacementExpression = "pin" };
            criteria.PathsToSearch.Add(_root);
            SearcherControllerForm.ListViewItemTag[] results = {
                Result("first.txt", "a needle\n", new ContentMatchInfo(1, 2, "needle", "pin", "a needle")),
                Result("second.txt", "x\nneedle & needle\n", new ContentMatchInfo(2, 0, "needle", "pin", "needle & needle"), new ContentMatchInfo(2, 9, "needle", "pin", "needle & needle")) };

            // Each format holds the files and the second file's second match.
            Dictionary<ExportResultsFormat, string> expected = new Dictionary<ExportResultsFormat, string> {
                { ExportResultsFormat.Txt, "    Line 2, position 9" + Environment.NewLine + "    Matched text: needle" + Environment.NewLine + "    Replacement text: pin" },
                { ExportResultsFormat.Csv, string.Join(ExportResultsHelper.CsvDelimiter, "2", "9", "\"needle\"", "\"pin\"") },
                { ExportResultsFormat.Xml, "<contentMatchInfo lineNumber=\"2\" startPosition=\"9\">" },
                { ExportResultsFormat.Html, "<span class=\"Matched\" extendedInfos=\"Line 2, position 9, length 6\"" } };
            // Each format writes its own file named after the enum value, such as export.Html,
            // which the last assertion reads back.
            foreach (ExportResultsFormat format in expected.Keys)
            {
                string output = Path.Combine(_root, "export." + format);
                // ItemsToBeExported equals the number of results, so both files are expected in
                // every output.
                ExportResultsHelper helper = new ExportResultsHelper(format) { SearchCriteria = criteria, Results = results, ItemsToBeExported = results.Length, OutputFileName = output };
                helper.Start();

                // Error is checked before the output is read, so a failed export shows up here
                // rather than as a missing file.
                Assert.Null(helper.Error);
                string text = File.ReadAllText(output);
                Assert.Contains(results[0].MatchedFileInfo.FullName, text);
                Assert.Contains(results[1].MatchedFileInfo.FullName, text);
                Assert.Contains(expected[format], text);
            }
            // The report shows the criteria too.
            Assert.Contains("<td>Exact match: <span class=\"text\">needle</span></td>", File.ReadAllText(Path.Combine(_root, "export.Html")));
        }

        [Fact]
        public void MatchedFileViewTagsEachMatchAndReportsProgressUpToTheEnd()
        {
            SearcherControllerForm.ListViewItemTag result = Result("file.txt", "  one needle\nnone\nneedle needle\n",
                new ContentMatchInfo(1, 6, "needle", "", "  one needle"), new ContentMatchInfo(3, 0, "needle", "pin", "needle needle"), new ContentMatchInfo(3, 7, "needle", "pin", "needle needle"));
            // This format writes to OutputHtmlStream instead of a file; ShowReplacementText makes
            // each match carry a Replacement span.
            ExportResultsHelper helper = new ExportResultsHelper(ExportResultsFormat.MatchedFileHtmlStream) { MatchedFileName = result.MatchedFileInfo.FullName, Matches = result.Matches, ItemsToBeExported = 3, ShowReplacementText = true };
            List<int?> progress = new List<int?>();
            helper.AsyncTaskProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            helper.Start();

            string html = helper.OutputHtmlStream.ReadToEnd();
            // Lines keep their spaces, and each replacement directly follows its match.
            Assert.Contains(">1</span><span class=\"Unmatched\" extendedInfos=\"Line 1, position 0, length 6\" title=\"Unmatched text\">  one </span>", html);
            // All three matches are followed by a Replacement span, including the first, whose
            // replacement text is empty.
            Assert.Equal(3, Regex.Matches(html, "<span class=\"Matched\"[^>]*>needle</span><span class=\"Replacement\"").Count);
            // The last reported percentage is 100 and none goes beyond it.
            Assert.Equal(100, progress[progress.Count - 1]);
            Assert.DoesNotContain(progress, p => p > 100);

            // A match found without a replacement expression has no replacement text to show.
            helper = new ExportResultsHelper(ExportResultsFormat.MatchedFileHtmlStream) { MatchedFileName = result.MatchedFileInfo.FullName, Matches = new[] { new ContentMatchInfo(2, 0, "none", null, "none") }, ItemsToBeExported = 1 };
            helper.Start();
            // Only the matched word is checked here; this helper has ShowReplacementText left
            // unset.
            Assert.Contains(">none</span>", helper.OutputHtmlStream.ReadToEnd());

            // The browser's view reads the whole file in the encoding its search used.
            File.WriteAllBytes(result.MatchedFileInfo.FullName, Encoding.GetEncoding(1252).GetBytes("caf\u00E9\nneedle\n"));
            // The instancer gets the same 1252 encoding, and its private _htmlStream is read
            // through FormDriver to check that the é comes out intact.
            ContentMatchesBrowserFormInstancer instancer = new ContentMatchesBrowserFormInstancer(result.MatchedFileInfo.FullName, Encoding.GetEncoding(1252),
                new[] { new ContentMatchInfo(2, 0, "needle", null, "needle") }, 1, false, null);
            Assert.Contains(">caf\u00E9</span>", FormDriver.Get<TextReader>(instancer, "_htmlStream").ReadToEnd());
        }
    }
}
