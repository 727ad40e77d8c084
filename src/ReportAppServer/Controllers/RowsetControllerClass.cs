/*
 * Exposes a native COM report rowset controller to managed code. Every method is an extern
 * InternalCall, so each call goes to the COM object named by the class Guid and no logic runs in
 * C#. Most calls are keyed by a group path: for a path, a caller can get a Rowset or a
 * RowsetCursor, read totaller nodes, display text or SQL text, or mark its rowset or totaller
 * dirty. A cursor from CreateCursor is the type FindRowNByRecordKey takes, and GetFirstRecordKey
 * returns an int like its recordKey argument. The class also names _ISCRRowsetControllerEvents as
 * its event source and accepts sink objects through Advise and Unadvise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so members are
	/// reached through the implemented interfaces. The ComSourceInterfaces string is a
	/// null-separated list ended by a double null, and here it holds one event interface. ComImport
	/// with a Guid makes new RowsetControllerClass() create the object through COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRRowsetControllerEvents\0\0")]
	[Guid("CDD2BFF7-04D6-46B9-8297-6E2FD92D32A1")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	public class RowsetControllerClass : ISCRRowsetController, RowsetController, _ISCRRowsetControllerEvents_Event
	{
		/// <summary>
		/// Both arguments and the result cross as COM interface pointers. FHidden only hides the
		/// method from type-library browsers and does not block calls from C#.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Rowset GetRowset([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [MarshalAs(UnmanagedType.Interface)] RowsetMetaData MetaData);

		/// <summary>
		/// Returns nothing, so any result of fetching at RowNumber must show in the Rowset passed
		/// in or in later calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(3)]
		public virtual extern void FetchRowsetBatchByRowN([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [MarshalAs(UnmanagedType.Interface)] Rowset Rowset, [In] int RowNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern int FindRowNByRecordKey([In] [MarshalAs(UnmanagedType.Interface)] RowsetCursor Cursor, [In] int recordKey);

		/// <summary>
		/// Takes a parent path and returns a collection type, while GetTotallerNode below returns a
		/// single node for one path.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TotallerNodes GetSubTotallerNodes([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath ParentGroupPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TotallerNode GetTotallerNode([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(15)]
		public virtual extern void SetRowsetDirty([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath pGroupPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(16)]
		public virtual extern void SetTotallerDirty([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath pGroupPath);

		/// <summary>
		/// ClearClientCaches, Refresh and FillServerCache take no arguments and return nothing, so
		/// their effects show only through later calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(17)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void ClearClientCaches();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern void Refresh();

		/// <summary>
		/// Separator goes to COM as a BSTR, and the returned BSTR comes back as a managed string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetGroupPathDisplayText([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [MarshalAs(UnmanagedType.BStr)] string Separator);

		/// <summary>
		/// Reserved is an out parameter marshalled as a BSTR, so the native side writes a second
		/// string next to the returned statement.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSQLStatement([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [Optional] [DefaultParameterValue("0")] [MarshalAs(UnmanagedType.BStr)] out string Reserved);

		/// <summary>
		/// If Limit is omitted, 0 is passed to the native method. BrowseTableValues below follows
		/// the same rule but returns Records instead of Values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Values BrowseFieldValues([In] [MarshalAs(UnmanagedType.Interface)] ISCRField Field, [In] int Limit = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Records BrowseTableValues([In] [MarshalAs(UnmanagedType.Interface)] ISCRTable Table, [In] int Limit = 0);

		/// <summary>
		/// Returns a RowsetSearchResult, and the matching class in this namespace adds
		/// FetchNextBatch for further calls on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RowsetSearchResult GetSearchResult([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [MarshalAs(UnmanagedType.Interface)] Filter Filter, [In] [MarshalAs(UnmanagedType.Interface)] Fields SelectedFields, [In] bool RecursiveGroupSearch);

		/// <summary>
		/// Takes the same ISCRField type as BrowseFieldValues and returns a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		public virtual extern bool CanBrowseField([In] [MarshalAs(UnmanagedType.Interface)] ISCRField Field);

		/// <summary>
		/// Destination is marshalled as a VARIANT. Omitted arguments send StartRow 0, StartCol 0,
		/// NumOfRows -1, NumOfCols -1 and WithSpecialFields true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(39)]
		public virtual extern void SaveToXML([In] [MarshalAs(UnmanagedType.Struct)] object Destination, [In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [MarshalAs(UnmanagedType.Interface)] Rowset pRowset, [In] int StartRow = 0, [In] int StartCol = 0, [In] int NumOfRows = -1, [In] int NumOfCols = -1, [In] bool WithSpecialFields = true);

		/// <summary>
		/// Advise and Unadvise both take the sink as a raw IUnknown pointer rather than a typed
		/// interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Advise([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void Unadvise([In] [MarshalAs(UnmanagedType.IUnknown)] object pVal);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		public virtual extern void FillServerCache();

		/// <summary>
		/// MetaData may be omitted, and Reserved defaults to 0 when omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern RowsetCursor CreateCursor([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] RowsetMetaData MetaData, [In] int Reserved = 0);

		/// <summary>
		/// PutSpecialFieldValue and GetSpecialFieldValue use the same CrSpecialFieldTypeEnum key.
		/// Each passes the value as a VARIANT, so any managed object that can become a VARIANT
		/// fits.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(43)]
		public virtual extern void PutSpecialFieldValue([In] CrSpecialFieldTypeEnum atype, [In] [MarshalAs(UnmanagedType.Struct)] object val);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetSpecialFieldValue([In] CrSpecialFieldTypeEnum atype);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		public virtual extern int GetFirstRecordKey([In] [MarshalAs(UnmanagedType.Interface)] ISCRGroupPath GroupPath);
	}
}
