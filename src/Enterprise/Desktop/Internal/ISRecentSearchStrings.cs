/*
 * Declares the managed binding for a native collection of recent search strings, so managed code
 * can call the COM object directly. Every member's body comes from the runtime. Calls bind early
 * through the vtable slot that declaration order fixes, and late-bound callers use the DispIds.
 * Next, Reset, Skip and Clone give a manual enumeration protocol, and GetEnumerator adapts the
 * same collection to foreach. Add, AddSearchString and Delete change the contents, GetMax and
 * SetMax read and write an int limit, and Count and the indexer read entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ACD = AlraLios.Enterprise.Desktop;
using COMTypes = AlraLios.Enterprise.Desktop.Internal;
using EnterpriseTypes = AlraLios.Enterprise.Internal;
namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport]
	[Guid("8DF54121-E387-4FCD-9802-32DACBDE3A5E")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISRecentSearchStrings : System.Collections.IEnumerable 
	{
		// METHODS

		#region Next

		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		void Next([In] int NumRequested ,[Out, MarshalAs(UnmanagedType.Interface)] out COMTypes.RecentSearchString ppRecentSearchString ,out int NumberReturned );

		#endregion Next

		#region Reset

		/// <summary>
		/// The restricted and hidden flags only shape how the type library presents Reset, Skip and
		/// Clone. Managed code can still call all three.
		/// </summary>
		[TypeLibFunc( TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		void Reset();

		#endregion Reset

		#region Skip

		[TypeLibFunc( TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(3)]
		void Skip([In] int NumProps);

		#endregion Skip

		#region Clone

		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		COMTypes.RecentSearchStrings Clone();

		#endregion Clone

		#region GetEnumerator

		/// <summary>
		/// DispId -4 is the standard COM new-enum slot. The custom marshaler wraps the native
		/// IEnumVARIANT as an IEnumerator, and that is what lets foreach run over this interface
		/// through IEnumerable.
		/// </summary>
		[DispId( ( -4 ) )]
		[return: MarshalAs( UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden )]
		System.Collections.IEnumerator GetEnumerator();

		#endregion GetEnumerator

		#region Add

		/// <summary>
		/// Add builds an entry from a Properties object, while AddSearchString needs only the query
		/// text as a BSTR. Both return the entry they produce.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		COMTypes.RecentSearchString Add([In, MarshalAs(UnmanagedType.Interface)] EnterpriseTypes.Properties props );

		#endregion Add

		#region Delete

		/// <summary>
		/// The index crosses as a VARIANT, so any boxed value can be passed and the native side
		/// decides how to read it. A value it rejects surfaces as an exception raised from the
		/// failing HRESULT.
		/// </summary>
		[TypeLibFunc( TypeLibFuncFlags.FRestricted )]
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Delete([MarshalAs(UnmanagedType.Struct)][In]	object vtIndex );

		#endregion Delete

		#region AddSearchString

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		COMTypes.RecentSearchString AddSearchString([In, MarshalAs(UnmanagedType.BStr)] string QueryTerm);

		#endregion AddSearchString

		#region GetMax

		/// <summary>
		/// The limit is exchanged as a plain 32-bit int with no managed-side range check, so the
		/// native side alone decides which values SetMax accepts.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetMax();

		#endregion GetMax

		#region SetMax

		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetMax([In] int maxCount);

		#endregion SetMax
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		/// <summary>
		/// The key is an object, like Delete's index, so it is marshaled as a VARIANT and its
		/// accepted types are decided natively.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.ISRecentSearchString this[object p0] { get; }
	}
}
