/*
 * Wraps a COM class identified by the CLSID in its Guid attribute. Creating an instance creates
 * the COM object, and each extern member forwards to it for server kind, status, log directory and
 * a nested admin object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Admin{
	[ComImport, Guid("EA11A8A2-8278-4F69-B17F-495B81A28D85"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	internal class AuditAdminClass : ISAuditAdmin, AuditAdminCoclass
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1)]
		public virtual extern string get_ServerKind();
		/// <summary>
		/// The result is marshalled as an IDispatch pointer, so callers receive a late-bound
		/// object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[DispId(2)]
		public virtual extern object ServerAuditAdmin();
		[DispId(3)]
		public virtual extern void Commit();
		[DispId(4)]
		public virtual extern bool get_Status();
		[DispId(4)]
		public virtual extern void set_Status([In] bool pVal);
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(5)]
		public virtual extern string get_LogDir();
		[DispId(5)]
		public virtual extern void set_LogDir([MarshalAs(UnmanagedType.BStr), In] string pVal);
	}
}
