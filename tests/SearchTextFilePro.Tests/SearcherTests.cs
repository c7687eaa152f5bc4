/*
 * Runs Searcher over a temporary tree of known files and compares what its events report with
 * expected lists. Some file names hold regex and wildcard characters, and some files sit under sub
 * and obj to exercise recursion and folder filters. AssertFound records one entry per file match
 * and one per content match, sorts both lists ordinally so event order does not matter, and also
 * requires that no errors occurred.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SearchTextFilePro.Tests
{
    public class SearcherTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), "SearcherTests-" + Guid.NewGuid());

        public SearcherTests()
        {
            Write("a.txt", "hello world\nfoo bar foo\n");
            Write("data.txt", "nothing here\n");
            Write("c++x.cpp", "x\n");
            // Sits beside report1.txt, so a pattern reading the brackets as a character class
            // would match that file too.
            Write("report[1].txt", "x\n");
            Write("report1.txt", "x\n");
            Write(Path.Combine("sub", "b.cs"), "foo();\n");
            Write(Path.Combine("obj", "d.txt"), "foo\n");
        }

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        private void Write(string name, string text)
        {
            string path = Path.Combine(_root, name);
            // For a name at the root, this creates the root folder itself, which nothing else
            // does.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        private SearchCriteria Criteria(Pattern contentPattern, params NameFilter[] fileNameFilters)
        {
            SearchCriteria criteria = new SearchCriteria(true) { ContentPattern = contentPattern };
            criteria.PathsToSearch.Add(_root);
            criteria.FileNameFilters.AddRange(fileNameFilters);
            return criteria;
        }

        private static NameFilter Filter(PatternType type, string expression, NameFilterBehaviour behaviour = NameFilterBehaviour.Search)
        {
            return new NameFilter(new Pattern(type, expression), behaviour);
        }

        /// <summary>Runs the search and checks it found "relative path" per matched file, and "relative path:line:start" per content match.</summary>
        private void AssertFound(SearchCriteria criteria, params string[] expected)
        {
            List<string> found = new List<string>();
            Searcher searcher = new Searcher(criteria);
            // Drops the root and its separator, leaving a path relative to the test folder.
            searcher.FileMatchFound += (s, e) => found.Add(e.FileInfo.FullName.Substring(_root.Length + 1));
            searcher.ContentMatchFound += (s, e) => found.Add(e.FileInfo.FullName.Substring(_root.Length + 1) + ":" + e.MatchInfo.LineNumber + ":" + e.MatchInfo.StartPosition);
            searcher.Start();
            Assert.Equal(0, searcher.ErrorsCounter);
            found.Sort(StringComparer.Ordinal);
            Array.Sort(expected, StringComparer.Ordinal);
            Assert.Equal(expected, found);
        }

        [Fact]
        public void SearchFindsFilesAndMatchesByNameTextAndRegex()
        {
            string d = Path.Combine("obj", "d.txt"), b = Path.Combine("sub", "b.cs");
            SearchCriteria byName = Criteria(null, Filter(PatternType.FileSystemNamePattern, "*.txt"));
            // With no content pattern, only file matches are raised: here every .txt file,
            // including the one under obj.
            AssertFound(byName, "a.txt", "data.txt", d, "report[1].txt", "report1.txt");

            byName.FolderNameFilters.Add(Filter(PatternType.ExactMatch, "obj", NameFilterBehaviour.Skip));
            AssertFound(byName, "a.txt", "data.txt", "report[1].txt", "report1.txt");

            SearchCriteria byText = Criteria(new Pattern(PatternType.ExactMatch, "foo"));
            // Lines count from 1 and start positions from 0, as the second line of a.txt shows.
            AssertFound(byText, "a.txt", "a.txt:2:0", "a.txt:2:8", d, d + ":1:0", b, b + ":1:0");

            byText.SubfoldersRecursion = false;
            // Without recursion, only the root's a.txt holds foo.
            AssertFound(byText, "a.txt", "a.txt:2:0", "a.txt:2:8");

            // The escaped parentheses make this match foo() in b.cs, not the bare foo elsewhere.
            SearchCriteria byRegex = Criteria(new Pattern(PatternType.RegularExpression, @"fo+\(\)"));
            AssertFound(byRegex, b, b + ":1:0");

            // A Skip file filter excludes every .txt file, leaving only b.cs.
            SearchCriteria skipping = Criteria(new Pattern(PatternType.ExactMatch, "foo"), Filter(PatternType.FileSystemNamePattern, "*.txt", NameFilterBehaviour.Skip));
            AssertFound(skipping, b, b + ":1:0");
        }

        [Fact]
        public void NameFiltersMatchOnlyTheNamesTheySpell()
        {
            // Regex characters in a wildcard are literal; an exact name is the whole name.
            AssertFound(Criteria(null, Filter(PatternType.FileSystemNamePattern, "c++*.cpp")), "c++x.cpp");
            AssertFound(Criteria(null, Filter(PatternType.FileSystemNamePattern, "report[1].txt")), "report[1].txt");
            AssertFound(Criteria(null, Filter(PatternType.ExactMatch, "a.txt")), "a.txt");
        }
    }
}
