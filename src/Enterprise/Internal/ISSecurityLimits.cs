/*
 * Declares a dual COM interface over a collection of SecurityLimit objects. Calls bind to the COM
 * object by vtable slot, or by each member's DispId for late-bound callers. Each
 * MethodImpl(InternalCall) member is a runtime stub with no managed body: its arguments are
 * marshaled as the attributes state, and the COM object does the work. Next, Reset, Skip and Clone
 * are hidden from the type library. GetEnumerator exposes the collection to foreach, while Add,
 * Delete, the indexer and Count act on items directly.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("D63300CC-A896-4B37-A7EE-2F2158B14659"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISSecurityLimits : System.Collections.IEnumerable
	{
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Next([In] int LimitsRequested, [MarshalAs(UnmanagedType.Interface), Out] out SecurityLimit Limits, out int LimitsReturned);
		[DispId(2)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Reset();
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Skip([In] int NumRights);
		[DispId(4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SecurityLimits Clone();
     
		/// <summary>
		/// DispId -4 is the COM new-enum id. The custom marshaler wraps the returned IEnumVARIANT
		/// as a .NET IEnumerator, which is what lets foreach walk the limits.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Value is optional with DefaultParameterValue(0), so Add(id) from C# sends 0 for it.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SecurityLimit Add([In] int ID, [In, Optional, DefaultParameterValue(0)] int Value);
		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends it as a VARIANT, so whatever boxed
		/// value or COM object the caller supplies crosses in that form.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object LimitToDelete);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISSecurityLimit this[object p0] { get; }
		/// <summary>
		/// The indexer and Count carry no DispId or MethodImpl. In a ComImport interface the vtable
		/// slots follow declaration order, so inserting or moving members above them shifts every
		/// later slot.
		/// </summary>
		int Count { get; }
	}
}
