/*
 * Tests SearchCriteria's XML persistence, its simple form and its HTML summary. Criteria saved
 * with SaveAsXml must load back equal through TryLoad and the schema reader from Manager, and
 * broken files must fail with a message. EveryMember sets every setting, so a member lost along
 * the way shows up as an inequality. Each test instance works in its own temporary folder, which
 * Dispose deletes along with its contents.
 */
using System;
using System.IO;
using System.Text;
using SearchTextFilePro.Resources;
using Xunit;

namespace SearchTextFilePro.Tests
{
    public class SearchCriteriaTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "SearchCriteriaTests." + Guid.NewGuid());

        public SearchCriteriaTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        // Advanced criteria setting every member, with values that are easy to lose in a file:
        // a content pattern of spaces, an empty replacement, markup characters.
        private static SearchCriteria EveryMember()
        {
            SearchCriteria c = new SearchCriteria(true);
            c.PathsToSearch.Add("/tmp/a <b> & c");
            c.PathsToSearch.Add("/tmp/d");
            c.SubfoldersRecursion = false;
            c.MaxRecursionDepth = 0;
            c.BacktrackAtFirstMatch = true;
            c.FolderNameFilters.Add(new NameFilter(new Pattern(PatternType.RegularExpression, "^(obj|bin)$"), NameFilterBehaviour.Skip));
            c.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "*.cs"), NameFilterBehaviour.Search));
            c.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.ExactMatch, "old.txt"), NameFilterBehaviour.Skip));
            c.ContentPattern = new Pattern(PatternType.ExactMatch, "  ");
            c.ContentPatternCaseSensitive = true;
            c.ContentPatternMatchEntireWordsOnly = true;
            c.ContentPatternSkipFileAfterFirstMatch = true;
            c.ContentPatternFileEncoding = Encoding.GetEncoding(1252);
            c.ReplacementExpression = "";
            return c;
        }

        /// <summary>
        /// Each call writes to a new GUID-named file, so a load never reads an earlier call's text.
        /// </summary>
        private bool TryLoad(string xml, out SearchCriteria loaded, out Exception error)
        {
            string path = Path.Combine(_folder, Guid.NewGuid() + ".xml");
            File.WriteAllText(path, xml);
            return SearchCriteria.TryLoad(path, Manager.GetSearchCriteriaFileSchemaXmlReader(), out loaded, out error);
        }

        [Fact]
        public void SavedCriteriaLoadBackEqual()
        {
            // Default criteria leave out every optional element; the others use them all.
            foreach (SearchCriteria criteria in new[] { EveryMember(), new SearchCriteria() })
            {
                string path = Path.Combine(_folder, "criteria.xml");
                criteria.SaveAsXml(path);
                SearchCriteria loaded;
                Exception error;
                // On failure, the load error's message becomes the assertion message.
                Assert.True(SearchCriteria.TryLoad(path, Manager.GetSearchCriteriaFileSchemaXmlReader(), out loaded, out error), error == null ? null : error.Message);
                // Equal must compare every member for a lost setting to fail here.
                Assert.Equal(criteria, loaded);
            }
        }

        [Fact]
        public void InvalidFilesFailToLoadWithAMessage()
        {
            string path = Path.Combine(_folder, "criteria.xml");
            EveryMember().SaveAsXml(path);
            // The text of a valid save; each bad file below differs from it by a single edit.
            string valid = File.ReadAllText(path);
            // An undeclared root, a boolean spelled as xs:boolean, a regular expression that does
            // not parse.
            foreach (string xml in new[] { "<criteria/>", valid.Replace(">True<", ">true<"), valid.Replace("^(obj|bin)$", "^(obj") })
            {
                SearchCriteria loaded;
                Exception error;
                Assert.False(TryLoad(xml, out loaded, out error));
                Assert.Null(loaded);
                Assert.False(string.IsNullOrEmpty(error.Message));
            }
        }

        [Fact]
        public void SimpleFormShowsWhatConvertToSimpleGives()
        {
            // Criteria within what the simple form keeps: one path, one wildcard file filter, an
            // exact pattern with case sensitivity, and a replacement. The last assertion confirms
            // it is lossless.
            SearchCriteria simpleable = new SearchCriteria(true);
            simpleable.PathsToSearch.Add("/tmp");
            simpleable.FileNameFilters.Add(new NameFilter(new Pattern(PatternType.FileSystemNamePattern, "*.txt"), NameFilterBehaviour.Search));
            simpleable.ContentPattern = new Pattern(PatternType.ExactMatch, " ");
            simpleable.ContentPatternCaseSensitive = true;
            simpleable.ReplacementExpression = "";
            // A replacement needs a content pattern: the simple form drops one without it.
            SearchCriteria replacementOnly = new SearchCriteria(true);
            replacementOnly.ReplacementExpression = "x";

            using (EditSearchCriteriaSimpleForm form = new EditSearchCriteriaSimpleForm())
            {
                foreach (SearchCriteria criteria in new[] { simpleable, replacementOnly, EveryMember() })
                {
                    // Setting and then reading the form must give ConvertToSimple's result, and
                    // converting that back must equal the original exactly when
                    // IsSimpleableWithoutLoss is true.
                    form.DisplayedSearchCriteria = criteria;
                    SearchCriteria shown = form.DisplayedSearchCriteria;
                    Assert.Equal(criteria.ConvertToSimple(), shown);
                    Assert.Equal(criteria.IsSimpleableWithoutLoss(), shown.ConvertToAdvanced().Equals(criteria));
                }
            }
            Assert.True(simpleable.IsSimpleableWithoutLoss());
        }

        [Fact]
        public void HtmlSummaryHoldsPathsFiltersAndPattern()
        {
            SearchCriteria criteria = EveryMember();
            // EveryMember's pattern is only spaces; a word gives the check below something
            // distinct to find.
            criteria.ContentPattern.Expression = "needle";
            string html = criteria.AsHtml();
            // The first path must appear with <, > and & written as HTML entities.
            foreach (string text in new[] { "/tmp/a &lt;b&gt; &amp; c", "/tmp/d", "^(obj|bin)$", "*.cs", "old.txt", "needle" })
            {
                Assert.Contains(text, html);
            }
        }
    }
}
