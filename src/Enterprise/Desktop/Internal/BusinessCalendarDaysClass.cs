/*
 * Declares a COM-imported class for a collection of business calendar days, bound by its Guid
 * attribute; the runtime forwards each extern member to the COM object. It offers enumerator-style
 * Next, Reset, Skip and Clone, a GetEnumerator for foreach, and Add and Delete to change the
 * collection.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using AlraLios.Enterprise.Internal;
  using System.Collections;

  [ComImport]
  [Guid("90702189-F676-4433-9C1F-9CD9A2CA3D63")]
  [ClassInterface(ClassInterfaceType.None)]
  public class BusinessCalendarDaysClass : ISBusinessCalendarDays, AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays, IEnumerable
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc((short) 65)]
    [DispId(1)]
    public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay CalendarDay, out int NumberReturned);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [TypeLibFunc((short) 65)]
    public virtual extern void Reset();
    [DispId(3)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Skip([In] int NumDays);
    [DispId(4)]
    [TypeLibFunc((short) 65)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDays Clone();
    /// <summary>
    /// DispId -4 marks the collection's enumerator, and the custom marshaler turns what the COM
    /// object returns into an IEnumerator.
    /// </summary>
    [DispId(-4)]
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    /// <summary>
    /// Add takes day, month and year in that order, the reverse of the order of
    /// BusinessCalendarDay's Start and End properties. C# callers that omit the last three get
    /// DayOfWeek 0, WeekOfMonth 0 and GroupID 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern AlraLios.Enterprise.Desktop.Internal.BusinessCalendarDay Add([In] int StartDay, [In] int StartMonth, [In] int StartYear, [In] int EndDay, [In] int EndMonth, [In] int EndYear, [In, Optional, DefaultParameterValue((AlraLios.Enterprise.Internal.CeDayOfWeek) 0)] CeDayOfWeek DayOfWeek, [In, Optional, DefaultParameterValue((int) 0)] int WeekOfMonth, [In, Optional, DefaultParameterValue((int) 0)] int GroupID);
    /// <summary>
    /// DayToDelete is marshaled to the COM side as a VARIANT.
    /// </summary>
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object DayToDelete);
  }
}
