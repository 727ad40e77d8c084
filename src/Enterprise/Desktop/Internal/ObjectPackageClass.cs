/*
 * Gives managed code access to a native COM object. Every method and accessor here is an extern
 * call that the runtime forwards to that object, and the class declares no fields, so it holds no
 * managed state or logic. Public members carry dispatch identifiers and are called on the class
 * itself. The ISInfoObject, ISObjectPackageBase and ISCategoryContent members are explicit
 * implementations, reachable only through a reference of that interface type. Operations such as
 * Save, Serialize or DoAction therefore have two managed entry points, and each is forwarded to
 * the native object rather than to the other.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// ComImport with the Guid makes the runtime create the native object by that class identifier
	/// when `new ObjectPackageClass()` runs. ClassInterface None stops a class interface from being
	/// generated, so COM clients see only the listed interfaces. FCanCreate marks the class as
	/// creatable in the type library. Any change to a signature or attribute below changes how
	/// calls cross to the native side.
	/// </summary>
	[ComImport, Guid("58AFEBD6-4CEC-453A-852F-90C103A095BC"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
	public class ObjectPackageClass : ISObjectPackage, ObjectPackage, ISObjectPackageBase, ISCategoryContent, ISDesktopPlugin, ISInfoObject, ISDesktopPluginInfo
	{
		/// <summary>
		/// SpecialName marks this as a property getter for COM, so it shows as the Picture property
		/// rather than a plain method. The default value is compiled into each C# call site, so a
		/// caller that omits the argument passes cePictureStateNormal. The result comes back as a
		/// VARIANT converted to a managed object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Picture([In] CePictureState RequestedPicture = CePictureState.cePictureStateNormal);
		/// <summary>
		/// The DispId fixes the dispatch identifier that late-bound IDispatch callers use, so
		/// renaming the method in C# does not affect them. The Argument is marshaled as a VARIANT,
		/// so it must be a type that COM interop can convert.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
		/// <summary>
		/// The Optional attribute lets COM callers omit InterfaceName, but C# callers must still
		/// pass a value because there is no C# default. The result is marshaled as an IDispatch
		/// pointer, so callers get an object suited to late binding.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(17)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
		/// <summary>
		/// FRestricted and FHidden keep this member out of scripting environments and object
		/// browsers. It remains callable from managed code.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(18)]
		public virtual extern void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
		/// <summary>
		/// This overloads Object.Equals rather than overriding it. A call resolves to this COM
		/// method only when the argument's static type is InfoObject. Calls with an object
		/// argument, and equality checks in collections, still use Object.Equals, which compares
		/// references.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
		public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
		public virtual extern void Save();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
		public virtual extern void DeleteNow();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
		public virtual extern void ReleaseLock();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
		public virtual extern void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(42)]
		public virtual extern void UnlockNow();
		/// <summary>
		/// The string result is a BSTR that the marshaler copies into a managed string. Deserialize
		/// takes the same string form back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Serialize();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(44)]
		public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
		/// <summary>
		/// The DateTime result uses default COM interop marshaling, which converts from an OLE
		/// Automation DATE.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
		public virtual extern DateTime GetUpdateTimeStamp();
		/// <summary>
		/// The bool result uses default COM interop marshaling, which is a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
		public virtual extern bool IsNew();
		/// <summary>
		/// A getter that takes a parameter, so COM sees a parameterized DeltaEx property. The flags
		/// are passed to the native side unchanged and are not checked here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DeltaEx([In] int nDeltaFlags);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
		public virtual extern void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(49)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitle([In] int lLocaleVal);
		/// <summary>
		/// The bFallBack flag is passed to the native side unchanged. That side decides whether a
		/// missing locale yields another locale's text. The MLDescription pair below follows the
		/// same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(52)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescription([In] int lLocaleVal);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(53)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
		/// <summary>
		/// The locale is passed as a BSTR together with the CeLocaleOptions value. The Files result
		/// is an interface pointer wrapped in a runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(57)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files get_SourceFiles([In] CeLocaleOptions locOptions);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Files RemoveSourceFiles();
		/// <summary>
		/// Explicit implementations such as this property can only be read through an
		/// ISObjectPackageBase reference. The class exposes no public PackageComponents member.
		/// </summary>
		extern PackageComponents ISObjectPackageBase.PackageComponents
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// CorporateCategories and PersonalCategories below can only be read through an
		/// ISCategoryContent reference. Each returns an ObjectRelativeIDs interface from the native
		/// object.
		/// </summary>
		extern ObjectRelativeIDs ISCategoryContent.CorporateCategories
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern ObjectRelativeIDs ISCategoryContent.PersonalCategories
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// This has no DispId attribute, unlike the members above. SpecialName still marks it as
		/// the getter of an InfoObject property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern InfoObject get_InfoObject();
		/// <summary>
		/// The bNewObject flag has no In or MarshalAs attribute, so it uses default bool marshaling
		/// for COM interop.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PrepareForCommit(bool bNewObject);
		/// <summary>
		/// The native object receives an InfoObject interface pointer and a new-object flag.
		/// Nothing here stores either value on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] InfoObject DefaultImplementation, [In] bool newObject);
		/// <summary>
		/// This and the following explicit ISInfoObject members duplicate many of the public
		/// members above. A cast to ISInfoObject reaches these declarations instead, and the
		/// runtime dispatches them through that interface.
		/// </summary>
		extern Properties ISInfoObject.Properties
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// FRestricted hides get_Property and set_Property from scripting clients. Values go in and
		/// out as VARIANTs, so any property value must be convertible to and from a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object ISInfoObject.get_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName);
		/// <summary>
		/// The value is passed as a VARIANT. A managed value that interop cannot convert fails when
		/// the call is marshaled, before the native side sees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted)]
		extern void ISInfoObject.set_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName, [In, MarshalAs(UnmanagedType.Struct)] object vtValue);
		extern int ISInfoObject.ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// ParentID, Title, Description, Keyword and MarkedAsRead are the only explicit
		/// ISInfoObject properties with setters. Each set is forwarded to the native object as a
		/// single call.
		/// </summary>
		extern int ISInfoObject.ParentID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		extern string ISInfoObject.Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern string ISInfoObject.Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern bool ISInfoObject.Instance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		extern CeLocale ISInfoObject.Locale
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		extern Actions ISInfoObject.Actions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern InfoObjects ISInfoObject.ParentInfoObjects
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Unlike the public get_Picture, this explicit version has no DispId. A call through
		/// ISInfoObject still gets the same compiled-in default of cePictureStateNormal.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Struct)]
		extern object ISInfoObject.get_Picture([In] CePictureState RequestedPicture = CePictureState.cePictureStateNormal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
		extern Files ISInfoObject.Files
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
		extern SchedulingInfo ISInfoObject.SchedulingInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern ProcessingInfo ISInfoObject.ProcessingInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern SecurityInfo ISInfoObject.SecurityInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		extern object ISInfoObject.get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		extern void ISInfoObject.DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
		/// <summary>
		/// Calls through an ISInfoObject reference bind to this declaration. It has the same
		/// overload rules as the public Equals above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool ISInfoObject.Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
		extern string ISInfoObject.CUID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.GUID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.RUID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.ParentCUID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.ProgID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern int ISInfoObject.ObjectType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		extern string ISInfoObject.Keyword
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		extern InfoObject ISInfoObject.Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.Save();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.DeleteNow();
		extern Destination ISInfoObject.SendToDestination
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern string ISInfoObject.Kind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern bool ISInfoObject.IsDirty
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		extern bool ISInfoObject.MarkedAsRead
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		extern bool ISInfoObject.Locked
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.ReleaseLock();
		extern CeLockStatus ISInfoObject.LockStatus
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		extern IDCollection ISInfoObject.DeliverToInboxPrincipals
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern SecurityInfo2 ISInfoObject.SecurityInfo2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern string ISInfoObject.Delta
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
		extern LockInfo ISInfoObject.LockInfo
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.UnlockNow();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.Serialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern DateTime ISInfoObject.GetUpdateTimeStamp();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool ISInfoObject.IsNew();
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.get_DeltaEx([In] int nDeltaFlags);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void ISInfoObject.ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.get_MLTitle([In] int lLocaleVal);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
		/// <summary>
		/// The locale lists from MLTitleLocales, MLDescriptionLocales and FileLocales come back as
		/// VARIANTs converted to a managed object. Callers must inspect the runtime type of the
		/// returned object before using it.
		/// </summary>
		extern object ISInfoObject.MLTitleLocales
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.get_MLDescription([In] int lLocaleVal);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string ISInfoObject.get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
		extern object ISInfoObject.MLDescriptionLocales
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		extern string ISInfoObject.FallBackLocale
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern Files ISInfoObject.get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern Files ISInfoObject.get_SourceFiles([In] CeLocaleOptions locOptions);
		extern object ISInfoObject.FileLocales
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern Files ISInfoObject.RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern Files ISInfoObject.RemoveSourceFiles();
		/// <summary>
		/// The icon is returned as a VARIANT converted to object, the same way as get_Picture.
		/// </summary>
		extern object ISInfoObject.PluginIcon
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
		}
		extern string ISInfoObject.CustomizedPluginName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.ParentKind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.SpecificKind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.ParentProgID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern string ISInfoObject.SpecificProgID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		extern AlertNotification ISInfoObject.AlertNotification
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// These last getters belong to none of the explicit interface blocks, so they are public
		/// on the class. The runtime maps each to an interface member that the class implements
		/// implicitly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_PluginProcessingModule();
		/// <summary>
		/// The bool result uses default COM interop marshaling, as a VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		public virtual extern bool get_SupportDeepCopy();
		/// <summary>
		/// The result is an ISEnumFileExtensions interface pointer wrapped by the runtime. The
		/// native side determines its contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ISEnumFileExtensions get_FileExtensions();
		/// <summary>
		/// The name is returned as a BSTR and copied into a managed string when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_LocalizedName();
	}
}
