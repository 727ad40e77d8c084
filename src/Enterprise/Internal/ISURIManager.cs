/*
 * Declares a dual COM interface that converts between InfoObject interfaces and URI strings.
 * URIFromObject returns a BSTR for an object. ObjectFromURI and ObjectIDFromURI take a BSTR and
 * return the object or an int ID. The session parameter is marked Optional on both reverse lookups
 * and crosses as a COM interface pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
	[Guid("6D2718DC-92AE-45AE-A323-21B2306144F2"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISURIManager
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string URIFromObject([In, MarshalAs(UnmanagedType.Interface)] InfoObject SourceObject);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		InfoObject ObjectFromURI([In, MarshalAs(UnmanagedType.BStr)] string Uri, [In, Optional, MarshalAs(UnmanagedType.Interface)] EnterpriseSession pSession);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int ObjectIDFromURI([In, MarshalAs(UnmanagedType.BStr)] string Uri, [In, Optional, MarshalAs(UnmanagedType.Interface)] EnterpriseSession pSession);
	}
}
