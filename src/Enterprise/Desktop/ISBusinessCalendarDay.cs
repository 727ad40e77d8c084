/*
 * Public contract for one calendar entry: its start and end date parts, week number, weekday and
 * group ID, each readable and writable.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;

	public interface ISBusinessCalendarDay
	{
		int StartYear{get ; set;}
		int StartMonth{get ; set;}
		int StartDay{get ; set;}
		int EndYear{get ; set;}
		int EndMonth{get ; set;}
		int EndDay{get ; set;}
		int WeekNumber{get ; set;}
		CeDayOfWeek DayOfWeek{get ; set;}
		int GroupID{get ; set;}
	}
}
