/*
 * Declares a COM application object that converts between info objects, URI strings and integer
 * object IDs.
 */
namespace AlraLios.Enterprise
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// FAppObject and FPreDeclId mark it as an application object with a predeclared instance.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
	[Guid("25BDEBAC-C529-465A-80AA-20C6621C7CF9")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	internal class URIManagerClass : ISURIManager, URIManagerCoclass
	{
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1)]
		public virtual extern string URIFromObject([In(), MarshalAs(UnmanagedType.Interface)] ISInfoObject SourceObject);
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(2)]
		public virtual extern ISInfoObject ObjectFromURI([In(), MarshalAs(UnmanagedType.BStr)] string Uri, [Optional(), In(), MarshalAs(UnmanagedType.Interface)] ISEnterpriseSession pSession);
		
		[DispId(3)]
		public virtual extern int ObjectIDFromURI([In(), MarshalAs(UnmanagedType.BStr)] string Uri, [Optional(), In(), MarshalAs(UnmanagedType.Interface)] ISEnterpriseSession pSession);
	}
}
