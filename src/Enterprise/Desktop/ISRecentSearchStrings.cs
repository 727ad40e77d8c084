/*
 * Declares a list of recent search strings indexed by an object key. Entries are added from a
 * query term, and the list has a count and a maximum count that can be read and set.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Desktop.Internal;

namespace AlraLios.Enterprise.Desktop
{
	public interface ISRecentSearchStrings
	{
		RecentSearchString this[object index] { get; }
		RecentSearchString AddSearchString(string queryTerm);
		int GetMax();
		void SetMax(int maxCount);
		int Count { get; }
	}
}
