/*
 * Holds the principal IDs of a batch scope as a dual COM collection of plain integers. Add appends
 * an ID, Delete and Clear remove them, Next hands back one ID at a time, and Skip, Reset, Clone
 * and foreach move through the list.
 */
namespace AlraLios.Enterprise.Internal
{
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType((short) 0x1040)]
	[Guid("A06F51BB-2CBF-4C40-9D20-00A5FD44BE29")]
	public interface ISScopeBatchScopePrincipals : IEnumerable
	{
		/// <summary>
		/// pPrincipalID receives a single int. Check NumberReturned before using it, since that is
		/// the count the native side reports filling.
		/// </summary>
		[TypeLibFunc(1)]
		[DispId(0x60020000)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] int NumRequested, out int pPrincipalID, out int NumberReturned);
		[DispId(0x60020001)]
		[TypeLibFunc(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(1)]
		[DispId(0x60020002)]
		void Skip([In] int NumProps);
		[TypeLibFunc(1)]
		[DispId(0x60020003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScopeBatchScopePrincipals Clone();
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[TypeLibFunc(1)]
		new IEnumerator GetEnumerator();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void Add([In] int ppPrincipalID);
		/// <summary>
		/// Index is a VARIANT, unlike Add's int, so Delete can be given whatever key type the
		/// native collection accepts.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		// Members the wrappers call that the type library import left out.
		object this[object p0] { get; }
		System.Int32 Count { get; }
	}
}
