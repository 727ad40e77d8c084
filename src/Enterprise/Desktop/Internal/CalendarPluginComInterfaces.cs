namespace AlraLios.Enterprise.Desktop.Internal
{
    // Native interfaces that the wrappers call; members as the wrappers use them.
    public interface ISBusinessCalendarDay
    {
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.CeDayOfWeek DayOfWeek { get; set; }
        int EndDay { get; set; }
        int EndMonth { get; set; }
        int EndYear { get; set; }
        int GroupID { get; set; }
        int StartDay { get; set; }
        int StartMonth { get; set; }
        int StartYear { get; set; }
        int WeekNumber { get; set; }
    }
}
