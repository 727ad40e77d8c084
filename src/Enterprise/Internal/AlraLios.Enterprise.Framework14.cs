/*
 * Declares COM interop interfaces through which managed code calls a native enterprise session, an
 * error helper, and file and error-string enumerators. None has a managed body. Each method marked
 * InternalCall with the Runtime code type is forwarded by the runtime to the COM object behind the
 * interface, and the Guid attribute gives the interface identity used when a COM object is cast to
 * it. The session returns further interfaces such as the file repository and the admin service.
 * The two enumerator interfaces expose their COM enumerations to foreach. Warning 1591 is turned
 * off because these public members carry no XML documentation.
 */
#pragma warning disable 1591

namespace AlraLios.Enterprise.Internal
{
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Reflection;
	using System;
	using System.Collections;
	
	
	/// <summary>
	/// In a ComImport interface, members bind to vtable slots in declaration order. Inserting,
	/// removing or reordering any member shifts the slot of every member after it, so new members
	/// belong after the existing ones.
	/// </summary>
	[TypeLibType(((short)(4160)))]
	[Guid("6A8F19D3-01C2-11D3-B333-00A0C9B04E87")]
	[ComImport()]
	public interface ISEnterpriseSession
	{
		
		[DispId(1610743820)]
		[TypeLibFunc(((short)(64)))]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSystemInfoDirty();
		
		/// <summary>
		/// SpecialName marks this method as a property accessor. C# cannot declare a property that
		/// takes parameters, so callers invoke get_ServiceNames(server, type) directly, and each
		/// string argument is marshaled as a BSTR.
		/// </summary>
		[DispId(1610743822)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		Strings get_ServiceNames([In] [MarshalAs(UnmanagedType.BStr)] string ServerName, [In] CeServiceType type);
		
		[DispId(1610743825)]
		[SpecialName]
		[TypeLibFunc(((short)(65)))]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		ServiceAdmin get_AdminService([In] [MarshalAs(UnmanagedType.BStr)] string ServerName, [In] [MarshalAs(UnmanagedType.BStr)] string ServiceName);
		
		[DispId(1610743835)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Logoff();
		
		[DispId(1610743837)]
		[TypeLibFunc(((short)(64)))]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		bool IsServerLogonSession();
		
		[DispId(1610743838)]
		[TypeLibFunc(((short)(65)))]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		FileRepository GetFileRepository();

		/// <summary>
		/// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. A string array
		/// passed as inputStrings, for example, arrives as a VARIANT holding a SAFEARRAY of BSTRs.
		/// </summary>
		[DispId(1610743841)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		string get_TrustedToken([In] [MarshalAs(UnmanagedType.Struct)] object inputStrings, [In] [MarshalAs(UnmanagedType.BStr)] string timeStamp);
	
		// Members the wrapper calls that the type library import left out.
		AlraLios.Enterprise.CeLocale Locale { get; set; }
		AlraLios.Enterprise.CeTimeZone TimeZone { get; set; }
		string APSName { get; }
		string ClusterName { get; }
		ISStringEnum ClusterMembers { get; }
		ISLogonTokenMgr LogonTokenMgr { get; }
		ISUserInfo UserInfo { get; }
		ISPluginManager PluginManager { get; }
		ISSystemInfoProperties SystemInfoProperties { get; }
		ISStringEnum ServerNames { get; }
		string SessionCUID { get; }
		int TimeOffSet { get; }
		AlraLios.Enterprise.CeAPSVersion APSVersion { get; }
		AlraLios.Enterprise.CeEnterpriseVersion EnterpriseVersion { get; }
		string CMSName { get; }
		string SerializedSession { get; }
		string SessionURI { get; }
		AlraLios.Enterprise.CeLocale EffectivePreferredViewingLocale { get; }
		object this[string serverName, string serviceName] { get; }
	}
	
	[TypeLibType(((short)(4160)))]
	[Guid("64456A91-0FD5-11D4-9C40-00902775D9FE")]
	[ComImport()]
	public interface ISErrorStringsEnum : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT in a
		/// managed IEnumerator, and "new" hides IEnumerable.GetEnumerator, so foreach over this
		/// interface goes through the COM enumeration.
		/// </summary>
		[TypeLibFunc(((short)(1)))]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C"+
			"ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new System.Collections.IEnumerator GetEnumerator();
		int Count { get; }
	}
	
	[TypeLibType(((short)(4176)))]
	[Guid("0D1D15C1-C958-11D3-9C02-00902719148B")]
	[ComImport()]
	[DefaultMember("GetEnterpriseError")]
	public interface ISExtendedErrorHelper
	{
		
		/// <summary>
		/// DispId 0 is the default member, which agrees with the DefaultMember attribute on the
		/// interface. Late-bound callers that invoke the object itself therefore reach
		/// GetEnterpriseError.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		ExtendedErrorInfo GetEnterpriseError();
	}
	
	[TypeLibType(((short)(4688)))]
	[Guid("9EFC926B-00D9-4D0B-8BD1-269A6825A80E")]
	[ComImport()]
	public interface ISFileEntries : System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Next, Reset, Skip and Clone follow the COM enumerator pattern. Next asks for
		/// NumRequested entries and reports the actual number in NumberReturned, which can be
		/// smaller at the end of the sequence. Reset restarts the sequence and Skip advances past
		/// entries.
		/// </summary>
		[TypeLibFunc(((short)(1)))]
		[DispId(1610743808)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out FileEntry FileEntries, out int NumberReturned);
		
		[TypeLibFunc(((short)(1)))]
		[DispId(1610743809)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Reset();
		
		[DispId(1610743810)]
		[TypeLibFunc(((short)(1)))]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Skip([In] int numEntries);
		
		[TypeLibFunc(((short)(1)))]
		[DispId(1610743811)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		FileEntries Clone();
		
		/// <summary>
		/// This GetEnumerator is the enumerator foreach uses, so managed iteration goes through the
		/// marshaled IEnumerator and does not call Next directly.
		/// </summary>
		[TypeLibFunc(((short)(1)))]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C"+
			"ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
			"")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		new System.Collections.IEnumerator GetEnumerator();
	}
}

#pragma warning disable
