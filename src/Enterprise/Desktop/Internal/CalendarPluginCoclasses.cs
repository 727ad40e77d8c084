namespace AlraLios.Enterprise.Desktop.Internal
{
    // Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
    public interface BusinessCalendarDay : ISBusinessCalendarDay {}
    public interface BusinessCalendarDays : ISBusinessCalendarDays {}
    public interface Calendar : ISCalendar {}
    public interface GroupDescriptions : ISGroupDescriptions {}
    public interface GroupIDs : ISGroupIDs {}
}
