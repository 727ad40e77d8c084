/*
 * Declares a list of recent documents indexed by an object key. Entries are added from a document
 * ID and kind string and removed by ID, with a bool result. The list also has a count, an action
 * type and a maximum count that can be read and set.
 */
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Desktop.Internal;

namespace AlraLios.Enterprise.Desktop
{
	public interface ISRecentDocuments
	{
		RecentDocument this[object index] { get; }
		RecentDocument AddRecentDoc(int docID, string kind);
		bool RemoveDocByID(int docID);
		int GetMax();
		void SetMax(int maxCount);
		int Count { get; }
		CeRecentActionType ActionType { get; }
	}
}
