/*
 * Declares a managed wrapper for a COM user object, so .NET code can create it with new and reach
 * its members through the runtime's COM interop layer instead of managed method bodies. It
 * implements four interfaces, so one instance serves as a user record (name, password policy,
 * connection type, groups, aliases, profile strings, email), as a desktop plug-in, and as a
 * generic info object with identifiers, parent links, actions and security data. Every member is
 * extern, so behaviour, validation and state live in the COM object; the declarations only fix how
 * arguments cross the boundary.
 */
namespace AlraLios.Enterprise.Desktop
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes new UserClass() create the COM class with that CLSID rather
    /// than run a managed constructor. ClassInterface((short) 0) is ClassInterfaceType.None, so no
    /// class interface is generated and members are reached through the implemented interfaces.
    /// TypeLibType((short) 2) is TypeLibTypeFlags.FCanCreate.
    /// </summary>
    [ComImport, TypeLibType((short) 2), Guid("F255CABF-1E27-4D0A-A97A-CA43E0642BE0"), ClassInterface((short) 0)]
    internal class UserClass : ISUser, UserCoclass, ISDesktopPlugin, ISInfoObject
    {
        /// <summary>
        /// Property accessors are written as get_/set_ methods marked SpecialName, and a getter and
        /// setter of one property share a DispId; for example, get_FullName and set_FullName both
        /// use 0x60020000, so late-bound callers see a single FullName property. Strings cross as
        /// BSTRs, which the interop layer converts to and from managed strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000), SpecialName]
        public virtual extern void set_FullName([In, MarshalAs(UnmanagedType.BStr)] string pFullName);
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FullName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020002)]
        public virtual extern void set_PasswordExpires([In] bool pExpires);
        [SpecialName, DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_PasswordExpires();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        public virtual extern void set_ChangePasswordAtNextLogon([In] bool pChange);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x60020004)]
        public virtual extern bool get_ChangePasswordAtNextLogon();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern void set_AllowChangePassword([In] bool pChange);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_AllowChangePassword();
        [SpecialName, DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Connection([In] CeConnectionType pType);
        [DispId(0x60020008), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern CeConnectionType get_Connection();
        /// <summary>
        /// NewPassword has only a setter under 0x6002000a, so the value can be written but not read
        /// back through this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000a)]
        public virtual extern void set_NewPassword([In, MarshalAs(UnmanagedType.BStr)] string pNewPassword);
        /// <summary>
        /// Unlike set_NewPassword, this takes the old and new password together in one call; any
        /// check of OldPassword happens inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        public virtual extern void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// Collection getters return COM interface pointers, which the runtime wraps as managed
        /// objects typed by the declared interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISGroupAssociates get_Groups();
        [DispId(0x6002000d), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISUserAliases get_Aliases();
        /// <summary>
        /// Profile values are stored by name as BSTR pairs, and GetProfileString reads back what
        /// SetProfileString wrote under the same PropertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName);
        [DispId(0x6002000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProfileString([In, MarshalAs(UnmanagedType.BStr)] string PropertyName, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_EmailAddress([In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(0x60020010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_EmailAddress();
        /// <summary>
        /// From here on, members carry no DispId attribute, unlike the user members above; they
        /// belong to the plug-in and info object interfaces.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISInfoObject get_InfoObject();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForCommit(bool bNewObject);
        /// <summary>
        /// Initialize receives another ISInfoObject as DefaultImplementation plus a flag telling
        /// whether the object is new; PrepareForCommit takes a similar flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject DefaultImplementation, [In] bool newObject);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISProperties get_Properties();
        /// <summary>
        /// TypeLibFunc(0x41) combines TypeLibFuncFlags.FRestricted and FHidden, so these entries
        /// are hidden and restricted in the type library; they take no arguments and return
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x41)]
        public virtual extern void __n62f10974ba55201699be7767();
        [TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void __nb88ab9d71e181810bfc2fee2();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ParentID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Title();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Title([In, MarshalAs(UnmanagedType.BStr)] string pbstrTitle);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Description([In, MarshalAs(UnmanagedType.BStr)] string pDescripction);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Instance();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern CeLocale get_Locale();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISActions get_Actions();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISInfoObjects get_ParentInfoObjects();
        /// <summary>
        /// When RequestedPicture is omitted it defaults to the enum's zero value, and the result
        /// comes back as a VARIANT turned into a managed object, so callers must check its runtime
        /// type before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Picture([In] CePictureState RequestedPicture = 0);
        /// <summary>
        /// Argument travels as a VARIANT, so any value the interop layer can convert to one may be
        /// passed; WindowHandle and ActionID are plain 32-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoAction([In] int WindowHandle, [In] int ActionID, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISFiles get_Files();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISSchedulingInfo get_SchedulingInfo();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISProcessingInfo get_ProcessingInfo();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISSecurityInfo get_SecurityInfo();
        /// <summary>
        /// InterfaceName is optional, and the result is marshaled as an IDispatch pointer, so the
        /// returned object is late-bound and its members are reached through dispatch, for example
        /// with dynamic.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_PluginInterface([Optional, In, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        [TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void __n8ee2a5cb5d62845c1445d24d();
        /// <summary>
        /// This overload is separate from object.Equals(object): an argument typed as ISInfoObject
        /// binds here and the COM object does the comparison, while one typed as object goes to the
        /// inherited method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Equals([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject pTargetObj);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CUID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_GUID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_RUID();
        /// <summary>
        /// set_ParentID pairs with get_ParentID above, whereas ParentCUID below and the CUID, GUID
        /// and RUID identifiers above are read-only here.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentID([In] int plParID);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParentCUID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ProgID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_ObjectType();
    }
}
