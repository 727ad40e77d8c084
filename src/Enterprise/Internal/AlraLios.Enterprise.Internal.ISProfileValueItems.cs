/*
 * Wraps a native collection of profile value items as a dual COM interface. .NET code can step
 * through it with Next, Skip and Reset, copy its position with Clone, enumerate it with foreach,
 * and add, delete or clear items. The indexer and Count give keyed and sized access.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType((short) 4160)]
	[Guid("2A92840A-527A-43F6-9D7F-0830AD69E28B")]
	public interface ISProfileValueItems : IEnumerable
	{
		/// <summary>
		/// Only one item fits the out slot; NumberReturned carries how many the native side
		/// produced for this call.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out ScopeProfileValueItem pProfileValueItem, out int NumberReturned);
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610743809)]
		void Reset();
		[TypeLibFunc(1)]
		[DispId(1610743810)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeProfileValueItems Clone();
		/// <summary>
		/// Hides IEnumerable.GetEnumerator, so foreach on this interface gets the native
		/// IEnumVARIANT marshaled into a .NET IEnumerator.
		/// </summary>
		[DispId(-4)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeProfileValueItem Add([In, MarshalAs(UnmanagedType.BStr)] string profileValueItemValue);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Clear();
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISProfileValueItem this[object p0] { get; }
		int Count { get; }
	}
}
