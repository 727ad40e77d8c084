/*
 * COM class for a list of recent search strings, with the same enumerator members, foreach
 * support, Add, Delete and GetMax/SetMax pair as the recent-document list. In place of
 * AddRecentDoc it adds an entry from a bare query term, and it offers no removal by ID. Every call
 * is forwarded to the COM object.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	using System.Collections;
	using AlraLios.Enterprise.Internal;

	[ComImport, Guid("5B28AB24-C647-47E2-BAAF-B3D7F74F636D"), ClassInterface(ClassInterfaceType.None)]
	public class RecentSearchStringsClass: ISRecentSearchStrings, RecentSearchStrings, IEnumerable
	{
		/// <summary>
		/// One RecentSearchString per call at most, since the out parameter is a single reference;
		/// check NumberReturned before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x41), DispId(1)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out RecentSearchString ppRecentSearchString, out int NumberReturned);

		[DispId(2), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[DispId(3), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In] int NumProps);

		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x41), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentSearchStrings Clone();

		/// <summary>
		/// The marshaler turns the new-enum result at DispId -4 into an IEnumerator for foreach.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(0x41)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[DispId(6), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentSearchString Add([MarshalAs(UnmanagedType.Interface), In] Properties props);

		/// <summary>
		/// vtIndex travels to COM as a VARIANT because of UnmanagedType.Struct.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1), DispId(7)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

		/// <summary>
		/// Needs only the query term; the returned entry exposes GetQueryTerm and GetLastSearched.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentSearchString AddSearchString([MarshalAs(UnmanagedType.BStr), In] string QueryTerm);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern int GetMax();

		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMax([In] int maxCount);
	}
}
