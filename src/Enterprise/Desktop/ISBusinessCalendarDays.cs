/*
 * Public contract implemented by BusinessCalendarDays. The
 * BusinessCalendarDays(ISBusinessCalendarDays) constructor casts its argument back to
 * BusinessCalendarDays, so an argument of any other implementing type throws InvalidCastException
 * there.
 */
namespace AlraLios.Enterprise.Desktop
{
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;

	public interface ISBusinessCalendarDays
	{
		BusinessCalendarDay this[object index]{get ;}
		BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek, int weekOfMonth, int groupID);
		BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek, int weekOfMonth);
		BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear, CeDayOfWeek dayOfWeek);
		BusinessCalendarDay Add(int startDay, int startMonth, int startYear, int endDay, int endMonth, int endYear);
		void Delete(object dayToDelete);
		int Count{get ;}
		int NextGroupID{get ;}
	}
}
