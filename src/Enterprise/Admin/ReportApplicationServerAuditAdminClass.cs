/*
 * Wraps a COM class created from its Guid CLSID and exposes six boolean flags, for success and
 * failure when opening, saving and creating reports. Every getter and setter pair shares a DispId
 * and forwards to the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Admin {
	[ComImport, Guid("040E7907-0FF8-4989-B755-F7C632A58854"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	internal class ReportApplicationServerAuditAdminClass : ISReportApplicationServerAuditAdmin, ReportApplicationServerAuditAdminCoclass
	{
		/// <summary>
		/// DispIds 1 to 3 are the success flags and 4 to 6 the failures, so callers binding by
		/// number must not assume that success and failure alternate.
		/// </summary>
		[DispId(1)]
		public virtual extern bool get_OpenReportSucceeded();
		[DispId(1)]
		public virtual extern void set_OpenReportSucceeded([In] bool pVal);
		[DispId(2)]
		public virtual extern bool get_SaveReportSucceeded();
		[DispId(2)]
		public virtual extern void set_SaveReportSucceeded([In] bool pVal);
		[DispId(3)]
		public virtual extern bool get_CreateReportSucceeded();
		[DispId(3)]
		public virtual extern void set_CreateReportSucceeded([In] bool pVal);
		[DispId(4)]
		public virtual extern bool get_OpenReportFailed();
		[DispId(4)]
		public virtual extern void set_OpenReportFailed([In] bool pVal);
		[DispId(5)]
		public virtual extern bool get_SaveReportFailed();
		[DispId(5)]
		public virtual extern void set_SaveReportFailed([In] bool pVal);
		[DispId(6)]
		public virtual extern bool get_CreateReportFailed();
		[DispId(6)]
		public virtual extern void set_CreateReportFailed([In] bool pVal);
	}
}
