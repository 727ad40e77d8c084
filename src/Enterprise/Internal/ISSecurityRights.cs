/*
 * Declares a dual COM interface over a collection of SecurityRight objects, with the same
 * runtime-forwarded enumeration members as the limits collection. It adds three ways to create a
 * right and a lookup that also takes a Kind. No member has a managed body. Every call crosses to
 * the COM object with the marshaling its attributes name, and a failing HRESULT comes back as a
 * COM exception.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("0A23F352-0186-11D3-9033-00A0C9DAC8C2"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISSecurityRights : System.Collections.IEnumerable
	{
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Next([In] int RightsRequested, [MarshalAs(UnmanagedType.Interface), Out] out SecurityRight Rights, out int RightsReturned);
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
		SecurityRights Clone();
     
		/// <summary>
		/// DispId -4 marks the new-enum member; the custom marshaler turns the COM IEnumVARIANT
		/// into an IEnumerator so foreach can be used.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Add, AddSystemRight and AddCustomRight each take an integer ID and return a
		/// SecurityRight interface. Only AddCustomRight also sends a Kind, marshaled as a BSTR.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SecurityRight Add([In] int ID);
		/// <summary>
		/// RightToDelete crosses as a VARIANT, so the parameter is typed object rather than a fixed
		/// type.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object RightToDelete);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SecurityRight AddSystemRight([In] int ID);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
        SecurityRight AddCustomRight([In] int ID, [In, MarshalAs(UnmanagedType.BStr)] string Kind);
		/// <summary>
		/// get_ItemEx sends ID as a VARIANT and Kind as a BSTR; Kind is marked Optional for COM
		/// callers.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
        SecurityRight get_ItemEx([In, MarshalAs(UnmanagedType.Struct)] object ID, [In, Optional, MarshalAs(UnmanagedType.BStr)] string Kind);
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		/// <summary>
		/// Count and the indexer come after get_ItemEx and have no DispId, so their vtable slots
		/// depend on declaration order. Here Count precedes the indexer, the reverse of
		/// ISSecurityLimits.
		/// </summary>
		AlraLios.Enterprise.Internal.ISSecurityRight this[object p0] { get; }
	}
}
