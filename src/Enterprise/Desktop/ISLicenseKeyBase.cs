/*
 * Declares a COM interface, bound by its GUID, through which managed code reads a license key's
 * product, level, version, type, count, expiry and language; only the key string itself can also
 * be written.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	[TypeLibType(4160)]
	[Guid("316ECD83-DE42-4BE6-A920-9282BFB9C979")]
	[ComImport]
	internal interface ISLicenseKeyBase
	{
		[DispId(101)]
		string LicenseKey
		{
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// Getter and setter share DispId 101, so COM sees one property with get and put
			// accessors, each passing the key as a BSTR.
			[DispId(101)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(102)]
		kcProductName ProductName
		{
			[DispId(102)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(103)]
		kcProductLevel ProductLevel
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(103)]
			get;
		}

		[DispId(104)]
		int ProductVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(104)]
			get;
		}

		[DispId(105)]
		kcUserLicenseType LicenseType
		{
			[DispId(105)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(106)]
		int LicenseCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(106)]
			get;
		}

		[DispId(107)]
		DateTime ExpiryDate
		{
			[DispId(107)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(108)]
		kcLanguage Language
		{
			[DispId(108)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}
}
