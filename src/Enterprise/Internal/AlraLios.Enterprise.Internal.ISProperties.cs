/*
 * Exposes a native property bag as a dual COM collection. Callers add named properties with an
 * optional value and flags, delete them, look them up through the indexer, count them, and walk
 * them with Next, Skip, Reset, Clone or foreach.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("0BD458A2-D747-11D2-902F-00A0C9DAC8C2")]
	[TypeLibType(4160)]
	public interface ISProperties : IEnumerable
	{
		/// <summary>
		/// TypeLibFunc 65 sets both the restricted and hidden flags on these enumeration members.
		/// </summary>
		[DispId(1)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out Property PropName, out int NumberReturned);
		[DispId(2)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[TypeLibFunc(65)]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[DispId(4)]
		[TypeLibFunc(65)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Properties Clone();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(65)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// C# callers may leave out Value because it is Optional, and Flags defaults to
		/// cePropFlagNone. PropertyName crosses as a BSTR and Value as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Property Add([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Value, [In] CePropFlags Flags = CePropFlags.cePropFlagNone);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object PropertyToDelete);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISProperty this[object p0] { get; }
		int Count { get; }
	}
}
