using System;
using System.Collections.Generic;
using log4net;

namespace AlraLios.Shared.Search {
	public class SearchChildrenStrategy : ISearchStrategy {
		private IHasSearchableChildren m_parent;
		private static readonly ILog log = LogManager.GetLogger(typeof (SearchChildrenStrategy));

		public SearchChildrenStrategy(IHasSearchableChildren parent) {
			m_parent = parent;
		}

		/// <summary>
		/// Pops one index per level and hands the rest of the stack to that child. An empty or null
		/// path, or a bad index, yields null.
		/// </summary>
		public ISearchableTextElement GotoSearchHit(Stack<int> searchHit) {
			List<ISearchableElement> children = m_parent.GetSearchableChildren();
			ISearchableTextElement hitElement;
			if (searchHit != null && searchHit.Count != 0) {
				try {
					ISearchableElement child = children[searchHit.Pop()];
					ISearchStrategy next = child.GetSearchStrategy();
					hitElement = next.GotoSearchHit(searchHit);
				}
				catch (Exception e) {
					log.Error("Path not found", e);
					hitElement = null;
				}
			}
			else {
				hitElement = null;
			}
			return hitElement;
		}

		///<summary>
		///Recursive function that searches for text in an element and its searchable children, starting at the
		///child given by the top of the search path.
		///</summary>
		///<param name="searchPath">stack containing the path to the previous hit</param>
		/// <param name="searchOptions">Search options that control case and whole word matching</param>
		/// <param name="searchString">the text to search for</param>
		/// <returns>the path to the next hit, or null if there is none</returns>
		public SearchPath SearchForString(Stack<int> searchPath, SearchOptions searchOptions, string searchString) {
			// Only the top index is consumed here; the remaining stack goes to the first child
			// searched, so later children start from their beginning with an empty path.
			int firstChild = searchPath != null && searchPath.Count != 0 ? searchPath.Pop() : 0;
			List<ISearchableElement> subelements = m_parent.GetSearchableChildren();
			for (int i = firstChild; i < subelements.Count; i++) {
				ISearchableElement child = subelements[i];
				SearchPath path = child.GetSearchStrategy().SearchForString(searchPath, searchOptions, searchString);
				//if the child element found the 1st match
				if (path != null) {
					// Indices are pushed on the way back up, so the outermost index ends on top.
					path.Push(i);
					return path;
				}
			}
			return null;
		}
	}
}
