/*
 * Declares a COM-creatable class whose members have no C# bodies; through COM interop, each call
 * goes to the object registered under the given GUID, with strings marshalled as BSTRs. Callers
 * get an ISEnterpriseSession from Logon, LogonWithToken or GetSession.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM clients reach these
	/// members only through the implemented interfaces.
	/// </summary>
	[ComImport, Guid("44B5A31B-5831-40A2-ACD6-DB62832131DF"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	internal class SessionMgrClass : ISSessionMgr, SessionMgrCoclass
	{
		[DispId(0x60020000)]
		public virtual extern ISEnterpriseSession Logon([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password, [In, MarshalAs(UnmanagedType.BStr)] string CMSName, [In, MarshalAs(UnmanagedType.BStr)] string Authentication);
		[DispId(0x60020001)]
		public virtual extern ISEnterpriseSession LogonWithToken([In, MarshalAs(UnmanagedType.BStr)] string token);
		[TypeLibFunc(0x41), DispId(0x60020002)]
		public virtual extern void __nb88ab9d71e181810bfc2fee2();
		[DispId(0x60020003)]
		public virtual extern string SOCKSURI { [DispId(0x60020003)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
		[DispId(0x60020004)]
		public virtual extern ISStringEnum InstalledAuthProgIds { [DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(0x60020005)]
		public virtual extern string NameFromProgId([In, MarshalAs(UnmanagedType.BStr)] string ProgId);
		[DispId(0x60020006)]
		public virtual extern ISEnterpriseSession GetSession([In, MarshalAs(UnmanagedType.BStr)] string serializedEnterpriseSession);

	}
}
