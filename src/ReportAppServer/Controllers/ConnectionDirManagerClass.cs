/*
 * Wraps a COM object for browsing a connection directory. A caller opens it with a set of item
 * types, reads items from the roots down through children, tables and fields, can refresh a
 * parent, and closes it. Most fetches come in two forms. The blocking form returns its result. The
 * asynchronous form, hidden from type-library browsers, hands items to a sink object and progress
 * to a status sink, and returns a bool. The COM runtime supplies every method body, and events
 * arrive through the source interface named in the class attributes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>
    /// Retrieves information about the connections available
    /// in the connection directory.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("0247EF28-BCA4-4637-BDDF-CF0C516A4887"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces(typeof(_ISCRConnectionDirManagerEvents))]
	public class ConnectionDirManagerClass : ISCRConnectionDirManager, ConnectionDirManager, _ISCRConnectionDirManagerEvents_Event	{
		#region Interface ConnectionDirManager

		/// <summary>
		/// DirectoryItemTypes is a plain int, so any combination the COM object accepts passes
		/// straight through; Reserved is optional and is sent as 0 when omitted.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Open([In] int DirectoryItemTypes, [In, Optional, DefaultParameterValue(0)]  int Reserved);

		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Close();

		[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DirectoryItems GetRoots();

		/// <summary>
		/// Instead of returning the roots, this form passes them to pSink and passes progress to
		/// pStatusSink; the bool is whatever the COM object returns.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool GetRootsAsync([In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingDirectoryItemSink pSink, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingStatusSink pStatusSink);

		/// <summary>
		/// Returns the items directly below Parent as a DirectoryItems collection built by the COM
		/// object.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DirectoryItems GetChildren([In, MarshalAs(UnmanagedType.Interface)] ISCRDirectoryItem Parent);

		[DispId(8), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool GetChildrenAsync([In, MarshalAs(UnmanagedType.Interface)] ISCRDirectoryItem Parent, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingDirectoryItemSink pSink, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingStatusSink pStatusSink);

		/// <summary>
		/// Unlike GetTables, this returns nothing; the call only passes the given items to the COM
		/// object.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void GetFields([In, MarshalAs(UnmanagedType.Interface)] DirectoryItems ConnectionDirectoryItems);

		[DispId(10), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool GetFieldsAsync([In, MarshalAs(UnmanagedType.Interface)] DirectoryItems pConnectionDirItems, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingDirectoryItemSink pSink, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingStatusSink pStatusSink);

		/// <summary>
		/// Property names go out as a string array and the values come back as an object array,
		/// both marshalled by COM interop.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern object[] GetItemProperties([In, MarshalAs(UnmanagedType.Interface)] ISCRDirectoryItem DirectoryItem, [In] string[] PropertyNames);

		[DispId(12), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool GetItemPropertiesAsync([In, MarshalAs(UnmanagedType.Interface)] ISCRDirectoryItem dirItem, [In] string[] asPropertyNames, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingItemPropertiesSink pSink, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingStatusSink pStatusSink);

		/// <summary>
		/// Takes a connection item rather than a general directory item and returns its tables as a
		/// Tables collection.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Tables GetTables([In, MarshalAs(UnmanagedType.Interface)] ConnectionDirectoryItem ConnectionDirectoryItem);

		[DispId(14), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern bool GetTablesAsync([In, MarshalAs(UnmanagedType.Interface)] ConnectionDirectoryItem pConnDirItem, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingDirectoryItemSink pSink, [In, MarshalAs(UnmanagedType.Interface)] ISCRFetchingStatusSink pStatusSink);

		/// <summary>
		/// Refresh takes the same parent item type as GetChildren.
		/// </summary>
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Refresh([In, MarshalAs(UnmanagedType.Interface)] ISCRDirectoryItem Parent);

		#endregion
	}
}
