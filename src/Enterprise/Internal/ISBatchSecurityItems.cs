/*
 * Declares the COM interface of a batch of security items. It has the usual enumeration members,
 * an Add that takes an object ID and a right ID with an optional kind, a Delete by int index, and
 * a Fetch that takes and returns nothing. Like ISActions it is dual, with members mapped to vtable
 * slots in declaration order. The order of every member here, including the two at the end, must
 * therefore match the COM interface.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[ComImport]
	[Guid("F2CEF945-CD07-4255-A242-4D259872388F")]
	[TypeLibType(4160)]
	public interface ISBatchSecurityItems : IEnumerable
	{
		/// <summary>
		/// Next, Reset, Skip, Clone and GetEnumerator are all marked restricted and hidden (65).
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		[DispId(1)]
		void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out BatchSecurityItem ppActions, out int plNumRet);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		void Reset();

		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void Skip([In] int NumActions);

		[DispId(4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BatchSecurityItems Clone();

		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(65)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		IEnumerator GetEnumerator();

		/// <summary>
		/// An omitted Kind is passed as null, which crosses as a null BSTR.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BatchSecurityItem Add([In] int ObjectID, [In] int RightID, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Kind);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		void Delete([In] int Index);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Fetch();
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISBatchSecurityItem this[object p0] { get; }
		/// <summary>
		/// Count and the indexer come after Fetch, so they take the slots after it in the dual
		/// interface.
		/// </summary>
		int Count { get; }
	}
}
