/*
 * Wraps a COM user object for managed callers. UserClass has no method bodies and no fields, so
 * every call on it is forwarded by the runtime to the underlying COM instance, and all data lives
 * on the COM side. Members come in two layers: public virtual methods tagged with dispatch ids for
 * late-bound callers, and explicit implementations of ISUserBase and ISInfoObject that are reached
 * only through those interface types. The MarshalAs attributes set the wire form of each value:
 * strings travel as BSTRs, object values as VARIANTs, and object references as COM interface or
 * IDispatch pointers.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because of ComImport and the Guid, new UserClass() asks COM to create an instance with that
    /// class id instead of allocating a managed object. ClassInterfaceType.None means no class
    /// interface is generated, so COM clients see only the interfaces listed after the colon.
    /// FCanCreate marks the class as creatable.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("CAD29AC5-C298-4D4F-8A2D-2E2D083B905C"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UserClass : ISUser, User, ISUserBase, AlraLios.Enterprise.Internal.ISDesktopPlugin, AlraLios.Enterprise.Internal.ISInfoObject
    {
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a property that takes an
        /// argument. When RequestedPicture is omitted, the zero value of CePictureState is sent.
        /// The result arrives as a VARIANT unwrapped into object, so callers must check its runtime
        /// type before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = 0);
        /// <summary>
        /// Late-bound IDispatch callers reach this method through dispatch id 11. The explicit
        /// ISInfoObject.DoAction further down is a separate entry with the same parameter types.
        /// Argument is marshalled as a VARIANT, so it must be a value that converts to one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
        /// <summary>
        /// Properties is sent as a VARIANT. Which shapes of value are accepted is decided by the
        /// COM object, not by this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
        /// <summary>
        /// The result is marshalled as an IDispatch pointer, so its members are reachable only
        /// through late binding. InterfaceName is marked Optional and may be left out by callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(17)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        /// <summary>
        /// FRestricted and FHidden hide this method from type-library browsers and from restricted
        /// callers. It takes a request interface, an int named IID, and the submitted data as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden), DispId(18)]
        public virtual extern void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
        /// <summary>
        /// This overload takes an InfoObject interface, so it does not override
        /// Object.Equals(object). A call whose argument is statically typed as object binds to the
        /// inherited Object.Equals instead of this COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        /// <summary>
        /// A failing HRESULT from the COM object comes back to the caller as an exception raised by
        /// the runtime, since the method itself returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
        public virtual extern void Save();
        /// <summary>
        /// Like Save, this takes no arguments. Any failure is reported only through an exception
        /// from the runtime's HRESULT translation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
        public virtual extern void DeleteNow();
        /// <summary>
        /// ReleaseLock (dispatch id 35) and UnlockNow (dispatch id 42) are distinct COM methods.
        /// This wrapper never routes one to the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
        public virtual extern void ReleaseLock();
        /// <summary>
        /// storedDelta crosses as a BSTR, and a null string becomes a null BSTR. Whether that input
        /// is accepted is decided on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        public virtual extern void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
        /// <summary>
        /// This is a separate dispatch entry from ReleaseLock, so a caller must pick the one the
        /// COM object expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(42)]
        public virtual extern void UnlockNow();
        /// <summary>
        /// The BSTR returned by the COM object is converted into a managed string, so the result
        /// can be held or stored like any other text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(43)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        /// <summary>
        /// This takes a string in the same BSTR form that Serialize returns, so the two signatures
        /// match for a round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(44)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
        /// <summary>
        /// The COM date value is converted into a managed DateTime by the interop marshaller. No
        /// adjustment happens in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(45)]
        public virtual extern DateTime GetUpdateTimeStamp();
        /// <summary>
        /// This is declared as a method rather than a property, so callers must write IsNew() with
        /// parentheses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(46)]
        public virtual extern bool IsNew();
        /// <summary>
        /// This is a getter with an argument. nDeltaFlags is passed to the COM side unchanged.
        /// ApplyDeltaEx at dispatch id 48 takes a string plus an int of the same kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DeltaEx([In] int nDeltaFlags);
        /// <summary>
        /// storedDelta and nDeltaFlags are forwarded as given. The wrapper does not check that they
        /// match anything returned by get_DeltaEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(48)]
        public virtual extern void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
        /// <summary>
        /// lLocaleVal is an int here. Elsewhere, as in get_FilesEx, a locale is passed as a BSTR,
        /// so callers must supply the form each method expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(49)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLTitle([In] int lLocaleVal);
        /// <summary>
        /// bFallBack is the only difference from get_MLTitle. It is forwarded as given, and its
        /// effect is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// This mirrors get_MLTitle for the description text, with the same int locale parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(52)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLDescription([In] int lLocaleVal);
        /// <summary>
        /// This mirrors get_MLTitleEx and passes bFallBack through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// The locale is a BSTR here, unlike the int taken by the ML title and description getters.
        /// locOptions is a CeLocaleOptions value sent as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(56)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// Unlike get_FilesEx, this takes no locale string, only the locale options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(57)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// This returns a Files interface pointer rather than void, so the caller receives a
        /// collection object from the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(59)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
        /// <summary>
        /// This takes no locale and returns a Files interface pointer, like RemoveFiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
        /// <summary>
        /// The dispatch ids in this block are large values that rise in steps with gaps, for
        /// example 1610743893 then 1610743896. Late-bound callers must use these exact numbers. A
        /// separate ISUserBase.ChangePassword with the same signature appears further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743893)]
        public virtual extern void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// GetProfileString, SetProfileString and RemoveProfileString all take PropertyName as
        /// their key. What comes back for a name that was never set is decided by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743896)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// Both the name and the value are sent as BSTRs. Nothing is stored in managed memory by
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743897)]
        public virtual extern void SetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// This has the same shape as GetProfileString but its own dispatch id, so it is a
        /// different COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743898)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSharePointProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// This pairs with GetSharePointProfileString and sends both strings as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743899)]
        public virtual extern void SetSharePointProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// This is a setter taking two strings, Name and A_2, with no matching getter in this
        /// class. HasSecondaryCredentials and RemoveSecondaryCredentials take only Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1610743903)]
        public virtual extern void set_SecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string A_2);
        /// <summary>
        /// Name is the only argument, matching the first argument of set_SecondaryCredentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743904)]
        public virtual extern void RemoveSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// This returns a bool for the given Name, which lets callers test before calling
        /// RemoveSecondaryCredentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743905)]
        public virtual extern bool HasSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// This is the third member of the profile-string trio and removes by PropertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743906)]
        public virtual extern void RemoveProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// ActionType is a CeRecentActionType sent as its underlying integer. The result is a
        /// RecentDocuments interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743911)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RecentDocuments GetRecentDocuments([In] CeRecentActionType ActionType);
        /// <summary>
        /// This takes no arguments and returns a RecentSearchStrings interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743912)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RecentSearchStrings GetRecentSearchStrings();

        /// <summary>
        /// Explicit ISUserBase members are reachable only through an ISUserBase reference, for
        /// example ((ISUserBase)user).FullName. A variable typed as UserClass does not expose them.
        /// </summary>
        extern string ISUserBase.FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is a get/set bool pair. The value is read and written only on the COM object.
        /// </summary>
        extern bool ISUserBase.PasswordExpires
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// This is a get/set bool pair like PasswordExpires, with its own COM accessors.
        /// </summary>
        extern bool ISUserBase.ChangePasswordAtNextLogon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// This is another settable bool that is read and written on the COM side.
        /// </summary>
        extern bool ISUserBase.AllowChangePassword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// CeConnectionType crosses as its underlying integer in both directions.
        /// </summary>
        extern CeConnectionType ISUserBase.Connection
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// This has a setter only. No getter is declared, so the value cannot be read back through
        /// this wrapper.
        /// </summary>
        extern string ISUserBase.NewPassword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Calls made through an ISUserBase reference land on this member, not on the public
        /// virtual ChangePassword above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISUserBase.ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// This is read-only and returns a Groups interface pointer.
        /// </summary>
        extern Groups ISUserBase.Groups
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is read-only and returns a UserAliases interface pointer.
        /// </summary>
        extern UserAliases ISUserBase.Aliases
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the ISUserBase entry for profile reads and is separate from the public
        /// GetProfileString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ISUserBase.GetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// This is the ISUserBase entry for profile writes and is separate from the public
        /// SetProfileString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISUserBase.SetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// This is the ISUserBase counterpart of the public GetSharePointProfileString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ISUserBase.GetSharePointProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// This is the ISUserBase counterpart of the public SetSharePointProfileString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISUserBase.SetSharePointProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// The email address is read and written as a BSTR.
        /// </summary>
        extern string ISUserBase.EmailAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is read-only and returns a UserProfileValues interface pointer.
        /// </summary>
        extern UserProfileValues ISUserBase.ProfileValues
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is a write-only indexer keyed by Name. Through ISUserBase, user[name] = value
        /// compiles, but reading user[name] does not, because no getter is declared.
        /// </summary>
        extern string ISUserBase.this[[In, MarshalAs(UnmanagedType.BStr)] string Name]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is the ISUserBase counterpart of the public RemoveSecondaryCredentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISUserBase.RemoveSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// This is the ISUserBase counterpart of the public HasSecondaryCredentials.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISUserBase.HasSecondaryCredentials([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// This is the ISUserBase counterpart of the public RemoveProfileString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISUserBase.RemoveProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        /// <summary>
        /// This is a settable bool stored on the COM object.
        /// </summary>
        extern bool ISUserBase.AttributeBindingEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// This is a string property read and written as a BSTR.
        /// </summary>
        extern string ISUserBase.LicenseRestrictionCUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This mirrors the public GetRecentDocuments for callers holding an ISUserBase reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern RecentDocuments ISUserBase.GetRecentDocuments([In] CeRecentActionType ActionType);
        /// <summary>
        /// This mirrors the public GetRecentSearchStrings for callers holding an ISUserBase
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern RecentSearchStrings ISUserBase.GetRecentSearchStrings();

        /// <summary>
        /// This method and the two after it are public virtual members with no DispId attribute,
        /// unlike the block above. It returns an InfoObject interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AlraLios.Enterprise.Internal.InfoObject get_InfoObject();
        /// <summary>
        /// bNewObject carries no [In] attribute, unlike most parameters here. As a by-value bool it
        /// is still only sent in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCommit(bool bNewObject);
        /// <summary>
        /// This takes an InfoObject named DefaultImplementation and a newObject flag, both
        /// forwarded to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject DefaultImplementation, [In] bool newObject);

        /// <summary>
        /// This is read-only and returns a Properties interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Properties AlraLios.Enterprise.Internal.ISInfoObject.Properties
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// FRestricted hides this accessor from restricted callers. PropName selects the property,
        /// and the value returns as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName);
        /// <summary>
        /// This is the setter for the same PropName-keyed property. vtValue must convert to a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.set_Property([In, MarshalAs(UnmanagedType.BStr)] string PropName, [In, MarshalAs(UnmanagedType.Struct)] object vtValue);
        /// <summary>
        /// ID is read-only here, while ParentID below can also be set.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This int can be both read and written.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ParentID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Title is read and written as a BSTR. The ML title getters take a locale in addition.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Description is read and written as a BSTR, alongside the locale-specific description
        /// getters.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Description
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is a read-only bool.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Instance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is read-only. CeLocale crosses as its underlying integer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.CeLocale AlraLios.Enterprise.Internal.ISInfoObject.Locale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is read-only and returns an Actions interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Actions AlraLios.Enterprise.Internal.ISInfoObject.Actions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This returns an InfoObjects collection, unlike Parent further down, which returns a
        /// single InfoObject.
        /// </summary>
        extern AlraLios.Enterprise.Internal.InfoObjects AlraLios.Enterprise.Internal.ISInfoObject.ParentInfoObjects
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the ISInfoObject copy of get_Picture. It has the same zero default for
        /// RequestedPicture.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = 0);
        /// <summary>
        /// The third parameter is named ActionID here and ActionId in the public method. The
        /// explicit implementation matches by type, so the name difference does not matter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
        /// <summary>
        /// This is read-only and takes no locale, unlike get_FilesEx.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.Files
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the ISInfoObject copy of QueryProperties and takes a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
        /// <summary>
        /// This is read-only and returns a SchedulingInfo interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.SchedulingInfo AlraLios.Enterprise.Internal.ISInfoObject.SchedulingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is read-only and returns a ProcessingInfo interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.ProcessingInfo AlraLios.Enterprise.Internal.ISInfoObject.ProcessingInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// SecurityInfo and SecurityInfo2 below are separate properties returning different
        /// interface types.
        /// </summary>
        extern AlraLios.Enterprise.Internal.SecurityInfo AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the interface copy of get_PluginInterface and returns an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        extern object AlraLios.Enterprise.Internal.ISInfoObject.get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        /// <summary>
        /// This is the restricted, hidden interface copy of DoHTMLAction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
        /// <summary>
        /// As with the public overload, this takes an InfoObject and does not replace
        /// Object.Equals.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
        /// <summary>
        /// CUID, GUID, RUID and ParentCUID are all read-only strings returned as BSTRs.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.CUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.GUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.RUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR, alongside the int ParentID.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentCUID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only int.
        /// </summary>
        extern int AlraLios.Enterprise.Internal.ISInfoObject.ObjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Keyword is read and written as a BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Keyword
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// This is read-only and returns a single InfoObject interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.InfoObject AlraLios.Enterprise.Internal.ISInfoObject.Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the interface copy of Save. Calls through ISInfoObject land here, not on the
        /// public virtual Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Save();
        /// <summary>
        /// This is the interface copy of DeleteNow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.DeleteNow();
        /// <summary>
        /// This is read-only and returns a Destination interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.Destination AlraLios.Enterprise.Internal.ISInfoObject.SendToDestination
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Kind, ParentKind and SpecificKind are three separate read-only strings.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Kind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only bool. No setter is declared, so it cannot be cleared through this
        /// wrapper.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsDirty
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is a settable bool.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.MarkedAsRead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        /// <summary>
        /// Locked, LockStatus and LockInfo each read lock state through a different return type: a
        /// bool, an enum and an interface pointer.
        /// </summary>
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.Locked
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is the interface copy of ReleaseLock, separate from UnlockNow below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ReleaseLock();
        /// <summary>
        /// This is read-only. CeLockStatus crosses as its underlying integer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.CeLockStatus AlraLios.Enterprise.Internal.ISInfoObject.LockStatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// This is read-only and returns an IDCollection interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.IDCollection AlraLios.Enterprise.Internal.ISInfoObject.DeliverToInboxPrincipals
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is exposed alongside SecurityInfo as a different interface type.
        /// </summary>
        extern AlraLios.Enterprise.Internal.SecurityInfo2 AlraLios.Enterprise.Internal.ISInfoObject.SecurityInfo2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is a read-only string. Its signature matches the string parameter of ApplyDelta
        /// below.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Delta
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is the interface copy of ApplyDelta and takes the delta as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
        /// <summary>
        /// This is read-only and returns a LockInfo interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.LockInfo AlraLios.Enterprise.Internal.ISInfoObject.LockInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// This is the interface copy of UnlockNow.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.UnlockNow();
        /// <summary>
        /// This is the interface copy of Serialize and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.Serialize();
        /// <summary>
        /// This is the interface copy of Deserialize and takes a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
        /// <summary>
        /// This is the interface copy of GetUpdateTimeStamp and returns a DateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern DateTime AlraLios.Enterprise.Internal.ISInfoObject.GetUpdateTimeStamp();
        /// <summary>
        /// This is the interface copy of IsNew.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool AlraLios.Enterprise.Internal.ISInfoObject.IsNew();
        /// <summary>
        /// This is the interface copy of get_DeltaEx. The flags are forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_DeltaEx([In] int nDeltaFlags);
        /// <summary>
        /// This is the interface copy of ApplyDeltaEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void AlraLios.Enterprise.Internal.ISInfoObject.ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
        /// <summary>
        /// This is the interface copy of get_MLTitle and takes an int locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitle([In] int lLocaleVal);
        /// <summary>
        /// This is the interface copy of get_MLTitleEx and takes a fallback flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// This returns a VARIANT unwrapped into object, so callers must inspect its runtime type.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLTitleLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// This is the interface copy of get_MLDescription.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescription([In] int lLocaleVal);
        /// <summary>
        /// This is the interface copy of get_MLDescriptionEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string AlraLios.Enterprise.Internal.ISInfoObject.get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
        /// <summary>
        /// Like MLTitleLocales, this returns a VARIANT as object.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.MLDescriptionLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.FallBackLocale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is the interface copy of get_FilesEx and takes a BSTR locale plus options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// This is the interface copy of get_SourceFiles and takes only options.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
        /// <summary>
        /// This returns a VARIANT as object, like the other *Locales properties.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.FileLocales
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// This is the interface copy of RemoveFiles and returns a Files pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
        /// <summary>
        /// This is the interface copy of RemoveSourceFiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern AlraLios.Enterprise.Internal.Files AlraLios.Enterprise.Internal.ISInfoObject.RemoveSourceFiles();
        /// <summary>
        /// This returns a VARIANT as object, so its runtime type must be checked by callers.
        /// </summary>
        extern object AlraLios.Enterprise.Internal.ISInfoObject.PluginIcon
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.CustomizedPluginName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR, separate from Kind and SpecificKind.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentKind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificKind
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ParentProgID and SpecificProgID are read-only strings separate from ProgID.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.ParentProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is a read-only BSTR.
        /// </summary>
        extern string AlraLios.Enterprise.Internal.ISInfoObject.SpecificProgID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// This is read-only and returns an AlertNotification interface pointer.
        /// </summary>
        extern AlraLios.Enterprise.Internal.AlertNotification AlraLios.Enterprise.Internal.ISInfoObject.AlertNotification
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
