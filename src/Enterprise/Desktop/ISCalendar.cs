/*
 * Public contract implemented by Calendar, covering day queries, range and group removal,
 * locale-dependent text, file lists, the day collection and group lookups. The
 * Calendar(ISCalendar) constructor casts its argument back to Calendar, so an argument of any
 * other implementing type throws InvalidCastException there.
 */
namespace AlraLios.Enterprise.Desktop
{
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;

	public interface ISCalendar
	{
		bool RunDay(int inDay, int inMonth, int inYear);
		void Remove(int inStartDay, int inStartMonth, int inStartYear, int inEndDay, int inEndMonth, int inEndYear);
		void RemoveGroup(int groupID);
		bool MoreThanOneDay(int groupID);
		string GetDeltaEx(int nDeltaFlags);
		string GetMLTitle(int lLocaleVal);
		string GetMLTitleEx(int lLocaleVal, bool bFallBack);
		string GetMLDescription(int lLocaleVal);
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
		Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
		BusinessCalendarDays Days{get ;}
		GroupIDs GetGroupIDs(int inDay, int inMonth, int inYear);
		GroupDescriptions GetGroupDescriptions(int groupID);
	}
}
