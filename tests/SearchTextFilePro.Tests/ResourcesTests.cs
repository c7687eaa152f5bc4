using System;
using SearchTextFilePro.Resources;
using Xunit;

namespace SearchTextFilePro.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void TextsHoldEveryValueTheirCallsPass()
        {
            // Program.cs formats the unexpected licensing error with one argument only.
            Assert.Contains("'boom'", String.Format(GlobalStrings.strUnexpectedLicensingException, "boom"));
            // The main window shows removed results as "found - removed = left" in its counters.
            Assert.Equal("Content matches: 340 - 12 = 328", String.Format(SearcherControllerFormStrings.strStatusLabelContentMatches, "340 - 12 = 328"));
        }
    }
}
