/*
 * Declares a managed proxy for a native COM class that combines LDAP directory settings with a
 * generic info-object surface, so .NET code can create it with new and call into the native
 * object. Every member is extern and has no managed body. The interop layer forwards each call,
 * marshalling strings as BSTRs, loose values as VARIANTs and object references as COM interfaces.
 * The public virtual members carry DispIds for late-bound dispatch. The LDAP settings and the
 * info-object members are explicit implementations, reached only through a cast to ISsecLDAPBase
 * or ISInfoObject. Nothing is stored on the managed side, so every read and write goes to the
 * native instance.
 */
namespace AlraLios.Enterprise.Auth.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The runtime instantiates this class through the COM server registered under this CLSID.
	/// Changing the Guid breaks activation, because no managed body exists for any member.
	/// </summary>
	[Guid("DC6505BC-BB04-43B6-906E-03B19D01137D")]
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class secLDAPClass : ISsecLDAP, secLDAP, ISsecLDAPBase, AlraLios.Enterprise.Internal.ISDesktopPlugin, AlraLios.Enterprise.Internal.ISInfoObject
	{
		/// <summary>
		/// The DispId values must match the type library. Late-bound callers dispatch by number, so
		/// renumbering or reusing an id sends calls to the wrong member.
		/// </summary>
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// Argument is boxed into a VARIANT, so any managed value can be passed, but the interop
		/// marshaller alone decides its VARIANT type. A failing HRESULT from the native call
		/// surfaces as an exception, because these members are not marked PreserveSig.
		/// </summary>
		[DispId(11)]
		public virtual extern void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);

		/// <summary>
		/// Properties crosses as a VARIANT in one direction only, so nothing is copied back into
		/// the managed argument after the call.
		/// </summary>
		[DispId(13)]
		public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);

		/// <summary>
		/// InterfaceName is Optional, so late-bound callers may omit it. The result arrives as an
		/// IDispatch pointer typed as object, so callers either invoke it late-bound or cast it to
		/// a COM interface the returned object implements.
		/// </summary>
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);

		/// <summary>
		/// The restricted and hidden flags keep this method out of scripting clients and browsers
		/// of the type library. It stays callable from compiled code.
		/// </summary>
		[DispId(18), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);

		/// <summary>
		/// This COM Equals takes an InfoObject, so it overloads object.Equals rather than
		/// overriding it. Calls that pass an object argument still reach System.Object.Equals.
		/// </summary>
		[DispId(19)]
		public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// Save takes nothing and returns nothing. Its success is shown only by the absence of an
		/// exception, because a failing HRESULT is turned into a COMException.
		/// </summary>
		[DispId(28)]
		public virtual extern void Save();

		[DispId(29)]
		public virtual extern void DeleteNow();

		[DispId(35)]
		public virtual extern void ReleaseLock();

		/// <summary>
		/// ApplyDelta takes no flags, while ApplyDeltaEx is the form that carries nDeltaFlags. A
		/// null managed string is sent as a null BSTR, not as an empty one.
		/// </summary>
		[DispId(40)]
		public virtual extern void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);

		[DispId(42)]
		public virtual extern void UnlockNow();

		/// <summary>
		/// The marshaller copies the returned BSTR into a managed string and frees the native copy,
		/// so the caller has nothing to release.
		/// </summary>
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Serialize();

		/// <summary>
		/// SerialString is copied into a new BSTR for the call. The managed string is not changed
		/// by the native side.
		/// </summary>
		[DispId(44)]
		public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);

		/// <summary>
		/// The COM DATE value is marshalled to System.DateTime.
		/// </summary>
		[DispId(45)]
		public virtual extern DateTime GetUpdateTimeStamp();

		/// <summary>
		/// The bool return is marshalled from a COM VARIANT_BOOL, where true is -1 and false is 0,
		/// and arrives as an ordinary managed bool.
		/// </summary>
		[DispId(46)]
		public virtual extern bool IsNew();

		/// <summary>
		/// get_DeltaEx and ApplyDeltaEx take the same nDeltaFlags parameter. A delta read with one
		/// set of flags is meant to be applied with the matching flags.
		/// </summary>
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DeltaEx([In] int nDeltaFlags);

		/// <summary>
		/// Both arguments are passed by value. nDeltaFlags is a plain int whose bits are given no
		/// meaning in managed code, so a value of 0 is sent as 0 with no defaulting.
		/// </summary>
		[DispId(48)]
		public virtual extern void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);

		/// <summary>
		/// lLocaleVal selects the locale as an int, independent of the single Locale property
		/// exposed through ISInfoObject.
		/// </summary>
		[DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitle([In] int lLocaleVal);

		/// <summary>
		/// When bFallBack is true, the Ex variants ask the object for text in a fallback locale if
		/// the requested locale has none. The plain get_MLTitle and get_MLDescription take no such
		/// flag.
		/// </summary>
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);

		/// <summary>
		/// get_MLDescription mirrors get_MLTitle, taking one int locale value and returning the
		/// description text for it as a managed string.
		/// </summary>
		[DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescription([In] int lLocaleVal);

		/// <summary>
		/// bFallBack is marshalled as a VARIANT_BOOL. Passing false limits the request to
		/// lLocaleVal alone, as the plain get_MLDescription does.
		/// </summary>
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);

		/// <summary>
		/// bstrLocale names the locale as text, unlike the int lLocaleVal of the title and
		/// description members. locOptions is an enum passed by value as its underlying integer.
		/// </summary>
		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// get_SourceFiles takes only the locale options and no locale name, unlike get_FilesEx.
		/// </summary>
		[DispId(57)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// RemoveFiles returns a Files interface rather than void, so the caller gets a collection
		/// back from the removal call. Locale is a BSTR, as bstrLocale is in get_FilesEx.
		/// </summary>
		[DispId(59)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);

		/// <summary>
		/// RemoveSourceFiles takes no locale, matching get_SourceFiles, and also hands back a Files
		/// interface.
		/// </summary>
		[DispId(60)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.Files RemoveSourceFiles();

		/// <summary>
		/// ServerAdminPwd has only a setter. The password can be written through the interface, but
		/// it is never read back through this property.
		/// </summary>
		extern string ISsecLDAPBase.ServerAdminPwd
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// ReferralPwd is write-only in the same way as ServerAdminPwd. Callers cannot read the
		/// stored value back through it.
		/// </summary>
		extern string ISsecLDAPBase.ReferralPwd
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// The boolean switches cross as VARIANT_BOOL. Because nothing is cached on the managed
		/// side, a read after a write returns whatever the native object stored, not the value last
		/// assigned.
		/// </summary>
		extern bool ISsecLDAPBase.ImportUsers
		{
			[param: In]
			set;
			get;
		}

		extern bool ISsecLDAPBase.CreateNamedUsers
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// CeAuthType is sent as its underlying integer. An enum variable holding an int that is no
		/// defined member still passes through the marshaller unchanged.
		/// </summary>
		extern AlraLios.Enterprise.Auth.Internal.CeAuthType ISsecLDAPBase.AuthType
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Paths are plain BSTR text. The managed side neither checks that the file exists nor
		/// normalizes separators.
		/// </summary>
		extern string ISsecLDAPBase.CertificateDBPath
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.KeyDBPath
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// KeyDBPwd, unlike the other password properties, declares a getter as well as a setter.
		/// </summary>
		extern string ISsecLDAPBase.KeyDBPwd
		{
			// The key database password travels as a BSTR in both directions, so a read returns a
			// managed string copied from the native value.
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// CertificateDBPath, KeyDBPath, KeyDBPwd and this nickname are separate properties.
		/// Nothing in this class makes callers set them together or in a fixed order.
		/// </summary>
		extern string ISsecLDAPBase.ClientCertificateNickName
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// ServerAuthStrength, like AuthType, is an enum passed as its integer value without a
		/// range check in managed code.
		/// </summary>
		extern AlraLios.Enterprise.Auth.Internal.CeAuthStrength ISsecLDAPBase.ServerAuthStrength
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Availability is a plain int whose meaning is set by the native plugin. Nothing is
		/// validated on the managed side.
		/// </summary>
		extern int ISsecLDAPBase.Availability
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Host and port share one string rather than two fields, so the managed side neither
		/// splits the value nor parses a port number from it.
		/// </summary>
		extern string ISsecLDAPBase.HostAndPort
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// BaseDN, ReferralDN and ServerAdminDN are passed as raw strings. No escaping or
		/// distinguished-name syntax check happens before the call.
		/// </summary>
		extern string ISsecLDAPBase.BaseDN
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// MappedGroups is a single string, so several groups must be packed into one value in
		/// whatever layout the native object reads.
		/// </summary>
		extern string ISsecLDAPBase.MappedGroups
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.ReferralDN
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.ServerAdminDN
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// MaxReferralHops and MaxEntriesPerOrQuery pass through as raw ints. Range checks, if any,
		/// happen in the native object.
		/// </summary>
		extern int ISsecLDAPBase.MaxReferralHops
		{
			// The setter takes a signed 32-bit int, so a negative value reaches the native object
			// unchanged.
			[param: In]
			set;
			get;
		}

		extern string ISsecLDAPBase.UserObjectClass
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Static and dynamic groups each get their own object class string. GroupMemberAttribute
		/// and GroupMemberUrlAttribute below are the matching member attributes.
		/// </summary>
		extern string ISsecLDAPBase.StaticGroupObjectClass
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.DynamicGroupObjectClass
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.GroupMemberAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// GroupMemberUrlAttribute is kept apart from GroupMemberAttribute, so changing one does
		/// not change the other.
		/// </summary>
		extern string ISsecLDAPBase.GroupMemberUrlAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// DefaultUserSearchAttribute and DefaultGroupSearchAttribute are independent strings with
		/// no shared default on the managed side.
		/// </summary>
		extern string ISsecLDAPBase.DefaultUserSearchAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.DefaultGroupSearchAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.UserDescriptionAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.GroupDescriptionAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// ObjectClassAttribute is a plain string like the other attribute-name properties and is
		/// passed through without a check.
		/// </summary>
		extern string ISsecLDAPBase.ObjectClassAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern int ISsecLDAPBase.MaxEntriesPerOrQuery
		{
			[param: In]
			set;
			get;
		}

		extern bool ISsecLDAPBase.AliasAutoAdd
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// SSOEnabled, SSOVendor, SSOServersPorts, SSOSharedSecret, SSOAgent and SSOAccessMode are
		/// independent properties. Setting SSOEnabled does not set or check any of the others in
		/// managed code.
		/// </summary>
		extern bool ISsecLDAPBase.SSOEnabled
		{
			[param: In]
			set;
			get;
		}

		extern AlraLios.Enterprise.Auth.Internal.CeSSOVendor ISsecLDAPBase.SSOVendor
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Servers and ports are one string, as with HostAndPort, so any list layout is carried
		/// inside the text.
		/// </summary>
		extern string ISsecLDAPBase.SSOServersPorts
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// SSOSharedSecret is write-only. Code that needs to check the current value has no getter
		/// here to call.
		/// </summary>
		extern string ISsecLDAPBase.SSOSharedSecret
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		extern string ISsecLDAPBase.SSOAgent
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern AlraLios.Enterprise.Auth.Internal.CeSSOAccessMode ISsecLDAPBase.SSOAccessMode
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// The user name, full name and email attribute names are three separate strings, each read
		/// and written on its own.
		/// </summary>
		extern string ISsecLDAPBase.UserNameAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.UserFullNameAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string ISsecLDAPBase.UserEmailAttribute
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// AttributeBindingEnabled is a VARIANT_BOOL switch. AttributeBindingPriority below is a
		/// raw int that the managed side does not range-check.
		/// </summary>
		extern bool ISsecLDAPBase.AttributeBindingEnabled
		{
			[param: In]
			set;
			get;
		}

		extern int ISsecLDAPBase.AttributeBindingPriority
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// The returned interface pointer is wrapped in a runtime callable wrapper. Repeated calls
		/// for the same COM identity can yield the same managed wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern AlraLios.Enterprise.Internal.InfoObject get_InfoObject();

		/// <summary>
		/// PrepareForCommit and Initialize carry no DispId, so they come from a vtable-bound
		/// interface rather than a dispatch one.
		/// </summary>
		public virtual extern void PrepareForCommit(bool bNewObject);

		/// <summary>
		/// DefaultImplementation crosses as a COM interface pointer, so passing null sends a null
		/// pointer. newObject is marshalled as a VARIANT_BOOL.
		/// </summary>
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject DefaultImplementation, [In] bool newObject);

		/// <summary>
		/// The ISInfoObject members below are explicit implementations. They are reachable only
		/// through a cast to that interface, which makes them distinct from the public virtual
		/// members of the same name above.
		/// </summary>
		extern AlraLios.Enterprise.Internal.Properties AlraLios.Enterprise.Internal.ISInfoObject.Properties
		{
			// Properties is read-only here. Individual values are read and written through
			// get_Property and set_Property.
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// get_Property and set_Property are restricted. They accept any property name as a BStr
		/// and exchange the value as a VARIANT, so the value's type is checked only by the native
		/// object.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName);

		/// <summary>
		/// vtValue is wrapped as a VARIANT by the standard rules. For example, an int becomes VT_I4
		/// and a string becomes VT_BSTR, so pass the managed type whose VARIANT type the property
		/// expects.
		/// </summary>
		[TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		extern void AlraLios.Enterprise.Internal.ISInfoObject.set_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName, [In, MarshalAs(UnmanagedType.Struct)] object vtValue);

		/// <summary>
		/// ID has only a getter, while ParentID below can be set, so an object's own ID cannot be
		/// changed through this interface.
		/// </summary>
		extern int AlraLios.Enterprise.Internal.ISInfoObject.ID
		{
			get;
		}

		extern int AlraLios.Enterprise.Internal.ISInfoObject.ParentID
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Title and Description carry single-locale text. The MLTitle and MLDescription members
		/// take an explicit locale value instead.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Title
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.Description
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Instance
		{
			get;
		}

		extern AlraLios.Enterprise.Internal.CeLocale AlraLios.Enterprise.Internal.ISInfoObject.Locale
		{
			get;
		}

		extern AlraLios.Enterprise.Internal.Actions AlraLios.Enterprise.Internal.ISInfoObject.Actions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern AlraLios.Enterprise.Internal.InfoObjects AlraLios.Enterprise.Internal.ISInfoObject.ParentInfoObjects
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This explicit get_Picture repeats the public one. Both must keep identical signatures,
		/// because each maps to its own interface slot.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));

		/// <summary>
		/// The parameter names differ only in the case of ActionID from the public DoAction. Vtable
		/// calls bind by position, so the spelling does not change the call.
		/// </summary>
		extern void AlraLios.Enterprise.Internal.ISInfoObject.DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);

		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.Files
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern void AlraLios.Enterprise.Internal.ISInfoObject.QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);

		extern AlraLios.Enterprise.Internal.SchedulingInfo AlraLios.Enterprise.Internal.ISInfoObject.SchedulingInfo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern AlraLios.Enterprise.Internal.ProcessingInfo AlraLios.Enterprise.Internal.ISInfoObject.ProcessingInfo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern AlraLios.Enterprise.Internal.SecurityInfo AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object AlraLios.Enterprise.Internal.ISInfoObject.get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);

		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		extern void AlraLios.Enterprise.Internal.ISInfoObject.DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);

		/// <summary>
		/// This Equals lives in a separate interface slot from the public one. Which of the two
		/// runs depends on whether the caller holds an ISInfoObject reference or the class type.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);

		/// <summary>
		/// CUID, GUID, RUID and ParentCUID are read-only strings, so none of these identifiers can
		/// be assigned through this interface.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.CUID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.GUID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.RUID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentCUID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.ProgID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern int AlraLios.Enterprise.Internal.ISInfoObject.ObjectType
		{
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.Keyword
		{
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Parent returns an InfoObject interface, while ParentID returns only the number and
		/// ParentCUID only the string.
		/// </summary>
		extern AlraLios.Enterprise.Internal.InfoObject AlraLios.Enterprise.Internal.ISInfoObject.Parent
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern void AlraLios.Enterprise.Internal.ISInfoObject.Save();

		extern void AlraLios.Enterprise.Internal.ISInfoObject.DeleteNow();

		extern AlraLios.Enterprise.Internal.Destination AlraLios.Enterprise.Internal.ISInfoObject.SendToDestination
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.Kind
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// IsDirty has no setter, so it can only be read, never cleared, through this interface.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsDirty
		{
			get;
		}

		extern bool AlraLios.Enterprise.Internal.ISInfoObject.MarkedAsRead
		{
			[param: In]
			set;
			get;
		}

		/// <summary>
		/// Locked, LockStatus and LockInfo only report lock state. ReleaseLock and UnlockNow act on
		/// it and return nothing, so callers re-read these properties to see the outcome.
		/// </summary>
		extern bool AlraLios.Enterprise.Internal.ISInfoObject.Locked
		{
			get;
		}

		extern void AlraLios.Enterprise.Internal.ISInfoObject.ReleaseLock();

		extern AlraLios.Enterprise.Internal.CeLockStatus AlraLios.Enterprise.Internal.ISInfoObject.LockStatus
		{
			get;
		}

		extern AlraLios.Enterprise.Internal.IDCollection AlraLios.Enterprise.Internal.ISInfoObject.DeliverToInboxPrincipals
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern AlraLios.Enterprise.Internal.SecurityInfo2 AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo2
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Delta takes no flags. For a flagged delta, read get_DeltaEx and apply the result with
		/// ApplyDeltaEx using the same flags.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Delta
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);

		extern AlraLios.Enterprise.Internal.LockInfo AlraLios.Enterprise.Internal.ISInfoObject.LockInfo
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		extern void AlraLios.Enterprise.Internal.ISInfoObject.UnlockNow();

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.Serialize();

		extern void AlraLios.Enterprise.Internal.ISInfoObject.Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);

		/// <summary>
		/// The explicit GetUpdateTimeStamp marshals a COM DATE to DateTime in the same way as the
		/// public member.
		/// </summary>
		extern DateTime AlraLios.Enterprise.Internal.ISInfoObject.GetUpdateTimeStamp();

		extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsNew();

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_DeltaEx([In] int nDeltaFlags);

		extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitle([In] int lLocaleVal);

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);

		/// <summary>
		/// MLTitleLocales comes back as a VARIANT, so its managed runtime type depends on the
		/// native value. For example, a SAFEARRAY arrives as a managed array.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.MLTitleLocales
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescription([In] int lLocaleVal);

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);

		extern object AlraLios.Enterprise.Internal.ISInfoObject.MLDescriptionLocales
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		/// <summary>
		/// FallBackLocale is read-only. It is the value the Ex variants turn to when bFallBack is
		/// true and the requested locale has no text.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.FallBackLocale
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		[return: MarshalAs(UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);

		/// <summary>
		/// FileLocales is also returned as a VARIANT, so callers check its runtime type before
		/// casting.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.FileLocales
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);

		[return: MarshalAs(UnmanagedType.Interface)]
		extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveSourceFiles();

		/// <summary>
		/// PluginIcon is an untyped VARIANT, like the result of get_Picture, so callers cast it to
		/// the type they expect.
		/// </summary>
		extern object AlraLios.Enterprise.Internal.ISInfoObject.PluginIcon
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.CustomizedPluginName
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// ParentKind and SpecificKind sit beside Kind, and ParentProgID and SpecificProgID beside
		/// ProgID. Each is read-only text.
		/// </summary>
		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentKind
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificKind
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentProgID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificProgID
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// AlertNotification returns an interface pointer wrapped for managed use, like the other
		/// collection getters.
		/// </summary>
		extern AlraLios.Enterprise.Internal.AlertNotification AlraLios.Enterprise.Internal.ISInfoObject.AlertNotification
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
