/*
 * Wraps a COM enumerator of SecurityItem objects as a managed type whose extern members are
 * forwarded by the runtime to the underlying COM object. Callers move one cursor with Next, Skip
 * and Reset, or branch it with Clone. A plNumRet from Next that is smaller than lNumReq means the
 * sequence ran out, so loops should stop on that count.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{	[ComImport, Guid("89082BA1-4A1D-4677-99D8-085DECA99EAC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden|TypeLibTypeFlags.FRestricted)]
	public class SecurityItemsClass : ISSecurityItems, SecurityItems, IEnumerable
	{	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out SecurityItem ppPairs, out int plNumRet);	
		/// <summary>
		/// Moves the shared cursor back to the start, which affects any later Next or Skip on this
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		public virtual extern void Reset();	
		/// <summary>
		/// Skips numSecItems entries, so the next Next call begins after them.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Skip([In] int numSecItems);	
		/// <summary>
		/// Returns a second enumerator over the same items whose cursor moves independently of this
		/// one.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SecurityItems Clone();	
		/// <summary>
		/// DISPID_NEWENUM (-4) marks the collection enumerator, and
		/// EnumeratorToEnumVariantMarshaler adapts the native IEnumVARIANT to IEnumerator for
		/// foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted|TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
	}
}
