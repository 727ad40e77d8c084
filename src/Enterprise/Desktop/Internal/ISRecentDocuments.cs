/*
 * Declares the COM interface for a list of recent documents. It has an enumeration (Next, Reset,
 * Skip, Clone), a GetEnumerator for foreach, and two ways to add an entry. Entries are deleted
 * either by a VARIANT index or by document ID, and a maximum count can be read and set. The
 * trailing ActionType, Count and indexer members are plain .NET declarations with no interop
 * attributes.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise.Desktop.Internal
{
	[ComImport, Guid("74A9D35C-7164-43CC-85AF-6852E6F7AC61"), TypeLibType((short)4160)]
	public interface ISRecentDocuments : IEnumerable
	{
		/// <summary>
		/// Unlike the other collections in this namespace, the enumeration members here use
		/// dispatch ids 1 to 4 and TypeLibFunc 65 instead of 1.
		/// </summary>
		[TypeLibFunc((short)65), DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out RecentDocument ppRecentDocument, out int NumberReturned);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc((short)65)]
		void Reset();
		[DispId(3), TypeLibFunc((short)65), MethodImpl(MethodImplOptions.InternalCall)]
		void Skip([In] int NumProps);
		[TypeLibFunc((short)65), MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecentDocuments Clone();
		[TypeLibFunc((short)65), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
		/// <summary>
		/// Add builds an entry from a Properties object, while AddRecentDoc (id 8) takes a document
		/// ID and kind string. Both return a RecentDocument interface reference.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecentDocument Add([MarshalAs(UnmanagedType.Interface), In] Properties props);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7), TypeLibFunc((short)1)]
		void Delete([In, MarshalAs(UnmanagedType.Struct)] object vtIndex);
		[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecentDocument AddRecentDoc([In] int docID, [MarshalAs(UnmanagedType.BStr), In] string Kind);
		/// <summary>
		/// RemoveDocByID deletes by document ID, whereas Delete takes an index sent as a VARIANT.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveDocByID([In] int docID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		int GetMax();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		void SetMax([In] int maxCount);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Desktop.CeRecentActionType ActionType { get; }
		int Count { get; }
		/// <summary>
		/// The indexer takes an object key and returns the single-document interface declared in
		/// this namespace, not the RecentDocument type that Add returns.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.ISRecentDocument this[object p0] { get; }
	} 
}
