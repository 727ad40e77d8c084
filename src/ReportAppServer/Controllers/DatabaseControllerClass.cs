/*
 * Binds a COM-created controller for a report's database layer: tables, table links, connection
 * infos, logon and data sources. As in the other controllers, every method is an InternalCall
 * extern. Arguments are marshalled (strings as BSTRs, object parameters tagged Struct as
 * VARIANTs), and the work happens in the COM object. Events arrive through the
 * _ISCRDatabaseControllerEvents_Event interface. Several methods take tables as plain object
 * VARIANTs instead of typed interfaces, so callers can pass whatever the COM side accepts there.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// Creating an instance goes through COM activation under the Guid, and FCanCreate marks the
	/// coclass as creatable. With no class interface, all calls route through the implemented
	/// interfaces.
	/// </summary>
	[ComImport]
	[ComSourceInterfaces("AlraLios.ReportAppServer.Controllers._ISCRDatabaseControllerEvents\0\0")]
	[Guid("E1AE45C2-728B-404A-A3A2-6EC912C9D919")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class DatabaseControllerClass : ISCRDatabaseController, DatabaseController, _ISCRDatabaseControllerEvents_Event
	{
		// Methods
		[DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// Takes the same raw IUnknown pointer type as Advise, and both are hidden from
		/// type-library browsers.
		/// </summary>
		[DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Unadvise([In, MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[DispId(7), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginTransaction();
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EndTransaction();
		/// <summary>
		/// RelatedTableLinks is Optional and typed as a VARIANT. When a C# caller omits it, a
		/// missing-parameter value is passed instead of a link collection.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddTable([In, MarshalAs(UnmanagedType.Interface)] ISCRTable Table, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RelatedTableLinks);
		/// <summary>
		/// Identifies the table by its alias string rather than by a table object, unlike AddTable
		/// and SetTableLocation.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveTable([In, MarshalAs(UnmanagedType.BStr)] string TableAlias);
		[TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ModifyTableConnectionInfo([In, MarshalAs(UnmanagedType.BStr)] string TableAlias, [In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfo NewConnectionInfo);
		[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTableLocation([In, MarshalAs(UnmanagedType.Interface)] ISCRTable CurTable, [In, MarshalAs(UnmanagedType.Interface)] ISCRTable NewTable);
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddTableLink([In, MarshalAs(UnmanagedType.Interface)] TableLink TableLink);
		[DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RemoveTableLink([In, MarshalAs(UnmanagedType.Interface)] TableLink TableLink);
		/// <summary>
		/// Takes both the old and the new link, so the caller must hold the existing TableLink to
		/// name the one being replaced.
		/// </summary>
		[DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ModifyTableLink([In, MarshalAs(UnmanagedType.Interface)] TableLink OldTableLink, [In, MarshalAs(UnmanagedType.Interface)] TableLink NewTableLink);
		[DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DoSmartLinking();
		[DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanExecuteSQL();
		/// <summary>
		/// DataSource crosses as an IDispatch pointer, so the object passed must support late-bound
		/// dispatch.
		/// </summary>
		[DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddDataSource([In, MarshalAs(UnmanagedType.IDispatch)] object DataSource);
		[DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ModifyTableAlias([In, MarshalAs(UnmanagedType.Interface)] ISCRTable Table, [In, MarshalAs(UnmanagedType.BStr)] string NewTableAlias);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
		public virtual extern void ModifyFieldHeading([MarshalAs(UnmanagedType.Interface), In] DBField DBField, [MarshalAs(UnmanagedType.BStr), In] string NewFieldHeadingText);
		[DispId(38), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetData([In] bool bClientOnly);
		[DispId(39), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateData([In, MarshalAs(UnmanagedType.Interface)] Database pDatabase, [In] bool bClientOnly);
		/// <summary>
		/// PromptProperties may be omitted. The result has the same ConnectionInfos type that
		/// SetConnectionInfos accepts, so a read-modify-write round trip uses these two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(42)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.ConnectionInfos GetConnectionInfos([MarshalAs(UnmanagedType.Interface), Optional, In] PropertyBag PromptProperties);
		[DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetConnectionInfos([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfos ConnectionInfos);
		/// <summary>
		/// OldTableAlias and NewTableName default to empty strings, so SetDataSource(ds) sends two
		/// empty BSTRs rather than nulls.
		/// </summary>
		[DispId(44), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetDataSource([In, MarshalAs(UnmanagedType.IDispatch)] object DataSource, [In, MarshalAs(UnmanagedType.BStr)] string OldTableAlias = "", [In, MarshalAs(UnmanagedType.BStr)] string NewTableName = "");
		/// <summary>
		/// Takes only a user name and password, while LogonEx also takes server and database names.
		/// All of these credentials travel as BSTR strings.
		/// </summary>
		[DispId(45), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void logon([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);
		[DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LogonEx([In, MarshalAs(UnmanagedType.BStr)] string ServerName, [In, MarshalAs(UnmanagedType.BStr)] string DatabaseName, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);
		/// <summary>
		/// Takes a table alias plus the same four values that LogonEx takes, in the same order.
		/// </summary>
		[DispId(47), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTableLocationByServerDatabaseName([In, MarshalAs(UnmanagedType.BStr)] string TableAlias, [In, MarshalAs(UnmanagedType.BStr)] string ServerName, [In, MarshalAs(UnmanagedType.BStr)] string DatabaseName, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);
		/// <summary>
		/// Table is a VARIANT rather than an ISCRTable. The same holds for both tables in
		/// SetTableLocationEx and FindTableLink, and for both connections in ReplaceConnection.
		/// </summary>
		[DispId(48), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool VerifyTableConnectivity([In, MarshalAs(UnmanagedType.Struct)] object Table);
		[DispId(49), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetTableLocationEx([In, MarshalAs(UnmanagedType.Struct)] object CurTable, [In, MarshalAs(UnmanagedType.Struct)] object NewTable);
		[DispId(50), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Strings GetServerNames();
		[DispId(51), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.ConnectionInfo FindConnectionInfoByDBServerName([In, MarshalAs(UnmanagedType.BStr)] string ServerName);
		[DispId(52), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern TableLink FindTableLink([In, MarshalAs(UnmanagedType.Struct)] object fromTable, [In, MarshalAs(UnmanagedType.Struct)] object toTable);
		/// <summary>
		/// crDBOptionUseDefault is the only optional argument, so oldConnection, newConnection and
		/// parameterFields must all be supplied.
		/// </summary>
		[DispId(53), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReplaceConnection([In, MarshalAs(UnmanagedType.Struct)] object oldConnection, [In, MarshalAs(UnmanagedType.Struct)] object newConnection, [In, MarshalAs(UnmanagedType.Struct)] object parameterFields, [In, Optional, MarshalAs(UnmanagedType.Struct)] object crDBOptionUseDefault);
		/// <summary>
		/// Hidden from type-library browsers. It takes its data as a VARIANT and returns a DataSet
		/// interface.
		/// </summary>
		[DispId(54), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.ReportAppServer.DataDefModel.DataSet ToDataSet([In, MarshalAs(UnmanagedType.Struct)] object data, [In, MarshalAs(UnmanagedType.BStr)] string TableAlias);
		/// <summary>
		/// Unlike the table-location methods, this takes a ConnectionInfo together with the new
		/// table name and the SQL text, both passed as BSTRs.
		/// </summary>
		[DispId(56), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetSQLCommandTable([In, MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfo connInfo, [In, MarshalAs(UnmanagedType.BStr)] string NewTableName, [In, MarshalAs(UnmanagedType.BStr)] string sqlString);
	}
}
