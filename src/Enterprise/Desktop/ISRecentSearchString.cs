/*
 * Declares read access to a saved query term and its last-searched time.
 */
using System;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise;


namespace AlraLios.Enterprise.Desktop
{
	public interface ISRecentSearchString
	{
		string GetQueryTerm();
		DateTime GetLastSearched();
	}
}
