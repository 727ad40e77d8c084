/*
 * Declares the public COM class that produces enterprise sessions. A caller gets an
 * ISEnterpriseSession in one of four ways: by user name and password, by token, by a trusted
 * principal made with CreateTrustedPrincipal, or from a serialized session string. The Ex variants
 * also take a logon-information object, which CreateLogonInfo creates. Every member is extern, and
 * the runtime forwards each call to the COM object created from the class id in the Guid. A
 * failing HRESULT from that object reaches .NET code as an exception.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("E063B04A-CB8B-460E-99D0-F7D8FA2FAAA2")]
    public class zz_SessionMgrClass : ISSessionMgr, SessionMgrCoclass
    {
        [DispId(0x60020002), EditorBrowsable(EditorBrowsableState.Never), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void __Z__________Reserved0_2_();
        /// <summary>
        /// Takes a program id and returns a name; both strings cross as BSTR, and the mapping is
        /// decided by the COM server.
        /// </summary>
        [DispId(0x60020005), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string NameFromProgId([MarshalAs(UnmanagedType.BStr), In] string progid);
        /// <summary>
        /// Yields a session from a serialized session string with no user name or password. The
        /// string's format belongs to the COM server.
        /// </summary>
        [DispId(0x60020006), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession GetSession([MarshalAs(UnmanagedType.BStr), In] string serializedEnterpriseSession);
        /// <summary>
        /// Pairs a principal name with a server name; the returned object is the one
        /// LogonTrustedPrincipal accepts.
        /// </summary>
        [DispId(0x60020007), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISTrustedPrincipal CreateTrustedPrincipal([MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.BStr), In] string CMSName);
        /// <summary>
        /// All four arguments are strings in the order user, password, server name, authentication.
        /// Swapping two of them still compiles and only fails at the COM server.
        /// </summary>
        [DispId(0x60020000), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession Logon([MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Password, [MarshalAs(UnmanagedType.BStr), In] string CMSName, [MarshalAs(UnmanagedType.BStr), In] string Authentication);
        [DispId(0x60020001), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession LogonWithToken([MarshalAs(UnmanagedType.BStr), In] string token);
        /// <summary>
        /// Accepts only an ISTrustedPrincipal, such as one returned by CreateTrustedPrincipal.
        /// </summary>
        [DispId(0x60020008), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession LogonTrustedPrincipal([MarshalAs(UnmanagedType.Interface), In] ISTrustedPrincipal TrustedPrincipal);
        /// <summary>
        /// Takes the same four strings as Logon, plus a logon-information object such as one from
        /// CreateLogonInfo.
        /// </summary>
        [DispId(0x60020009), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession LogonEx([MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string Password, [MarshalAs(UnmanagedType.BStr), In] string CMSName, [MarshalAs(UnmanagedType.BStr), In] string Authentication, [MarshalAs(UnmanagedType.Interface), In] ISEnterpriseLogonInformation logonInfo);
        /// <summary>
        /// Takes the token that LogonWithToken takes, plus a logon-information object.
        /// </summary>
        [DispId(0x6002000a), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseSession LogonWithTokenEx([MarshalAs(UnmanagedType.BStr), In] string token, [MarshalAs(UnmanagedType.Interface), In] ISEnterpriseLogonInformation logonInfo);
        [DispId(0x6002000b), EditorBrowsable(EditorBrowsableState.Never), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISEnterpriseLogonInformation CreateLogonInfo();
        /// <summary>
        /// Unlike the members above, it carries no DispId or EditorBrowsable attribute, so it
        /// appears in editor completion. Its first argument comes before the token.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ISEnterpriseSession LogonToCMSWithToken([MarshalAs(UnmanagedType.BStr), In] string aPSName, [MarshalAs(UnmanagedType.BStr), In] string token);
        /// <summary>
        /// Takes the same two strings as LogonToCMSWithToken, plus a logon-information object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ISEnterpriseSession LogonToCMSWithTokenEx([MarshalAs(UnmanagedType.BStr), In] string aPSName, [MarshalAs(UnmanagedType.BStr), In] string token, [MarshalAs(UnmanagedType.Interface), In] ISEnterpriseLogonInformation logonInfo);
        /// <summary>
        /// The input and result both cross as BSTR, and what unpacking does is decided by the COM
        /// server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string UnpackString([MarshalAs(UnmanagedType.BStr), In] string bstrInputStr);

        /// <summary>
        /// Read-only; it returns a string enumerator object, not an array.
        /// </summary>
        [DispId(0x60020004), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual extern ISStringEnum InstalledAuthProgIds { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Write-only: with no getter, a value set here can't be read back through this class.
        /// </summary>
        [DispId(0x60020003), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual extern string SOCKSURI { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
        /// <summary>
        /// Read-only; each read asks the COM object for its language manager interface.
        /// </summary>
        [DispId(0x6002000c), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual extern ISLanguageMgr LanguageMgr { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
