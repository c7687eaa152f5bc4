/*
 * Recomputes the replacement text of each stored content match when the replacement expression
 * changes, running as an AsyncTask. The constructor builds the content regex once, with the case
 * and whole-word options the search used. DoTask then applies it to the matches in list order and
 * reports progress.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SearchTextFilePro
{
	/// <summary>
	/// Recalculates all replacement results in case when the replacement expression changes.
	/// </summary>
	public class ReplacementExpressionModifier : AsyncTask
	{
		private IList<ContentMatchInfo> _matches;
		private Regex _contentPatternRegex;
		private string _newReplacementExpression;
		/// <summary>
		/// ctor
		/// </summary>
		public ReplacementExpressionModifier(IList<ContentMatchInfo> matches,
											 Pattern contentPattern,
											 bool contentPatternCaseSensitive,
											 bool contentPatternMatchEntireWordsOnly,
											 string newReplacementExpression)
		{
			_matches = matches;
			_contentPatternRegex = contentPattern.AsRegex(contentPatternCaseSensitive, contentPatternMatchEntireWordsOnly);
			_newReplacementExpression = newReplacementExpression;
		}
		protected override void DoTask()
		{
			for (int i = 0; i < _matches.Count; i++)
			{
				ContentMatchInfo match = _matches[i];
				match.ReplacementText = _contentPatternRegex.Replace(match.MatchedText, _newReplacementExpression);
				// Reports percent done after item i. With 3 matches it reports 33, 66 and 100, and
				// an empty list reports nothing.
				OnAsyncTaskProgressChanged((int)((100f * (i + 1)) / _matches.Count));
			}
		}
	}
}
