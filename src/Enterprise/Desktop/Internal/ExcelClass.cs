/*
 * Declares a managed proxy for a COM coclass identified by its Guid attribute. ExcelClass has no
 * managed bodies: every member is extern with MethodImplOptions.InternalCall, so the runtime
 * forwards each call to the underlying COM object. Because the class is ComImport and flagged
 * FCanCreate, constructing it with new makes the runtime create that COM object by its class ID,
 * and the one instance then serves all the listed interfaces. Public virtual members carry DispIds
 * for late-bound IDispatch callers and satisfy interfaces by implicit mapping, while the explicit
 * members bind only to ISWebView, ISCategoryContent, ISInfoObject or ISPublicationInfo. The class
 * declares no fields, so every getter, setter, Save, ApplyDelta or Deserialize call reads or
 * changes state held by the COM object itself.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using cel = AlraLios.Enterprise.Internal;
using System;

namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
	/// this type only through the interfaces it lists. The Guid must match a registered coclass; if
	/// no class is registered under it, construction throws a COMException instead of returning an
	/// instance.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport, Guid("B7CF901B-EA68-4136-8EE9-A89E2F958F1A"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ExcelClass
		: ISExcel,
		Excel,
		ISWebView,
		ISExcelBase,
		cel.ISCategoryContent,
		cel.ISDesktopPlugin,
		cel.ISInfoObject,
		cel.ISDesktopPluginInfo,
		ISPublicationInfo
	{
		/// Receives the Picture property that corresponds to the current state of the InfoObject
		[DispId(0x0a), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Struct ) ]
		public virtual extern object get_Picture([ In ] cel.CePictureState RequestedPicture = default(cel.CePictureState) );
		/// <summary>
		/// Undocumented action entry point at DispId 0x0b. The window handle crosses as a 32-bit
		/// int, and Argument is marshalled as a VARIANT, so any value boxable into a VARIANT can be
		/// passed.
		/// </summary>
		[DispId(0x0b), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void DoAction([ In ] int WindowHandle, [ In ] int ActionId, [ In ,  MarshalAs( UnmanagedType.Struct ) ] object Argument);
		/// Retrieves the set of properties supported by the InfoObject
		[DispId(0x0d), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void QueryProperties([ In ,  MarshalAs( UnmanagedType.Struct ) ] object Properties);
		/// Returns the internal plugin interface.
		[DispId(0x11), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.IDispatch ) ]
		public virtual extern object get_PluginInterface([ In ,  Optional  ,  MarshalAs( UnmanagedType.BStr ) ] string InterfaceName);
		/// <summary>
		/// TypeLibFunc value 65 is 0x41, which combines FRestricted (0x01) and FHidden (0x40). The
		/// member is therefore hidden from object browsers and restricted from macro-language
		/// callers, though managed code can still call it. Request is passed as a COM interface
		/// pointer and SubmitData as a BSTR.
		/// </summary>
		[DispId(0x12),  TypeLibFunc((short)65), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void DoHTMLAction([ In ,  MarshalAs( UnmanagedType.Interface ) ] cel.IWASRequest Request, [ In ] int IID, [ In ,  MarshalAs( UnmanagedType.BStr ) ] string SubmitData);
		/// True, if the object equals pTargetObj
		[DispId(0x13), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern bool Equals([ In ,  MarshalAs( UnmanagedType.Interface ) ] cel.InfoObject pTargetObj);
		/// Saves changes to this InfoObject
		[DispId(0x1c), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void Save();
		/// Deletes this InfoObject immediately
		[DispId(0x1d), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void DeleteNow();
		/// Releases any locks this user acquired on this object
		[DispId(0x23), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void ReleaseLock();
		/// Applies a stored delta to this object
		[DispId(40), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void ApplyDelta([ In ,  MarshalAs( UnmanagedType.BStr ) ] string storedDelta);
		/// Forces an immediate release of the lock
		[DispId(0x2a), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void UnlockNow();
		/// <summary>
		/// The COM BSTR result is converted to a managed string, and the marshaller frees the
		/// native BSTR afterwards.
		/// </summary>
		[DispId(0x2b), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string Serialize();
		/// <summary>
		/// Takes a managed string that crosses as a BSTR. The explicit ISInfoObject.Deserialize
		/// further down reaches the same COM object when the call is made through that interface.
		/// </summary>
		[DispId(0x2c), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void Deserialize([ In ,  MarshalAs( UnmanagedType.BStr ) ] string SerialString);
		/// Gets the time when a change was made to the InfoStore
		[DispId(0x2d), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern DateTime GetUpdateTimeStamp();
		/// Confirms if the InfoObject is a newly created one or not
		[DispId(0x2e), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern bool IsNew();
		/// Calculates changed properties in an Info Object
		[DispId(0x2f), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_DeltaEx([ In ] int nDeltaFlags);
		/// Applies a stored delta to an Info Object using the given flags
		[DispId(0x30), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void ApplyDeltaEx([ In ,  MarshalAs( UnmanagedType.BStr ) ] string storedDelta, [ In ] int nDeltaFlags);
		/// Gets the title of an Info Object in a specified locale
		[DispId(0x31), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_MLTitle([ In ] int lLocaleVal);
		/// Gets the title of an Info Object in a specified locale
		[DispId(50), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_MLTitleEx([ In ] int lLocaleVal, [ In ] bool bFallBack );
		/// Gets the description of an Info Object in a specified locale
		[DispId(0x34), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual  extern string get_MLDescription([ In ] int lLocaleVal);
		/// Gets the description of an InfoObject in a specified locale
		[DispId(0x35), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_MLDescriptionEx([ In ] int lLocaleVal, [ In ] bool bFallBack );
		/// <summary>
		/// Takes a locale name as a BSTR plus a CeLocaleOptions value passed by value, and returns
		/// a Files collection as a COM interface pointer.
		/// </summary>
		[DispId(0x38), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		public virtual  extern cel.Files get_FilesEx([ In ,  MarshalAs( UnmanagedType.BStr ) ] string bstrLocale, [ In ] cel.CeLocaleOptions locOptions);
		/// <summary>
		/// Same kind of Files lookup as get_FilesEx, but selected only by CeLocaleOptions, with no
		/// locale string.
		/// </summary>
		[DispId(0x39), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		public virtual extern cel.Files get_SourceFiles([ In ] cel.CeLocaleOptions locOptions);
		/// Removes the locale specific instances of this object's files
		[DispId(0x3b), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		public virtual extern cel.Files RemoveFiles([ In ,  MarshalAs( UnmanagedType.BStr ) ] string Locale);
		/// Removes the primary files associated with this object
		[DispId(60), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		public virtual extern cel.Files RemoveSourceFiles();
		/// Maps file extension from the given mime type
		[DispId(0x68), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_FileExtensionFromMimeType([ In ,  MarshalAs( UnmanagedType.BStr ) ] string bstrMimeType);
		/// Maps mime type from the given file extension
		[DispId(0x69), MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		public virtual extern string get_MimeTypeFromFileExtension([ In ,  MarshalAs( UnmanagedType.BStr ) ] string bstrFileExt);
		/// <summary>
		/// Public, DispId-bearing counterpart of ISPublicationInfo.GetDeliveryRuleResults. The bool
		/// result crosses as VARIANT_BOOL, the COM interop default for bool.
		/// </summary>
		[DispId(0x205), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern bool GetDeliveryRuleResults([ In ] int lScopeID);
		/// <summary>
		/// Stores a bool for the given scope ID. Get and Remove use the same lScopeID key.
		/// </summary>
		[DispId(0x206), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void SetDeliveryRuleResults([ In ] int lScopeID, [ In ] bool Value);
		/// <summary>
		/// Removes whatever result is held for lScopeID. Calls through ISPublicationInfo go to the
		/// explicit version instead.
		/// </summary>
		[DispId(0x207), MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void RemoveDeliveryRuleResults([ In ] int lScopeID);
		#region ISWebView Methods

		/// <summary>
		/// Explicit members can only be reached after casting the instance to ISWebView; they are
		/// not callable on an ExcelClass reference.
		/// </summary>
		extern string ISWebView.MimeType
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		/// <summary>
		/// Returned as a VARIANT unwrapped into object, so callers must check the runtime type
		/// before using it.
		/// </summary>
		extern object ISWebView.ByteStream
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)] get;}
		/// <summary>
		/// The cel:: form is the alias-qualifier syntax for the cel using alias, and it names the
		/// same types as cel. elsewhere in this class.
		/// </summary>
		extern cel::StreamingFile ISWebView.StreamingFile
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		/// <summary>
		/// Read-only indexer keyed by a MIME type that is passed in as a BSTR. C# callers write
		/// ((ISWebView)obj)["text/html"] and receive the result as a string.
		/// </summary>
		extern string ISWebView.this[[ In ,  MarshalAs( UnmanagedType.BStr ) ] string bstrMimeType]
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		#endregion
		#region ISCategoryContent Properties
		/// <summary>
		/// Category collections are returned as COM interface pointers and are read-only at this
		/// level. Changes, if any, go through the returned ObjectRelativeIDs object.
		/// </summary>
		extern cel::ObjectRelativeIDs cel::ISCategoryContent.CorporateCategories
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::ObjectRelativeIDs cel::ISCategoryContent.PersonalCategories
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		#endregion
		#region ISInfoObject Methods
		/// <summary>
		/// Public rather than explicit, so any listed interface declaring get_InfoObject maps to
		/// this member implicitly.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		public virtual extern cel::InfoObject get_InfoObject();
		/// <summary>
		/// The bool carries no MarshalAs attribute, so it crosses as VARIANT_BOOL under the COM
		/// interop default.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void PrepareForCommit(bool bNewObject);
		/// <summary>
		/// Receives a default InfoObject implementation as an interface pointer and a newObject
		/// flag. Nothing managed stores them; retaining them is up to the COM side.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern void Initialize([ In ,  MarshalAs( UnmanagedType.Interface ) ] cel::InfoObject DefaultImplementation, [ In ] bool newObject);
		#endregion
		#region ISInfoObject Properties
		/// <summary>
		/// Explicit ISInfoObject members take precedence over same-named public members whenever a
		/// call is made through an ISInfoObject reference.
		/// </summary>
		extern cel::Properties cel::ISInfoObject.Properties
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		#endregion
		#region ISInfoObject Methods
		/// <summary>
		/// TypeLibFunc 0x0001 is FRestricted. The property name crosses as a BSTR and the value
		/// comes back as a VARIANT unwrapped into object.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall ),  TypeLibFunc( (Int16) 0x0001 )][return: MarshalAs (UnmanagedType.Struct)]
		extern object cel::ISInfoObject.get_Property([In, MarshalAs (UnmanagedType.BStr)] string PropName) ;
		/// <summary>
		/// Setter partner of get_Property. vtValue is marshalled as a VARIANT, so its managed type
		/// decides the VARIANT type the COM side receives.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall ),  TypeLibFunc( (Int16) 0x0001 )]
		extern void cel::ISInfoObject.set_Property([ In ,  MarshalAs( UnmanagedType.BStr ) ] string PropName, [ In ,  MarshalAs( UnmanagedType.Struct ) ] object vtValue);
		#endregion
		#region ISInfoObject Properties
		/// <summary>
		/// ID has only a getter, while ParentID below has both accessors. Its [param: In] marks the
		/// setter value as input-only.
		/// </summary>
		extern int cel::ISInfoObject.ID
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		extern int cel::ISInfoObject.ParentID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// Title and Description both cross as BSTR in each direction; setting them changes only
		/// the COM object's state until Save is called on it.
		/// </summary>
		extern  string cel::ISInfoObject.Title
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In ,  MarshalAs(UnmanagedType.BStr)] set;}
		extern  string cel::ISInfoObject.Description
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In ,  MarshalAs(UnmanagedType.BStr)] set;}
		/// <summary>
		/// Instance and Locale are read-only and need no MarshalAs: bool defaults to VARIANT_BOOL,
		/// and CeLocale is passed by value.
		/// </summary>
		extern bool cel::ISInfoObject.Instance
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		extern cel::CeLocale cel::ISInfoObject.Locale
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		extern cel::Actions cel::ISInfoObject.Actions
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::InfoObjects cel::ISInfoObject.ParentInfoObjects
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// Because an explicit implementation is reachable only through the interface, the default
		/// argument here has no effect: callers get the default declared on ISInfoObject itself.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Struct )]
		extern object cel::ISInfoObject.get_Picture([ In ] cel::CePictureState RequestedPicture = default(cel::CePictureState) );
		/// <summary>
		/// Explicit counterpart of the public DoAction at DispId 0x0b, with the same parameter
		/// marshalling.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.DoAction([ In ] int WindowHandle, [ In ] int ActionID, [ In ,  MarshalAs( UnmanagedType.Struct ) ] object Argument);
		extern cel::Files cel::ISInfoObject.Files
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.QueryProperties([ In ,  MarshalAs( UnmanagedType.Struct ) ] object Properties);
		/// <summary>
		/// SchedulingInfo, ProcessingInfo and SecurityInfo each return a COM interface pointer,
		/// read-only from this side.
		/// </summary>
		extern cel::SchedulingInfo cel::ISInfoObject.SchedulingInfo
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::ProcessingInfo cel::ISInfoObject.ProcessingInfo
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::SecurityInfo cel::ISInfoObject.SecurityInfo
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// Returns an IDispatch pointer as object. InterfaceName is marked Optional, so it may be
		/// omitted when calling through the interface.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.IDispatch )]
		extern object cel::ISInfoObject.get_PluginInterface([ In ,  Optional  , MarshalAs( UnmanagedType.BStr )]  string InterfaceName);
		/// <summary>
		/// Flags 0x0041 equal the decimal 65 on the public DoHTMLAction, so both declarations carry
		/// the same restricted and hidden attributes.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall ),  TypeLibFunc( (Int16) 0x0041 )]
		extern void cel::ISInfoObject.DoHTMLAction([ In ,  MarshalAs( UnmanagedType.Interface ) ] cel::IWASRequest Request, [ In ] int IID, [ In ,  MarshalAs( UnmanagedType.BStr ) ] string SubmitData);
		/// <summary>
		/// This Equals takes a cel.InfoObject, so it overloads and never overrides Object.Equals. A
		/// call whose argument is typed as object still goes to Object.Equals.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern bool cel::ISInfoObject.Equals([ In ,  MarshalAs( UnmanagedType.Interface ) ] cel::InfoObject pTargetObj);

		/// <summary>
		/// CUID, GUID, RUID, ParentCUID and ProgID are read-only identifier strings returned as
		/// BSTR.
		/// </summary>
		extern  string cel::ISInfoObject.CUID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.GUID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.RUID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.ParentCUID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.ProgID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		/// <summary>
		/// ObjectType returns a plain int; no enum conversion happens on this side.
		/// </summary>
		extern int cel::ISInfoObject.ObjectType
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// Keyword is the only identifier-style string here with a setter.
		/// </summary>
		extern  string cel::ISInfoObject.Keyword
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In ,  MarshalAs(UnmanagedType.BStr)] set;}
		extern cel::InfoObject cel::ISInfoObject.Parent
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}

		/// <summary>
		/// The explicit Save and DeleteNow mirror the public DispId 0x1c and 0x1d methods, and both
		/// reach the same COM object.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.Save();
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.DeleteNow();
		extern cel::Destination cel::ISInfoObject.SendToDestination
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}

		extern  string cel::ISInfoObject.Kind
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		/// <summary>
		/// IsDirty is read-only. Calls such as the Title setter or ApplyDelta act on the COM
		/// object, so its reported value comes from that side.
		/// </summary>
		extern bool cel::ISInfoObject.IsDirty
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// MarkedAsRead is readable and writable; Locked below is read-only.
		/// </summary>
		extern bool cel::ISInfoObject.MarkedAsRead
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern  bool cel::ISInfoObject.Locked
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		/// <summary>
		/// ReleaseLock and UnlockNow at 224 are separate calls on the COM object, mirroring the
		/// public DispId 0x23 and 0x2a members.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern  void cel::ISInfoObject.ReleaseLock();
		/// <summary>
		/// LockStatus returns a CeLockStatus by value. LockInfo at 222 returns a richer COM object
		/// for the same area.
		/// </summary>
		extern  cel::CeLockStatus cel::ISInfoObject.LockStatus
			{[MethodImpl(MethodImplOptions.InternalCall)] get;}
		extern cel::IDCollection cel::ISInfoObject.DeliverToInboxPrincipals
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::SecurityInfo2 cel::ISInfoObject.SecurityInfo2
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		/// <summary>
		/// Delta is a read-only BSTR. get_DeltaEx adds an int flags argument, and ApplyDelta and
		/// ApplyDeltaEx take a stored delta string back in.
		/// </summary>
		extern  string cel::ISInfoObject.Delta
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.ApplyDelta([ In ,  MarshalAs( UnmanagedType.BStr ) ] string storedDelta);
		extern cel::LockInfo cel::ISInfoObject.LockInfo
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.UnlockNow();

		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.Serialize();
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.Deserialize([ In ,  MarshalAs( UnmanagedType.BStr ) ] string SerialString);
		/// <summary>
		/// The DateTime return uses the interop default mapping from a COM DATE value.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern DateTime cel::ISInfoObject.GetUpdateTimeStamp();
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern bool cel::ISInfoObject.IsNew();

		/// <summary>
		/// nDeltaFlags is passed straight through as an int; the managed side defines no meaning
		/// for its bits.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.get_DeltaEx([ In ] int nDeltaFlags);
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void cel::ISInfoObject.ApplyDeltaEx([ In ,  MarshalAs( UnmanagedType.BStr ) ] string storedDelta, [ In ] int nDeltaFlags);
		/// <summary>
		/// Locale values are passed as int. The Ex variants add a bFallBack flag that crosses as
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.get_MLTitle([ In ] int lLocaleVal);
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.get_MLTitleEx([ In ] int lLocaleVal, [ In ] bool bFallBack );
		/// <summary>
		/// MLTitleLocales, MLDescriptionLocales and FileLocales return VARIANTs unwrapped into
		/// object, so callers must inspect the runtime type, for example an array.
		/// </summary>
		extern object cel::ISInfoObject.MLTitleLocales
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;}

		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.get_MLDescription([ In ] int lLocaleVal);
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.BStr ) ]
		extern string cel::ISInfoObject.get_MLDescriptionEx([ In ] int lLocaleVal, [ In ] bool bFallBack );
		extern object cel::ISInfoObject.MLDescriptionLocales
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;}

		/// <summary>
		/// FallBackLocale is a read-only locale name returned as a BSTR.
		/// </summary>
		extern  string cel::ISInfoObject.FallBackLocale
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		extern  cel::Files cel::ISInfoObject.get_FilesEx([ In ,  MarshalAs( UnmanagedType.BStr ) ] string bstrLocale, [ In ] cel::CeLocaleOptions locOptions);
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		extern  cel::Files cel::ISInfoObject.get_SourceFiles([ In ] cel::CeLocaleOptions locOptions);
		extern object cel::ISInfoObject.FileLocales
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;}

		/// <summary>
		/// RemoveFiles takes a locale name, while RemoveSourceFiles takes none. Both return a Files
		/// interface pointer.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		extern  cel::Files cel::ISInfoObject.RemoveFiles([ In ,  MarshalAs( UnmanagedType.BStr ) ] string Locale);
		[MethodImpl( MethodImplOptions.InternalCall )][return: MarshalAs( UnmanagedType.Interface ) ]
		extern  cel::Files cel::ISInfoObject.RemoveSourceFiles();

		/// <summary>
		/// PluginIcon comes back as a VARIANT in object form, so its concrete type is decided by
		/// the COM side.
		/// </summary>
		extern object cel::ISInfoObject.PluginIcon
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get;}
		/// <summary>
		/// Plugin name, kind and ProgID strings are all read-only BSTRs with no managed caching, so
		/// each read calls the COM object again.
		/// </summary>
		extern  string cel::ISInfoObject.CustomizedPluginName
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.ParentKind
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.SpecificKind
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.ParentProgID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		extern  string cel::ISInfoObject.SpecificProgID
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get;}
		/// <summary>
		/// AlertNotification returns a COM interface pointer, read-only from this side.
		/// </summary>
		extern cel::AlertNotification cel::ISInfoObject.AlertNotification
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		
		/// <summary>
		/// These four public getters sit in an ISInfoObject region but are not explicit, so they
		/// map implicitly to whichever listed interface declares them.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		[return: MarshalAs( UnmanagedType.BStr )]
		public virtual extern string get_PluginProcessingModule();
		/// <summary>
		/// The bool result crosses as VARIANT_BOOL.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		public virtual extern bool get_SupportDeepCopy();
		/// <summary>
		/// Returns a cel.ISEnumFileExtensions interface pointer.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		[return: MarshalAs( UnmanagedType.Interface )]
		public virtual extern cel::ISEnumFileExtensions get_FileExtensions();
		[MethodImpl( MethodImplOptions.InternalCall )]
		[return: MarshalAs( UnmanagedType.BStr )]
		public virtual extern string get_LocalizedName();
		#endregion
		#region ISPublicationInfo Properties
		/// <summary>
		/// Publication flags are explicit ISPublicationInfo members with get and set, reachable
		/// only through an ISPublicationInfo reference.
		/// </summary>
		extern bool ISPublicationInfo.IsPublicationJob
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern bool ISPublicationInfo.IsPublicationGlobalDeliveryRuleJob
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// ScopeID and MultiPassBursting are plain ints passed by value; the managed side checks no
		/// range.
		/// </summary>
		extern int ISPublicationInfo.ScopeID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern int ISPublicationInfo.MultiPassBursting
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern bool ISPublicationInfo.MergedArtifact
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// ScopeBatchObjects, ScopeBatchDocObjects and SourceDocObjects are read-only collections,
		/// each paired with a settable int ID property next to it.
		/// </summary>
		extern cel::ObjectRelativeIDs ISPublicationInfo.ScopeBatchObjects
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		extern int ISPublicationInfo.ScopeBatchObjectID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern cel::ObjectRelativeIDs ISPublicationInfo.ScopeBatchDocObjects
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		extern int ISPublicationInfo.ScopeBatchDocumentID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern cel::ObjectRelativeIDs ISPublicationInfo.SourceDocObjects
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get;}
		extern int ISPublicationInfo.SourceDocumentID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern int ISPublicationInfo.ArtifactParentID
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// DeliveryRuleExpression crosses as a BSTR in both directions. DeliveryRuleOptions is a
		/// raw int.
		/// </summary>
		extern  string ISPublicationInfo.DeliveryRuleExpression
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In ,  MarshalAs(UnmanagedType.BStr)] set;}
		extern int ISPublicationInfo.DeliveryRuleOptions
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// DeliveryEmptyDocument and DeliverySkipped are independent bool flags stored on the COM
		/// object.
		/// </summary>
		extern bool ISPublicationInfo.DeliveryEmptyDocument
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern bool ISPublicationInfo.DeliverySkipped
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		#endregion
		#region ISPublicationInfo Methods
		/// <summary>
		/// Interface-only versions of the DispId 0x205 to 0x207 methods. A call through
		/// ISPublicationInfo reaches these, while a call on the class reference reaches the public
		/// ones.
		/// </summary>
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern bool ISPublicationInfo.GetDeliveryRuleResults([ In ] int lScopeID);
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void ISPublicationInfo.SetDeliveryRuleResults([ In ] int lScopeID, [ In ] bool Value);
		[MethodImpl( MethodImplOptions.InternalCall )]
		extern void ISPublicationInfo.RemoveDeliveryRuleResults([ In ] int lScopeID);
		#endregion
		#region ISPublicationInfo Properties
		/// <summary>
		/// PublicationKeepSavedData is a settable bool like the other publication flags.
		/// </summary>
		extern bool ISPublicationInfo.PublicationKeepSavedData
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		/// <summary>
		/// These mapping and format collections are read-only interface pointers; changes go
		/// through the returned objects.
		/// </summary>
		extern cel::FormatInfos ISPublicationInfo.FormatInfos
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::ScopeBatchScopes ISPublicationInfo.ScopeBatchScopes
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::DynamicRecipientProfileValueMappings ISPublicationInfo.DynamicRecipientProfileValueMappings
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		extern cel::PubDocumentVariableMappings ISPublicationInfo.PublicationDocumentVariableMappings
			{[MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get;}
		/// <summary>
		/// DeliverIfAlertIsTrue, ShowAllDataForNullProfileValues and IsDynamicRecipeintsScopeBatch
		/// are settable bools. The last name is used exactly as the interface declares it.
		/// </summary>
		extern bool ISPublicationInfo.DeliverIfAlertIsTrue
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern bool ISPublicationInfo.ShowAllDataForNullProfileValues
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}
		extern bool ISPublicationInfo.IsDynamicRecipeintsScopeBatch
			{[MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set;}

		/// <summary>
		/// Format is a settable string that crosses as a BSTR in both directions.
		/// </summary>
		extern  string ISPublicationInfo.Format
			{[MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In ,  MarshalAs(UnmanagedType.BStr)] set;}

		#endregion
	}  // ExcelClass
}
