/*
 * Wraps a COM coclass so .NET code can create it and call it; its members start, stop and inspect
 * a server and also expose it as a stored info object with properties, locks, deltas and localized
 * text. No member has a body: every method and accessor is extern, and the runtime forwards each
 * call to the underlying COM object, converting arguments and results as the MarshalAs attributes
 * say. Members fall into two groups: public virtual methods carrying dispatch ids, and explicit
 * implementations of ISServerBase and ISInfoObject that are reachable only through a reference of
 * that interface type. The class holds no managed state of its own; all state lives in the COM
 * object.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// ComImport plus the Guid makes `new ServerClass()` create the COM object from that class id
	/// instead of running managed code. TypeLibType(2) is the FCanCreate flag.
	/// ClassInterfaceType.None means no class interface is generated, so late-bound clients reach
	/// the object only through the interfaces in the base list.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImport]
	[global::System.Runtime.InteropServices.TypeLibType(2)]
	[global::System.Runtime.InteropServices.Guid("FE263239-887B-43C6-9F69-36A3083A5A8A")]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ServerClass : ISServer, Server, ISServerBase, AlraLios.Enterprise.Internal.ISDesktopPlugin, AlraLios.Enterprise.Internal.ISInfoObject
	{
		/// <summary>
		/// The result is a VARIANT (UnmanagedType.Struct) surfaced as object, so callers must test
		/// its runtime type; VT_EMPTY comes back as null. When the argument is omitted, C# passes
		/// default(CePictureState), the enum's zero value.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(10)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object get_Picture(
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// WindowHandle and ActionId travel as 32-bit integers. Argument is converted to a VARIANT;
		/// a null argument becomes an empty VARIANT.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(11)]
		public virtual extern void DoAction(
			[global::System.Runtime.InteropServices.In] int WindowHandle,
			[global::System.Runtime.InteropServices.In] int ActionId,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Argument);

		/// <summary>
		/// Properties is sent by value as a VARIANT and marked In, so nothing the COM side does to
		/// it flows back into the caller's variable.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(13)]
		public virtual extern void QueryProperties(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Properties);

		/// <summary>
		/// The result is an IDispatch pointer typed as object, so it is late-bound: use dynamic,
		/// reflection, or a cast to a known COM interface. InterfaceName is Optional, so callers
		/// may leave it out.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(17)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object get_PluginInterface(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfaceName);

		/// <summary>
		/// TypeLibFunc(65) combines FRestricted (1) and FHidden (64), which keeps this method out
		/// of object browsers and away from scripting clients. Request is passed as a raw interface
		/// pointer and SubmitData as a BSTR.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(18)]
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		public virtual extern void DoHTMLAction(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request,
			[global::System.Runtime.InteropServices.In] int IID,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SubmitData);

		/// <summary>
		/// Despite the name, this overloads object.Equals rather than overriding it: it is chosen
		/// only when the argument's static type is InfoObject, and the comparison is made by the
		/// COM object, not by reference identity.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(19)]
		public virtual extern bool Equals(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// No method here uses PreserveSig, so a failing HRESULT from the COM object is thrown as a
		/// managed exception (COMException or a mapped type) rather than returned.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(28)]
		public virtual extern void Save();

		/// <summary>
		/// The deletion is carried out by the COM object; this wrapper keeps no flag of its own
		/// that would reflect it afterwards.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(29)]
		public virtual extern void DeleteNow();

		/// <summary>
		/// Takes no arguments; whatever lock it releases is tracked on the COM side, and its state
		/// can be read back through the explicit LockStatus and LockInfo members.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(35)]
		public virtual extern void ReleaseLock();

		/// <summary>
		/// storedDelta crosses as a BSTR; its format is decided by the COM object, so managed code
		/// should treat it as an opaque string.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(40)]
		public virtual extern void ApplyDelta(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta);

		/// <summary>
		/// Parameterless like ReleaseLock, but with its own dispatch id, so the two reach separate
		/// COM entry points.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(42)]
		public virtual extern void UnlockNow();

		/// <summary>
		/// The BSTR result becomes a managed string; a null BSTR comes back as null. Its content is
		/// produced by the COM object, and Deserialize is the member that takes a string of the
		/// same type back in.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(43)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string Serialize();

		/// <summary>
		/// SerialString is passed In only, as a BSTR.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(44)]
		public virtual extern void Deserialize(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialString);

		/// <summary>
		/// A DateTime return defaults to the OLE Automation DATE type, which carries no time zone,
		/// so the value arrives with DateTimeKind.Unspecified.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(45)]
		public virtual extern global::System.DateTime GetUpdateTimeStamp();

		/// <summary>
		/// bool in COM interop signatures defaults to VARIANT_BOOL, where true is -1 on the native
		/// side; the marshaller converts it to a plain managed bool.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(46)]
		public virtual extern bool IsNew();

		/// <summary>
		/// nDeltaFlags is passed through unchanged as a 32-bit integer; which bits mean what is
		/// decided by the COM object.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(47)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_DeltaEx(
			[global::System.Runtime.InteropServices.In] int nDeltaFlags);

		/// <summary>
		/// Takes the same flags parameter as get_DeltaEx, so a delta string and its flags can be
		/// handed back together.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(48)]
		public virtual extern void ApplyDeltaEx(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta,
			[global::System.Runtime.InteropServices.In] int nDeltaFlags);

		/// <summary>
		/// lLocaleVal is a plain integer locale value, not a CultureInfo; callers must convert it
		/// themselves.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(49)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MLTitle(
			[global::System.Runtime.InteropServices.In] int lLocaleVal);

		/// <summary>
		/// Same as get_MLTitle plus bFallBack, which is marshalled as VARIANT_BOOL.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(50)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MLTitleEx(
			[global::System.Runtime.InteropServices.In] int lLocaleVal,
			[global::System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// Mirrors get_MLTitle for the description text, with its own dispatch id.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(52)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MLDescription(
			[global::System.Runtime.InteropServices.In] int lLocaleVal);

		/// <summary>
		/// Mirrors get_MLTitleEx for the description, taking the same locale integer and fallback
		/// flag.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(53)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string get_MLDescriptionEx(
			[global::System.Runtime.InteropServices.In] int lLocaleVal,
			[global::System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// Unlike the ML getters, the locale here is a BSTR, not an integer; locOptions is an enum
		/// passed as its underlying integer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(56)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files get_FilesEx(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocale,
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// Takes only the locale options, with no locale string, and returns a Files interface
		/// pointer.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(57)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files get_SourceFiles(
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// Returns a Files interface pointer, so a caller gets a collection object back from a
		/// removal.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(59)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files RemoveFiles(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Locale);

		/// <summary>
		/// Parameterless counterpart of RemoveFiles, likewise returning a Files interface.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(60)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files RemoveSourceFiles();

		/// <summary>
		/// Optional together with DefaultParameterValue(20) lets C# callers omit TimeoutSeconds and
		/// pass 20; for example ManageServer(op) sends op, 20 and the two omitted strings. UserName
		/// and Password are BSTRs. The bool result is VARIANT_BOOL on the native side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(100)]
		public virtual extern bool ManageServer(
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Desktop.Internal.CeServerManageOp Operation,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(20)] int TimeoutSeconds,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string UserName,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);

		/// <summary>
		/// Returns an IDispatch pointer typed as object, so the result is late-bound like
		/// get_PluginInterface.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(117)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object get_ServiceAdminObject(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string serviceName);

		/// <summary>
		/// Declared as a method pair rather than a property, so callers write get_Container() and
		/// put_Container(x); both are hidden and restricted.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(122)]
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ConfiguredContainer get_Container();

		/// <summary>
		/// The argument is a raw interface pointer passed In only.
		/// </summary>
		[global::System.Runtime.InteropServices.DispId(123)]
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		public virtual extern void put_Container(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer ppIConfiguredContainer);

		/// <summary>
		/// Explicit implementations like this one are invisible on a ServerClass reference; cast to
		/// ISServerBase first, e.g. ((ISServerBase)s).ServerName.
		/// </summary>
		extern global::System.String ISServerBase.ServerName
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string returned as a BSTR, like ServerName.
		/// </summary>
		extern global::System.String ISServerBase.FriendlyName
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only; the only declared accessor is a getter.
		/// </summary>
		extern global::System.String ISServerBase.ServerDescriptor
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// The identifier comes back as a string, not a Guid or integer.
		/// </summary>
		extern global::System.String ISServerBase.ServerID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only; returned as a BSTR.
		/// </summary>
		extern global::System.String ISServerBase.ServerKind
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string; callers get the text unchanged from the COM side.
		/// </summary>
		extern global::System.String ISServerBase.ServerIOR
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// One of only two read-write members of ISServerBase here, alongside ExpectedRunState; the
		/// setter passes the value In only.
		/// </summary>
		extern global::System.Boolean ISServerBase.Disabled
		{
			get;
			[param: global::System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Get-only bool; there is no setter, so a caller cannot change the value through this
		/// wrapper.
		/// </summary>
		extern global::System.Boolean ISServerBase.ServerIsAlive
		{
			get;
		}

		/// <summary>
		/// Same signature and default of 20 as the public ManageServer, but a call through an
		/// ISServerBase reference lands here; overriding the public virtual method in a subclass
		/// would not change interface calls.
		/// </summary>
		extern bool ISServerBase.ManageServer(
			[global::System.Runtime.InteropServices.In] global::AlraLios.Enterprise.Desktop.Internal.CeServerManageOp Operation,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.DefaultParameterValue(20)] global::System.Int32 TimeoutSeconds,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] global::System.String UserName,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] global::System.String Password);

		/// <summary>
		/// Strongly typed as ServerGeneralMetrics, unlike the neighbouring admin getters, which
		/// return IDispatch.
		/// </summary>
		extern global::AlraLios.Enterprise.Desktop.Internal.ServerGeneralMetrics ISServerBase.ServerGeneralAdmin
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// IDispatch result, so late binding is needed to use it.
		/// </summary>
		extern global::System.Object ISServerBase.ServerAdmin
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Also IDispatch, typed as object.
		/// </summary>
		extern global::System.Object ISServerBase.AuditAdmin
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Another IDispatch getter; the caller must know which COM type it will get.
		/// </summary>
		extern global::System.Object ISServerBase.SingleSignOnAdmin
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// No MarshalAs: the enum crosses as its underlying integer.
		/// </summary>
		extern global::AlraLios.Enterprise.Desktop.Internal.CeCommunicationProtocol ISServerBase.CommunicationProtocol
		{
			get;
		}

		/// <summary>
		/// Returns a Strings interface pointer, which a caller may use to list the names the string
		/// indexer below accepts.
		/// </summary>
		extern global::AlraLios.Enterprise.Internal.Strings ISServerBase.AdminServiceNames
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A string indexer, usable only through ISServerBase, e.g. ((ISServerBase)s)["name"]; it
		/// returns an IDispatch object like get_ServiceAdminObject.
		/// </summary>
		extern global::System.Object ISServerBase.this[
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] global::System.String serviceName]
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			get;
		}

		/// <summary>
		/// Read-write enum; the setter sends its underlying integer In only.
		/// </summary>
		extern global::AlraLios.Enterprise.Desktop.Internal.CeExpectedRunState ISServerBase.ExpectedRunState
		{
			get;
			[param: global::System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Read-only, and separate from the writable Disabled; this declaration gives no link
		/// between the two values.
		/// </summary>
		extern global::System.Boolean ISServerBase.CurrentDisabledState
		{
			get;
		}

		/// <summary>
		/// Interface-typed getter returning the ConfiguredServices collection.
		/// </summary>
		extern global::AlraLios.Enterprise.Desktop.Internal.ConfiguredServices ISServerBase.HostedServices
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns ConfiguredContainers, the collection type, not a single container.
		/// </summary>
		extern global::AlraLios.Enterprise.Desktop.Internal.ConfiguredContainers ISServerBase.ConfiguredContainers
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Explicit counterpart of the public get_Container, with the same hidden and restricted
		/// flags.
		/// </summary>
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer ISServerBase.get_Container();

		/// <summary>
		/// Setter half of the explicit container pair.
		/// </summary>
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		extern void ISServerBase.put_Container(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer ppIConfiguredContainer);

		/// <summary>
		/// Carries no DispId, so late-bound callers cannot reach it by a fixed dispatch id;
		/// early-bound calls through the interface work as usual.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.InfoObject get_InfoObject();

		/// <summary>
		/// bNewObject has neither In nor MarshalAs, so default bool marshalling applies.
		/// </summary>
		public virtual extern void PrepareForCommit(bool bNewObject);

		/// <summary>
		/// DefaultImplementation is an InfoObject interface pointer and newObject a bool; both are
		/// In only.
		/// </summary>
		public virtual extern void Initialize(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject DefaultImplementation,
			[global::System.Runtime.InteropServices.In] bool newObject);

		/// <summary>
		/// Reached only through ISInfoObject; returns the Properties collection as an interface
		/// pointer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.Properties AlraLios.Enterprise.Internal.ISInfoObject.Properties
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// TypeLibFunc(1) is FRestricted. PropName is a BSTR and the value comes back as a VARIANT,
		/// so its managed type depends on what the COM object stores.
		/// </summary>
		[global::System.Runtime.InteropServices.TypeLibFunc(1)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Property(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PropName);

		/// <summary>
		/// vtValue goes in as a VARIANT; any managed value COM interop can convert is accepted, and
		/// null becomes VT_EMPTY.
		/// </summary>
		[global::System.Runtime.InteropServices.TypeLibFunc(1)]
		extern void AlraLios.Enterprise.Internal.ISInfoObject.set_Property(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PropName,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object vtValue);

		/// <summary>
		/// Get-only integer.
		/// </summary>
		extern int AlraLios.Enterprise.Internal.ISInfoObject.ID
		{
			get;
		}

		/// <summary>
		/// Read-write integer, unlike ID.
		/// </summary>
		extern int AlraLios.Enterprise.Internal.ISInfoObject.ParentID
		{
			get;
			[param: global::System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Read-write; both directions are marshalled as BSTR.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Title
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[param: global::System.Runtime.InteropServices.In]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Same BSTR getter and setter pattern as Title.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Description
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[param: global::System.Runtime.InteropServices.In]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Read-only bool.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Instance
		{
			get;
		}

		/// <summary>
		/// Enum returned as its underlying integer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.CeLocale AlraLios.Enterprise.Internal.ISInfoObject.Locale
		{
			get;
		}

		/// <summary>
		/// Returns an Actions interface pointer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.Actions AlraLios.Enterprise.Internal.ISInfoObject.Actions
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns an InfoObjects collection, not a single object; for one object see Parent.
		/// </summary>
		extern AlraLios.Enterprise.Internal.InfoObjects AlraLios.Enterprise.Internal.ISInfoObject.ParentInfoObjects
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// When called through ISInfoObject, the default comes from that interface's own
		/// declaration; the default written on an explicit implementation is not used by callers.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture(
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// Explicit twin of the public DoAction; here the second parameter is spelled ActionID.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.DoAction(
			[global::System.Runtime.InteropServices.In] int WindowHandle,
			[global::System.Runtime.InteropServices.In] int ActionID,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Argument);

		/// <summary>
		/// Property form of the files collection, with no locale arguments, unlike get_FilesEx.
		/// </summary>
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.Files
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public QueryProperties.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.QueryProperties(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Properties);

		/// <summary>
		/// Interface-typed getter; SchedulingInfo is returned as a COM wrapper.
		/// </summary>
		extern AlraLios.Enterprise.Internal.SchedulingInfo AlraLios.Enterprise.Internal.ISInfoObject.SchedulingInfo
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Same pattern as SchedulingInfo, returning a ProcessingInfo wrapper.
		/// </summary>
		extern AlraLios.Enterprise.Internal.ProcessingInfo AlraLios.Enterprise.Internal.ISInfoObject.ProcessingInfo
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Returns SecurityInfo; SecurityInfo2 below is a separate property of a separate type.
		/// </summary>
		extern AlraLios.Enterprise.Internal.SecurityInfo AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public get_PluginInterface, with the same Optional name parameter.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_PluginInterface(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string InterfaceName);

		/// <summary>
		/// Hidden and restricted, like its public twin.
		/// </summary>
		[global::System.Runtime.InteropServices.TypeLibFunc(65)]
		extern void AlraLios.Enterprise.Internal.ISInfoObject.DoHTMLAction(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request,
			[global::System.Runtime.InteropServices.In] int IID,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SubmitData);

		/// <summary>
		/// Explicit twin of the public Equals overload.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Equals(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// String identifier returned as a BSTR.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.CUID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Returned as a string, not a System.Guid, so callers must parse it if they need one.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.GUID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only identifier string.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.RUID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string, like CUID.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentCUID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.ProgID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only integer; the numbering is defined by the COM object.
		/// </summary>
		extern int AlraLios.Enterprise.Internal.ISInfoObject.ObjectType
		{
			get;
		}

		/// <summary>
		/// Read-write BSTR, like Title and Description.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Keyword
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[param: global::System.Runtime.InteropServices.In]
			[param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Single parent as an InfoObject interface pointer; may differ from what ParentID alone
		/// gives callers.
		/// </summary>
		extern AlraLios.Enterprise.Internal.InfoObject AlraLios.Enterprise.Internal.ISInfoObject.Parent
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public Save; errors surface as exceptions in the same way.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.Save();

		/// <summary>
		/// Explicit twin of the public DeleteNow.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.DeleteNow();

		/// <summary>
		/// Getter only, returning a Destination interface pointer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.Destination AlraLios.Enterprise.Internal.ISInfoObject.SendToDestination
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Read-only string; see ParentKind and SpecificKind below for the related strings.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Kind
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only bool.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsDirty
		{
			get;
		}

		/// <summary>
		/// Read-write bool, marshalled as VARIANT_BOOL.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.MarkedAsRead
		{
			get;
			[param: global::System.Runtime.InteropServices.In]
			set;
		}

		/// <summary>
		/// Read-only bool; LockStatus gives an enum and LockInfo an object for the same area.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Locked
		{
			get;
		}

		/// <summary>
		/// Explicit twin of the public ReleaseLock.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.ReleaseLock();

		/// <summary>
		/// Enum read as its underlying integer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.CeLockStatus AlraLios.Enterprise.Internal.ISInfoObject.LockStatus
		{
			get;
		}

		/// <summary>
		/// Returns an IDCollection interface pointer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.IDCollection AlraLios.Enterprise.Internal.ISInfoObject.DeliverToInboxPrincipals
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Separate property from SecurityInfo, with its own return type.
		/// </summary>
		extern AlraLios.Enterprise.Internal.SecurityInfo2 AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo2
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Get-only BSTR; the explicit get_DeltaEx below takes flags, this one takes none.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Delta
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public ApplyDelta.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDelta(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta);

		/// <summary>
		/// Returns a LockInfo interface pointer.
		/// </summary>
		extern AlraLios.Enterprise.Internal.LockInfo AlraLios.Enterprise.Internal.ISInfoObject.LockInfo
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public UnlockNow.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.UnlockNow();

		/// <summary>
		/// Explicit twin of the public Serialize.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Serialize();

		/// <summary>
		/// Explicit twin of the public Deserialize.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.Deserialize(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialString);

		/// <summary>
		/// Same DATE marshalling as the public GetUpdateTimeStamp, so the result has
		/// DateTimeKind.Unspecified.
		/// </summary>
		extern global::System.DateTime AlraLios.Enterprise.Internal.ISInfoObject.GetUpdateTimeStamp();

		/// <summary>
		/// Explicit twin of the public IsNew.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsNew();

		/// <summary>
		/// Explicit twin of the public get_DeltaEx.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_DeltaEx(
			[global::System.Runtime.InteropServices.In] int nDeltaFlags);

		/// <summary>
		/// Explicit twin of the public ApplyDeltaEx.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDeltaEx(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string storedDelta,
			[global::System.Runtime.InteropServices.In] int nDeltaFlags);

		/// <summary>
		/// Explicit twin of the public get_MLTitle.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitle(
			[global::System.Runtime.InteropServices.In] int lLocaleVal);

		/// <summary>
		/// Explicit twin of the public get_MLTitleEx.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitleEx(
			[global::System.Runtime.InteropServices.In] int lLocaleVal,
			[global::System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// Returned as a VARIANT, so the managed result may be an array or null; check its type
		/// before use.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.MLTitleLocales
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public get_MLDescription.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescription(
			[global::System.Runtime.InteropServices.In] int lLocaleVal);

		/// <summary>
		/// Explicit twin of the public get_MLDescriptionEx.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescriptionEx(
			[global::System.Runtime.InteropServices.In] int lLocaleVal,
			[global::System.Runtime.InteropServices.In] bool bFallBack);

		/// <summary>
		/// VARIANT result, handled like MLTitleLocales.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.MLDescriptionLocales
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Read-only BSTR; a locale string here, while the ML getters take integers.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.FallBackLocale
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public get_FilesEx.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_FilesEx(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLocale,
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// Explicit twin of the public get_SourceFiles.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_SourceFiles(
			[global::System.Runtime.InteropServices.In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// VARIANT result; inspect its runtime type.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.FileLocales
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Explicit twin of the public RemoveFiles.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveFiles(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Locale);

		/// <summary>
		/// Explicit twin of the public RemoveSourceFiles.
		/// </summary>
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveSourceFiles();

		/// <summary>
		/// Returned as a VARIANT, so the managed value's type depends on what the COM object
		/// supplies.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.PluginIcon
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// Read-only BSTR.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.CustomizedPluginName
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string, the parent counterpart of Kind.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentKind
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only string paired with ParentKind.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificKind
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only BSTR.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentProgID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Read-only BSTR, paired with ParentProgID.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificProgID
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Last member; returns an AlertNotification interface pointer through ISInfoObject only.
		/// </summary>
		extern AlraLios.Enterprise.Internal.AlertNotification AlraLios.Enterprise.Internal.ISInfoObject.AlertNotification
		{
			[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
	}
}
