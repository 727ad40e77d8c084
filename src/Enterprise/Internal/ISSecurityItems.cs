/*
 * Wraps a COM collection of security items that can be stepped through manually with Next, Reset,
 * Skip and Clone, or enumerated with foreach through GetEnumerator. Next returns one SecurityItem
 * through ppPairs and a count through plNumRet. Members keep their declared order because
 * early-bound calls bind by slot.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	[ComImport]
	[GuidAttribute("411977E6-141F-4E2E-9627-B999C5925582")]
	[TypeLibTypeAttribute(4688)]
	public interface ISSecurityItems : System.Collections.IEnumerable
	{
		[DispIdAttribute(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Next([In] int lNumReq, [Out, MarshalAs(UnmanagedType.Interface)] out SecurityItem ppPairs, out int plNumRet);

		

        [DispIdAttribute(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Reset();

		

        [DispIdAttribute(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Skip([In] int numSecItems);

		

        [DispIdAttribute(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		SecurityItems Clone();

		

		/// <summary>
		/// The EnumeratorToEnumVariantMarshaler wraps the COM enumerator returned under the
		/// standard -4 id as a .NET IEnumerator. The new modifier makes foreach bind to this
		/// method.
		/// </summary>
		[DispIdAttribute(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
