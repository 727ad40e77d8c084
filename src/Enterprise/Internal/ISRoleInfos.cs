/*
 * Wraps a COM collection of role entries that can be walked by hand with Next, Reset, Skip and
 * Clone, or with foreach through GetEnumerator. A custom marshaler turns the COM enumerator into a
 * .NET IEnumerator. The declaration order fixes each member's slot.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	[ComImport]
	[GuidAttribute("F4C6DA92-A54A-4433-8973-794FDCF9259B")]
	[TypeLibTypeAttribute(4688)]
	public interface ISRoleInfos : System.Collections.IEnumerable
	{
		[DispIdAttribute(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Next([In] int lNumReq, [Out, MarshalAs(UnmanagedType.Interface)] out RoleInfo ppPairs, out int plNumRet);

		

        [DispIdAttribute(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Reset();

		

        [DispIdAttribute(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		void Skip([In] int numSecItems);

		

        [DispIdAttribute(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RoleInfos Clone();

		

		/// <summary>
		/// Dispatch id -4 is COM's standard enumerator id. The new modifier hides
		/// IEnumerable.GetEnumerator, so foreach on this interface gets the marshaled enumerator.
		/// </summary>
		[DispIdAttribute(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(65)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
}
