/*
 * Declares managed views of COM dual interfaces for a server object, its service and container
 * collections, configuration property collections and simple name/value and integer lists, all
 * implemented by unmanaged objects. Casting a runtime callable wrapper to one of these types makes
 * the runtime query the object for the interface GUID. Early-bound calls then go through the
 * vtable slot given by each member's position in its declaration, while DispId values serve
 * late-bound IDispatch callers. No member sets PreserveSig, so a failing HRESULT is raised as an
 * exception and the retval becomes the C# return value. Strings cross as BSTR, object parameters
 * marked Struct as VARIANT, and bool as VARIANT_BOOL.
 */
namespace AlraLios.Enterprise.Desktop.Internal { 

	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// DispId 0 is the standard default-member ID, which makes get_Item the default member for
	/// late-bound callers and agrees with the DefaultMember attribute.
	/// </summary>
	[ComImport, Guid("F6FF3B9C-8B9D-4F96-B938-373D2DF63778"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	[System.Reflection.DefaultMember("get_Item")]
	public interface IConfiguredServices : AlraLios.Enterprise.Internal.ISObjectRelatives {
		/// <summary>
		/// Reset and Skip are marked restricted, so type-library browsers and scripting clients
		/// hide them.
		/// </summary>
		[DispId(unchecked((int)0x60020000)), TypeLibFunc(TypeLibFuncFlags.FRestricted)] void Reset();
		[DispId(unchecked((int)0x60020001)), TypeLibFunc(TypeLibFuncFlags.FRestricted)] void Skip([In] int NumProps);
		/// <summary>
		/// The custom marshaler wraps the object's IEnumVARIANT as an IEnumerator, so a foreach
		/// over this interface walks the COM collection; -4 is the standard new-enum DispId.
		/// </summary>
		[DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] System.Collections.IEnumerator GetEnumerator();
		/// <summary>
		/// Index is marshalled as a VARIANT, whereas get_Item and Add take an int.
		/// </summary>
		[DispId(2)] void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DispId(3)] void Clear();
		[DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] object get_Item([In] int lPropID);
		[DispId(1)] [return: MarshalAs(UnmanagedType.IDispatch)] object Add([In] int lPropID);
		[DispId(5)] void ProcessUpdateBag();
		// Members the wrappers call that the type library import left out.
		int Count { get; }
		object PropNames { get; }
	}

	[ComImport, Guid("F31072F6-4A3D-4571-BA7C-E598E87F643B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ICopyableServiceDeploymentConfig {
		/// <summary>
		/// The ref parameter is both In and Out, so the COM method receives the caller's Properties
		/// reference and may return a different one that replaces the caller's variable.
		/// </summary>
		[DispId(unchecked((int)0x60020000))] void CopyTo([In, Out, MarshalAs(UnmanagedType.Interface)] ref AlraLios.Enterprise.Internal.Properties ppIProperties);
	}

	[ComImport, Guid("C6137842-7C37-44A9-B8D3-4913C85506ED"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IIntegerProps {
		/// <summary>
		/// Add takes a BSTR while Remove and Find take an int, and Find declares no return value.
		/// </summary>
		[DispId(1)] void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrVal);
		[DispId(2)] void Remove([In] int lID);
		[DispId(3)] void Find([In] int lVal);
	}

	[ComImport, Guid("62301F9B-487F-4191-A0DE-F59D59681D31"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface INameValuePairs {
		/// <summary>
		/// Every member identifies an entry by a BSTR name; get_Value returns a BSTR for the given
		/// name.
		/// </summary>
		[DispId(1)] void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		[DispId(2)] void Update([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);
		[DispId(3)] void Remove([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		[DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] string get_Value([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
	}

	[ComImport, Guid("637AB2F0-B046-4F96-B99C-98E098A61FD6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISServer {
		/// <summary>
		/// When RequestedPicture is omitted, the enum value 0 is passed; the VARIANT result arrives
		/// boxed as object.
		/// </summary>
		[DispId(10)] [return: MarshalAs(UnmanagedType.Struct)] object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = 0);
		/// <summary>
		/// WindowHandle is passed as a 32-bit int, and Argument travels as a VARIANT.
		/// </summary>
		[DispId(11)] void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
		[DispId(13)] void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
		[DispId(17)] [return: MarshalAs(UnmanagedType.IDispatch)] object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
		[DispId(18), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] void DoHTMLAction(
			[In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request,
			[In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
		/// <summary>
		/// On an ISServer reference, a call with an InfoObject argument binds to this COM method at
		/// DispId 19, but an argument typed as object binds to System.Object.Equals instead.
		/// </summary>
		[DispId(19)] bool Equals(
			[In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
		[DispId(28)] void Save();
		[DispId(29)] void DeleteNow();
		[DispId(35)] void ReleaseLock();
		[DispId(40)] void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
		[DispId(42)] void UnlockNow();
		[DispId(43)] [return: MarshalAs(UnmanagedType.BStr)] string Serialize();
		[DispId(44)] void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
		/// <summary>
		/// COM interop carries DateTime as an OLE Automation DATE.
		/// </summary>
		[DispId(45)] DateTime GetUpdateTimeStamp();
		[DispId(46)] bool IsNew();
		[DispId(47)] [return: MarshalAs(UnmanagedType.BStr)] string get_DeltaEx([In] int nDeltaFlags);
		[DispId(48)] void ApplyDeltaEx(
			[In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
		[DispId(49)] [return: MarshalAs(UnmanagedType.BStr)] string get_MLTitle([In] int lLocaleVal);
		[DispId(50)] [return: MarshalAs(UnmanagedType.BStr)] string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
		[DispId(52)] [return: MarshalAs(UnmanagedType.BStr)] string get_MLDescription([In] int lLocaleVal);
		[DispId(53)] [return: MarshalAs(UnmanagedType.BStr)] string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
		[DispId(56)] [return: MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Files get_FilesEx(
			[In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, 
			[In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		[DispId(57)] [return: MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Files get_SourceFiles(
			[In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
		[DispId(59)] [return: MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Files RemoveFiles(
			[In, MarshalAs(UnmanagedType.BStr)] string Locale);	
		[DispId(60)] [return: MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
		/// <summary>
		/// TimeoutSeconds falls back to 20 when omitted, and UserName and Password are optional
		/// BSTRs; ISServerBase uses the same DispId 100.
		/// </summary>
		[DispId(100)] bool ManageServer([In] CeServerManageOp Operation, 
			[In, Optional, DefaultParameterValue(20)] int TimeoutSeconds, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string UserName, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string Password);
		/// <summary>
		/// This uses DispId 117, the same ID as the ServiceAdminObject indexer on ISServerBase.
		/// </summary>
		[DispId(117)] [return: MarshalAs(UnmanagedType.IDispatch)] object get_ServiceAdminObject(
			[In, MarshalAs(UnmanagedType.BStr)] string serviceName);
		/// <summary>
		/// This restricted, hidden getter and setter pair uses DispIds 122 and 123, matching
		/// ISServerBase.
		/// </summary>
		[DispId(122), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] ConfiguredContainer get_Container();
		[DispId(123), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] void put_Container([In, MarshalAs(UnmanagedType.Interface)] ConfiguredContainer ppIConfiguredContainer);
		// Members the wrappers call that the type library import left out.
		AlraLios.Enterprise.Internal.ISStringEnum AdminServiceNames { get; }
		object AuditAdmin { get; }
		AlraLios.Enterprise.Desktop.CeCommunicationProtocol CommunicationProtocol { get; }
		AlraLios.Enterprise.Desktop.Internal.IConfiguredContainers ConfiguredContainers { get; }
		bool CurrentDisabledState { get; }
		bool Disabled { get; set; }
		AlraLios.Enterprise.Desktop.CeExpectedRunState ExpectedRunState { get; set; }
		string FriendlyName { get; }
		AlraLios.Enterprise.Desktop.Internal.IConfiguredServices HostedServices { get; }
		object ServerAdmin { get; }
		string ServerDescriptor { get; }
		AlraLios.Enterprise.Desktop.Internal.ISServerGeneralMetrics ServerGeneralAdmin { get; }
		string ServerID { get; }
		string ServerIOR { get; }
		bool ServerIsAlive { get; }
		string ServerKind { get; }
		string ServerName { get; }
		object SingleSignOnAdmin { get; }
	}	

	/// <summary>
	/// Exposes the server's identity, state and admin objects as COM properties, and each accessor
	/// maps to its own DispId.
	/// </summary>
	[ComImport, Guid("161703A1-A1F9-11D3-9F2F-00A0C9C84572"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface ISServerBase {
		[DispId(101)] string ServerName { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(102)] string FriendlyName { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(103)] string ServerDescriptor { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(105)] string ServerID { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(106)] string ServerKind { [return: MarshalAs(UnmanagedType.BStr)] get; }
		[DispId(107)] string ServerIOR { [return: MarshalAs(UnmanagedType.BStr)] get; }
		/// <summary>
		/// Disabled and ExpectedRunState are the only writable properties on this interface.
		/// </summary>
		[DispId(108)] bool Disabled { get; [param: In] set; }
		[DispId(109)] bool ServerIsAlive { get; }
		[DispId(100)] bool ManageServer([In] CeServerManageOp Operation, 
			[In, Optional, DefaultParameterValue(20)] int TimeoutSeconds, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string UserName, 
			[In, Optional, MarshalAs(UnmanagedType.BStr)] string Password);
		/// <summary>
		/// Admin objects come back either as a typed interface pointer or as a plain IDispatch
		/// wrapped in object.
		/// </summary>
		[DispId(111)] ServerGeneralMetrics ServerGeneralAdmin { [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(112)] object ServerAdmin { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(113)] object AuditAdmin { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(114)] object SingleSignOnAdmin { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(115)] CeCommunicationProtocol CommunicationProtocol { get; }
		[DispId(116)] AlraLios.Enterprise.Internal.Strings AdminServiceNames { [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// IndexerName makes the compiled accessor get_ServiceAdminObject, so C# callers write
		/// server[name] while COM sees DispId 117 taking a BSTR service name.
		/// </summary>
		[DispId(117), IndexerName("ServiceAdminObject")] object this[
			[In, MarshalAs(UnmanagedType.BStr)] string serviceName] { [return: MarshalAs(UnmanagedType.IDispatch)] get; }
		[DispId(118)] CeExpectedRunState ExpectedRunState { get; [param: In] set; }
		[DispId(119)] bool CurrentDisabledState { get; }
		[DispId(120)] ConfiguredServices HostedServices { [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(121)] ConfiguredContainers ConfiguredContainers { [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(122), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] [return: MarshalAs(UnmanagedType.Interface)] ConfiguredContainer get_Container();
		[DispId(123), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)] void put_Container([In, MarshalAs(UnmanagedType.Interface)] ConfiguredContainer ppIConfiguredContainer);
	}

	[ComImport, Guid("78CA4FFB-3D56-439B-AE13-3F18881131D7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	public interface IServiceConfigProperties : IConfigProperties {
		/// <summary>
		/// Add takes a BSTR name and returns a ConfigProperty as an interface pointer.
		/// </summary>
		[DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] ConfigProperty Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
		[DispId(4)] void Reset();
		// Members the wrappers call that the type library import left out.
		object PropNames { get; }
		/// <summary>
		/// Without IndexerName, this indexer compiles to get_Item with a string key, and it sits
		/// after PropNames in vtable order.
		/// </summary>
		AlraLios.Enterprise.Desktop.Internal.IConfigProperty this[string p0] { get; }
	}
}
