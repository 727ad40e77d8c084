/*
 * Finds the next occurrence of a string in one text element, resuming after the previous hit when
 * a path is given. It returns a path that holds the hit offset and a snippet of the surrounding
 * text. GotoSearchHit ignores the path and returns the element, because a text element is where
 * every path ends.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace AlraLios.Shared.Search {
	public class SearchTextStrategy : ISearchStrategy {
		private ISearchableTextElement m_element;

		public SearchTextStrategy(ISearchableTextElement e) {
			m_element = e;
		}

		public ISearchableTextElement GotoSearchHit(Stack<int> searchHit) {
			return m_element;
		}

		public SearchPath SearchForString(Stack<int> prevPath, SearchOptions searchOptions, string searchString) {
			if (searchString == null) {
				return null;
			}

			string wholeString = m_element.getObjectText();
			// The display copy keeps the original case, since the lowered text is used only for
			// matching.
			string displayString = (string) wholeString.Clone();
			int charN = InitializeSearchState(prevPath, searchOptions, searchString, wholeString);

			//only do the to lower once.
			if (!searchOptions.IsMatchCase()) {
				wholeString = wholeString.ToLower();
				searchString = searchString.ToLower();
			}

			// Beginning of a hit. Scans the text for the 'searchString'. up to the end of the text
			while (ContinueSearching(wholeString, searchString, charN)) {
				charN = GetIndexInString(wholeString, searchString, charN);

				if (charN == -1) {
					break;
				}

				// With whole-word matching, an occurrence without word boundaries on both sides is
				// skipped, and scanning resumes one character later.
				if (CheckForMatchWholeWord(searchOptions, searchString, wholeString, charN)) {
					//create context
					SearchPath path = new SearchPath();
					path.Push(charN);
					int contextbuffer = 20;
					// The snippet is taken from up to 20 characters on each side of the hit. For a
					// hit at 30 of length 5 in 100 characters, the snippet runs from 10 to 55, and
					// the hit lies at 20 to 25 inside it.
					int startIndex = Math.Max(0, charN - contextbuffer);
					int endIndex = Math.Min(wholeString.Length, charN + searchString.Length + contextbuffer);
					string displayContext = displayString.Substring(startIndex, endIndex - startIndex);

					int hitStart = charN - startIndex;
					int hitEnd = hitStart + searchString.Length;

					path.ContextHitEnd = hitEnd;
					path.ContextHitStart = hitStart;
					path.ContextString = displayContext;

					return path;
				}

				charN++; // move past this occurrence
			}
			return null;
		}

		private bool ContinueSearching(string wholeString, string targetString, int charN) {
			return charN + targetString.Length <= wholeString.Length;
		}

		private int GetIndexInString(string wholeString, string targetString, int charN) {
			return wholeString.IndexOf(targetString, charN);
		}

		private bool CheckForMatchWholeWord(SearchOptions searchOptions, string targetString, string wholeString,
			int charN) {
			if (searchOptions.IsMatchWholeWord()) {
				// When case is ignored, both strings are already lowercased, so the regex needs no
				// case option. The match must begin exactly at charN.
				string pattern = "\\b" + Regex.Escape(targetString) + "\\b";
				Regex reg = new Regex(pattern);
				Match match = reg.Match(wholeString, charN);
				return match.Success && match.Index == charN;
			}
			return true;
		}

		private int InitializeSearchState(Stack<int> searchHit, SearchOptions searchOptions, string searchString,
			string wholeString) {
			// The scan resumes past the previous hit: a hit at 10 for "abc" resumes at 12, and one
			// for "a" resumes at 11. With no path, the scan starts at 0.
			int charN = 0;
			if (searchHit != null && searchHit.Count > 0) {
				charN = searchHit.Pop();
				if (searchString.Length == 1) {
					charN++;
				}
				else {
					charN += searchString.Length - 1;
				}
			}
			return charN;
		}
	}
}
