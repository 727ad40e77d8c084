/*
 * Declares a COM string collection that takes added strings through Add, lists them through a
 * marshaled enumerator, and exposes an indexer and a count.
 */
namespace AlraLios.Enterprise.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Collections;

	[ComImport]
	[GuidAttribute("52C443F1-EF8F-11D2-B332-00A0C9B04E87")]
	[TypeLibTypeAttribute(4160)]
	public interface ISStringEnum : System.Collections.IEnumerable
	{
		[DispIdAttribute(2), MethodImpl(MethodImplOptions.InternalCall)]
		void Add([In] [MarshalAs(UnmanagedType.BStr)] string bstrString);

		

		[DispIdAttribute(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFuncAttribute(1)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// The indexer and Count carry no DispId and take the slots after GetEnumerator. The object
		/// index is marshaled as a VARIANT.
		/// </summary>
		string this[object index] { get; }
		int Count { get; }
	}
}
