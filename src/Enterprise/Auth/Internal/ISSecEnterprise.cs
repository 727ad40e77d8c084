/*
 * Declares the COM interface through which managed code reaches a native enterprise authentication
 * object. The runtime queries the object for the interface identified by the Guid and dispatches
 * each call through it. Per their MarshalAs attributes, methods pass BSTRs as strings, VARIANTs as
 * object and IDispatch pointers as object. The get-set properties at the end carry password,
 * lockout and shared-secret settings that the managed wrapper exposes one by one.
 */
namespace AlraLios.Enterprise.Auth.Internal
{
    using AlraLios.Enterprise.Internal;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means there is no managed implementation. Casting a COM object to this type
    /// performs QueryInterface for the Guid, so a changed Guid makes every cast fail with
    /// InvalidCastException. Members bind to vtable slots in declaration order, so inserting or
    /// reordering members shifts every later slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("723B0CE4-23F7-444A-8F05-39AA56526192")]
    public interface ISsecEnterprise
    {
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Picture(CePictureState RequestedPicture = 0);
        [DispId(11)]
        void DoAction(int WindowHandle, int ActionId, [MarshalAs(UnmanagedType.Struct)] object Argument);
        [DispId(13)]
        void QueryProperties([MarshalAs(UnmanagedType.Struct)] object Properties);
        [DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_PluginInterface([Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
        [TypeLibFunc((short) 0x41), DispId(0x12)]
        void DoHTMLAction([MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, int IID, [MarshalAs(UnmanagedType.BStr)] string SubmitData);
        [DispId(0x13)]
        bool Equals([MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
        [DispId(0x1c)]
        void Save();
        [DispId(0x1d)]
        void DeleteNow();
        [DispId(0x23)]
        void ReleaseLock();
        [DispId(40)]
        void ApplyDelta([MarshalAs(UnmanagedType.BStr)] string storedDelta);
        [DispId(0x2a)]
        void UnlockNow();
        [DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Serialize();
        [DispId(0x2c)]
        void Deserialize([MarshalAs(UnmanagedType.BStr)] string SerialString);
        /// <summary>
        /// The DateTime return is marshalled from a COM DATE value.
        /// </summary>
        [DispId(0x2d)]
        DateTime GetUpdateTimeStamp();
        [DispId(0x2e)]
        bool IsNew();
        [DispId(0x2f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DeltaEx(int nDeltaFlags);
        [DispId(0x30)]
        void ApplyDeltaEx([MarshalAs(UnmanagedType.BStr)] string storedDelta, int nDeltaFlags);
        [DispId(0x31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MLTitle(int lLocaleVal);
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MLTitleEx(int lLocaleVal, bool bFallBack);
        [DispId(0x34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MLDescription(int lLocaleVal);
        [DispId(0x35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_MLDescriptionEx(int lLocaleVal, bool bFallBack);
        [DispId(0x38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Files get_FilesEx([MarshalAs(UnmanagedType.BStr)] string bstrLocale, CeLocaleOptions locOptions);
        [DispId(0x39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Files get_SourceFiles(CeLocaleOptions locOptions);
        [DispId(0x3b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Files RemoveFiles([MarshalAs(UnmanagedType.BStr)] string Locale);
        [DispId(60)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Files RemoveSourceFiles();
        // Members the wrappers call that the type library import left out.
        bool DisableAccountAfterNFailedLogins { get; set; }
        bool EnableTrustedAuthentication { get; set; }
        bool EnforceMaxPasswordAge { get; set; }
        bool EnforceMinPasswordLength { get; set; }
        bool EnforceMixedCase { get; set; }
        bool EnforceReenableAccountTime { get; set; }
        bool EnforceUnableToRepeatNPasswords { get; set; }
        System.DateTime LastSharedSecretChangeTime { get; }
        int MaxNumberOfAttempts { get; set; }
        int MaxPasswordAge { get; set; }
        int MaxSharedSecretAge { get; set; }
        int MinPasswordLength { get; set; }
        int MinTimeBetweenPasswordChanges { get; set; }
        int ReenableAccountTime { get; set; }
        int ResetLogonAttemptCount { get; set; }
        /// <summary>
        /// Write-only: the secret can be set but never read back through this interface.
        /// SharedSecretNotEmpty and LastSharedSecretChangeTime are the read side.
        /// </summary>
        string SharedSecret { set; }
        bool SharedSecretNotEmpty { get; }
        int TrustedPrincipalValidTime { get; set; }
        int UnableToRepeatNPasswords { get; set; }
    }
}
