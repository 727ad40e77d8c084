/*
 * Declares the COM interface of a collection of calendar days. It has the usual enumeration
 * members, an Add for a start and end date with optional day-of-week and week-of-month arguments,
 * and a Delete that takes a VARIANT. As in the other IS interfaces here, members map to vtable
 * slots in declaration order.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("C3B7890E-8112-4098-A3A5-D7BFD39220CC")]
	[TypeLibType(4160)]
	public interface ISCalendarDays : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		[DispId(1)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out CalendarDay CalendarDay, out int NumberReturned);

		[DispId(2)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Reset();

		[DispId(3)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Skip([In] int NumDays);

		[TypeLibFunc(65)]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CalendarDays Clone();

		[DispId(-4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// Each date is split into day, month and year ints with no managed range check, so any
		/// rejection of bad values happens on the COM side. An omitted DayOfWeek defaults to
		/// ceDayAll and an omitted WeekOfMonth to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		CalendarDay Add([In] int StartDay, [In] int StartMonth, [In] int StartYear, [In] int EndDay, [In] int EndMonth, [In] int EndYear, [In] CeDayOfWeek DayOfWeek = CeDayOfWeek.ceDayAll, [In] int WeekOfMonth = 0);

		/// <summary>
		/// DayToDelete crosses as a VARIANT, so the COM side interprets whatever kind of value it
		/// holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		void Delete([In] [MarshalAs(UnmanagedType.Struct)] object DayToDelete);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISCalendarDay this[object p0] { get; }
		/// <summary>
		/// Count and the indexer come after Delete, so they take the last vtable slots.
		/// </summary>
		int Count { get; }
	}
}
