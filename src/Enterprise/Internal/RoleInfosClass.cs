/*
 * Exposes a COM collection of RoleInfo objects to managed code. The class has no bodies: each
 * extern member marked InternalCall with MethodCodeType.Runtime is forwarded by the runtime to the
 * COM object. Next writes into its out RoleInfo and sets plNumRet to the count actually returned,
 * so a count below lNumReq marks the end instead of throwing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{	[ComImport, Guid("675AF83A-2DD6-4308-B712-9E38B0D25AD3"), TypeLibType(TypeLibTypeFlags.FHidden|TypeLibTypeFlags.FRestricted), ClassInterface(ClassInterfaceType.None)]
	public class RoleInfosClass : ISRoleInfos, RoleInfos, IEnumerable
	{	[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
		public virtual extern void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out RoleInfo ppPairs, out int plNumRet);	
		/// <summary>
		/// Rewinds the cursor so the following Next starts again from the first item.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
		public virtual extern void Reset();	
		/// <summary>
		/// Advances the cursor by numSecItems items without returning any of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), DispId(0x60020002)]
		public virtual extern void Skip([In] int numSecItems);	
		/// <summary>
		/// By the COM enumerator convention, the copy has its own cursor starting at the current
		/// position, so advancing it leaves this one unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), DispId(0x60020003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RoleInfos Clone();	
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM, and the custom marshaler turns the returned IEnumVARIANT
		/// into an IEnumerator, which lets foreach walk the items.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
