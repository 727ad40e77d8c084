/*
 * Declares the COM interface for the collection of business calendar days. It joins an enumerator
 * (Next, Reset, Skip, Clone, GetEnumerator) with Add and Delete for editing, and with Count,
 * NextGroupID and an indexer for lookup. TypeLibType 4160 combines the dual and dispatchable
 * flags, so calls bind through the vtable in declaration order, and moving or inserting a member
 * shifts the slots of every member after it.
 */
using AlraLios.Enterprise.Internal;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
  [TypeLibType(4160)]
  [Guid("491629BC-951B-4862-A8B8-5F7ABAF341FE")]
  [ComImport]
  public interface ISBusinessCalendarDays : IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(1)]
    void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface), Out] out BusinessCalendarDay CalendarDay, [Out] out int NumberReturned);

    [DispId(2)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Reset();

    [TypeLibFunc((short) 65)]
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Skip([In] int NumDays);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [TypeLibFunc((short) 65)]
    BusinessCalendarDays Clone();

    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DispId(-4)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    new IEnumerator GetEnumerator();

    /// <summary>
    /// Each date is three ints rather than a DateTime. DayOfWeek, WeekOfMonth and GroupID take
    /// their zero values when a caller omits them.
    /// </summary>
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    BusinessCalendarDay Add([In] int StartDay, [In] int StartMonth, [In] int StartYear, [In] int EndDay, [In] int EndMonth, [In] int EndYear, [In] CeDayOfWeek DayOfWeek = default(CeDayOfWeek), [In] int WeekOfMonth = 0, [In] int GroupID = 0);

    /// <summary>
    /// UnmanagedType.Struct sends the object to COM as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    void Delete([In] [MarshalAs(UnmanagedType.Struct)] object DayToDelete);
    // Members the wrappers call that the type library import left out.
    int Count { get; }
    int NextGroupID { get; }
    object this[object p0] { get; }
  }
}
