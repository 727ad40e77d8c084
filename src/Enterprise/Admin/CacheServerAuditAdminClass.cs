/*
 * Wraps a COM class created from its Guid CLSID, exposing two boolean flags for view success and
 * failure as getter and setter pairs that forward to the COM object.
 */
using System;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Admin {
	[ComImport, Guid("4A49176C-7425-41F7-B41D-34DF09155783"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	internal class CacheServerAuditAdminClass : ISCacheServerAuditAdmin, CacheServerAuditAdminCoclass
	{
		[DispId(1)]
		public virtual extern bool get_ViewSucceeded();
		[DispId(1)]
		public virtual extern void set_ViewSucceeded([In] bool pVal);
		[DispId(2)]
		public virtual extern bool get_ViewFailed();
		[DispId(2)]
		public virtual extern void set_ViewFailed([In] bool pVal);
	}
}
