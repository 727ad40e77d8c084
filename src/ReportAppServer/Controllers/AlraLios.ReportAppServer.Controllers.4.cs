/*
 * Declares a managed view of a native COM dual interface, so .NET code can call a database
 * controller through a runtime-callable wrapper. Each member is marked InternalCall: the runtime
 * forwards it to the COM object and there is no managed body. The members take or return
 * DataDefModel types and cover table and table-link edits, connection and logon calls, data-source
 * swaps, and hidden transaction, notification and data-refresh calls. The managed side holds no
 * state and checks no call order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// The Guid is the interface ID used when querying the COM object, so it must match the native
	/// interface exactly. FDual and FDispatchable let callers bind in two ways: early through the
	/// vtable, whose slot order follows the declaration order below, or late through IDispatch
	/// using the DispIds.
	/// </summary>
	[ComImport]
	[Guid("58486784-55AA-4139-BCA1-F4710B199E31")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISCRDatabaseController
	{
		/// <summary>
		/// Advise and Unadvise accept any IUnknown pointer. FHidden keeps them out of type-library
		/// browsers, but they stay callable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Advise([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void Unadvise([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);

		/// <summary>
		/// BeginTransaction and EndTransaction are hidden and take no parameters. Nothing on the
		/// managed side pairs a begin with an end.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void BeginTransaction();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void EndTransaction();
		
		/// <summary>
		/// RelatedTableLinks is a VARIANT (UnmanagedType.Struct) marked Optional. Callers may leave
		/// it out, and interop then passes a missing-argument value in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		void AddTable([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRTable Table, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RelatedTableLinks);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		void RemoveTable([In][MarshalAs(UnmanagedType.BStr)] string TableAlias);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void ModifyTableConnectionInfo([In][MarshalAs(UnmanagedType.BStr)] string TableAlias, [In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfo NewConnectionInfo);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(14)]
		void SetTableLocation([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRTable CurTable, [In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRTable NewTable);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		void AddTableLink([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.TableLink TableLink);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		void RemoveTableLink([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.TableLink TableLink);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		void ModifyTableLink([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.TableLink OldTableLink, [In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.TableLink NewTableLink);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		void DoSmartLinking();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(35)]
		bool CanExecuteSQL();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(36)]
		void AddDataSource([In][MarshalAs(UnmanagedType.IDispatch)] object DataSource);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		void ModifyTableAlias([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ISCRTable Table, [In][MarshalAs(UnmanagedType.BStr)] string NewTableAlias);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		void ModifyFieldHeading([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.DBField DBField, [In][MarshalAs(UnmanagedType.BStr)] string NewFieldHeadingText);
		
		/// <summary>
		/// DispIds are not in declaration order here: 38 and 39 come after 40. Vtable slots follow
		/// declaration order, so re-sorting members by DispId would make early-bound calls reach
		/// the wrong method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(38)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void ResetData([In] bool bClientOnly);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(39)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void UpdateData([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.Database pDatabase, [In] bool bClientOnly);
		
		/// <summary>
		/// PromptProperties may be omitted. The result comes back as an interface pointer wrapped
		/// as ConnectionInfos.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.ReportAppServer.DataDefModel.ConnectionInfos GetConnectionInfos([In][Optional][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.PropertyBag PromptProperties);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(43)]
		void SetConnectionInfos([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfos ConnectionInfos);
		
		/// <summary>
		/// OldTableAlias and NewTableName have C# default values, so a caller may pass only
		/// DataSource. The defaults are compiled into each call site, not supplied by the COM
		/// object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(44)]
		void SetDataSource([In][MarshalAs(UnmanagedType.IDispatch)] object DataSource, [In][MarshalAs(UnmanagedType.BStr)] string OldTableAlias = "", [In][MarshalAs(UnmanagedType.BStr)] string NewTableName = "");
		
		/// <summary>
		/// Credentials cross the boundary as BSTR strings. logon takes only a user and a password,
		/// while LogonEx also takes a server and a database.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		void logon([In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		void LogonEx([In][MarshalAs(UnmanagedType.BStr)] string ServerName, [In][MarshalAs(UnmanagedType.BStr)] string DatabaseName, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		void SetTableLocationByServerDatabaseName([In][MarshalAs(UnmanagedType.BStr)] string TableAlias, [In][MarshalAs(UnmanagedType.BStr)] string ServerName, [In][MarshalAs(UnmanagedType.BStr)] string DatabaseName, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
		
		/// <summary>
		/// Table is a VARIANT rather than an ISCRTable, so the managed signature does not restrict
		/// its type. The bool result uses the COM default marshaling, VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(48)]
		bool VerifyTableConnectivity([In][MarshalAs(UnmanagedType.Struct)] object Table);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(49)]
		void SetTableLocationEx([In][MarshalAs(UnmanagedType.Struct)] object CurTable, [In][MarshalAs(UnmanagedType.Struct)] object NewTable);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.ReportAppServer.DataDefModel.Strings GetServerNames();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.ReportAppServer.DataDefModel.ConnectionInfo FindConnectionInfoByDBServerName([In][MarshalAs(UnmanagedType.BStr)] string ServerName);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		[return: MarshalAs(UnmanagedType.Interface)]
		AlraLios.ReportAppServer.DataDefModel.TableLink FindTableLink([In][MarshalAs(UnmanagedType.Struct)] object fromTable, [In][MarshalAs(UnmanagedType.Struct)] object toTable);
		
		/// <summary>
		/// The first three VARIANT arguments are required. crDBOptionUseDefault is Optional and may
		/// be omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(53)]
		void ReplaceConnection([In][MarshalAs(UnmanagedType.Struct)] object oldConnection, [In][MarshalAs(UnmanagedType.Struct)] object newConnection, [In][MarshalAs(UnmanagedType.Struct)] object parameterFields, [Optional][In][MarshalAs(UnmanagedType.Struct)] object crDBOptionUseDefault);
		
		/// <summary>
		/// ToDataSet is hidden. The managed signature places no limit on the type of data, and the
		/// result is an interface pointer wrapped as DataSet.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		AlraLios.ReportAppServer.DataDefModel.DataSet ToDataSet([In][MarshalAs(UnmanagedType.Struct)] object data, [In][MarshalAs(UnmanagedType.BStr)] string TableAlias);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(56)]
		void SetSQLCommandTable([In][MarshalAs(UnmanagedType.Interface)] AlraLios.ReportAppServer.DataDefModel.ConnectionInfo connInfo, [In][MarshalAs(UnmanagedType.BStr)] string NewTableName, [In][MarshalAs(UnmanagedType.BStr)] string sqlString);
	}

}
