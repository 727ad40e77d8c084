/*
 * Declares a dual, dispatchable COM interface that holds only the calendar operations: the Days
 * collection, whether a date runs, removing dates or groups, and looking up groups by date. Its
 * dispatch ids 101 to 107 match the calendar members of ISCalendar, and calls bind through the
 * vtable in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [TypeLibType(4160)]
  [Guid("94FAA01D-F58D-4611-97ED-2824CD3D2B25")]
  [ComImport]
  public interface ISCalendarBase
  {
    [DispId(101)]
    BusinessCalendarDays Days { [DispId(101), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(102)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool RunDay([In] int inDay, [In] int inMonth, [In] int inYear);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(103)]
    void Remove([In] int inStartDay, [In] int inStartMonth, [In] int inStartYear, [In] int inEndDay, [In] int inEndMonth, [In] int inEndYear);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(104)]
    void RemoveGroup(int GroupID);

    /// <summary>
    /// IndexerName gives the three-int indexer the COM property name GroupIDs, so C# reads it as
    /// calendar[day, month, year].
    /// </summary>
    [IndexerName("GroupIDs")]
    [DispId(105)]
    GroupIDs this[[In] int inDay, [In] int inMonth, [In] int inYear] { [DispId(105), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(106)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    GroupDescriptions get_GroupDescriptions([In] int GroupID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    [DispId(107)]
    bool MoreThanOneDay([In] int GroupID);
  }
}
