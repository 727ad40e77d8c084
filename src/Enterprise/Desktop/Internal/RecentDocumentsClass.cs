/*
 * COM class for a list of recent documents. Callers walk it either with Next, Skip and Reset in
 * COM enumerator style, or with foreach through GetEnumerator. Entries are added from a Properties
 * bag or from a document ID and kind string, and removed by VARIANT index or by ID, while GetMax
 * and SetMax read and write an integer held by the COM object. Because the class is ComImport with
 * a Guid, new RecentDocumentsClass() asks COM to create the object by that CLSID.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System;
	using System.Collections;
	using AlraLios.Enterprise.Internal;

	[ClassInterface(ClassInterfaceType.None), ComImport, Guid("6F99E1D1-49AA-4C32-BDAB-B3427A8155AE")]
	public class RecentDocumentsClass: ISRecentDocuments, RecentDocuments, IEnumerable
	{
		/// <summary>
		/// The out parameter holds a single reference, so each call can deliver at most one
		/// document whatever NumRequested says; NumberReturned reports how many the COM side
		/// filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc((short) 0x41)]
		public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out RecentDocument ppRecentDocument, out int NumberReturned);

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41)]
		public virtual extern void Reset();

		[TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern void Skip([In] int NumProps);

		[DispId(4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentDocuments Clone();

		/// <summary>
		/// DispId -4 is the standard new-enum id; the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so foreach works.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		[DispId(6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentDocument Add([MarshalAs(UnmanagedType.Interface), In] Properties props);

		/// <summary>
		/// UnmanagedType.Struct on an object parameter sends vtIndex to COM as a VARIANT.
		/// </summary>
		[TypeLibFunc(1), DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete([MarshalAs(UnmanagedType.Struct), In] object vtIndex);

		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RecentDocument AddRecentDoc([In] int docID, [In, MarshalAs(UnmanagedType.BStr)] string Kind);

		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool RemoveDocByID([In] int docID);

		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetMax();

		[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMax([In] int maxCount);
	}
}
