/*
 * Declares a dual COM interface for browsing a directory of items: roots, children, fields, tables
 * and item properties. Most lookups come in two forms: a synchronous one that returns a
 * collection, and a hidden one that takes an item sink and a status sink and returns bool. Because
 * the interface is dual, member order fixes the vtable slots and each DispId fixes the late-bound
 * identity, so neither may change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	[GuidAttribute("624cd5c1-5c0f-11d3-9d99-00902741ee80")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISCRConnectionDirManager
	{
		
		/// <summary>
		/// DirectoryItemTypes is a plain int rather than an enum, and callers that omit Reserved
		/// pass 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Open([In()] int DirectoryItemTypes, [In()] int Reserved = 0);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void Close();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DirectoryItems GetRoots();
		
		/// <summary>
		/// This and the other FHidden members are only hidden from type library browsers and can
		/// still be called; the sink interfaces are passed in as COM pointers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(6)]
		bool GetRootsAsync([MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingDirectoryItemSink pSink, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingStatusSink pStatusSink);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DirectoryItems GetChildren([MarshalAs(UnmanagedType.Interface), In()] ISCRDirectoryItem Parent);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(8)]
		bool GetChildrenAsync([MarshalAs(UnmanagedType.Interface), In()] ISCRDirectoryItem Parent, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingDirectoryItemSink pSink, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingStatusSink pStatusSink);
		
		/// <summary>
		/// Unlike the other synchronous lookups, GetFields returns nothing and only receives the
		/// DirectoryItems collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(9)]
		void GetFields([MarshalAs(UnmanagedType.Interface), In()] DirectoryItems ConnectionDirectoryItems);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(10)]
		bool GetFieldsAsync([MarshalAs(UnmanagedType.Interface), In()] DirectoryItems pConnectionDirItems, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingDirectoryItemSink pSink, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingStatusSink pStatusSink);
		
		/// <summary>
		/// Neither array has a MarshalAs attribute, so both use the default COM array marshaling as
		/// SAFEARRAYs: of BSTR for the names and of VARIANT for the returned values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(11)]
		object[] GetItemProperties([MarshalAs(UnmanagedType.Interface), In()] ISCRDirectoryItem DirectoryItem, [In()] string[] PropertyNames);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(12)]
		bool GetItemPropertiesAsync([MarshalAs(UnmanagedType.Interface), In()] ISCRDirectoryItem dirItem, [In()] string[] asPropertyNames, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingItemPropertiesSink pSink, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingStatusSink pStatusSink);
		
		/// <summary>
		/// Tables are fetched for a ConnectionDirectoryItem, a narrower type than the
		/// ISCRDirectoryItem the other lookups take.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Tables GetTables([MarshalAs(UnmanagedType.Interface), In()] ConnectionDirectoryItem ConnectionDirectoryItem);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(14)]
		bool GetTablesAsync([MarshalAs(UnmanagedType.Interface), In()] ConnectionDirectoryItem pConnDirItem, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingDirectoryItemSink pSink, [MarshalAs(UnmanagedType.Interface), In()] ISCRFetchingStatusSink pStatusSink);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(15)]
		void Refresh([MarshalAs(UnmanagedType.Interface), In()] ISCRDirectoryItem Parent);
	}
}
