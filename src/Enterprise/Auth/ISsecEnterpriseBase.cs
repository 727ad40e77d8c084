/*
 * Declares a COM interface through which managed code reads and writes account and password policy
 * values held by an unmanaged object. Most settings come as an int value with a bool Enforce flag
 * beside it, each exposed as a get/set property. The shared secret is the exception: it can be
 * written but not read back.
 */
namespace AlraLios.Enterprise.Auth
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport and the Guid mark this as an existing COM interface identified by that IID, so the
    /// runtime supplies every member body. For vtable-bound calls the slots follow declaration
    /// order, so reordering, inserting or removing members changes which unmanaged method each
    /// property reaches.
    /// </summary>
    [ComImport, Guid("7D76AAD4-1F81-488B-B91F-D04E2B41C60D"), TypeLibType((short) 0x1040)]
    internal interface ISsecEnterpriseBase
    {
        /// <summary>
        /// Each accessor repeats its property's DispId, so getter and setter resolve to the same
        /// dispatch member. InternalCall means no managed body exists; the call goes to the COM
        /// object.
        /// </summary>
        [DispId(0x65)]
        int MaxPasswordAge { [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x66)]
        bool EnforceMaxPasswordAge { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)] set; }

        [DispId(0x67)]
        int MinPasswordLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x67)] get; [param: In] [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x68)]
        bool EnforceMinPasswordLength { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)] get; [param: In] [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x69)]
        int UnableToRepeatNPasswords { [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6a)]
        bool EnforceUnableToRepeatNPasswords { [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6b)]
        int ReenableAccountTime { [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6c)]
        bool EnforceReenableAccountTime { [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6d)]
        int MinTimeBetweenPasswordChanges { [DispId(0x6d), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6d)] set; }

        /// <summary>
        /// This member uses 100 rather than continuing the 0x65 to 0x77 run, and dispatch calls are
        /// matched by these ids, so each id must stay exactly as declared.
        /// </summary>
        [DispId(100)]
        bool DisableAccountAfterNFailedLogins { [MethodImpl(MethodImplOptions.InternalCall), DispId(100)] get; [param: In] [DispId(100), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x6f)]
        int MaxNumberOfAttempts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f)] set; }

        [DispId(0x70)]
        int ResetLogonAttemptCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)] get; [param: In] [DispId(0x70), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x71)]
        bool EnforceMixedCase { [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(0x72)]
        bool EnableTrustedAuthentication { [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Set-only: the string is marshaled as a BSTR into the object, and no getter exists to
        /// read it back.
        /// </summary>
        [DispId(0x73)]
        string SharedSecret { [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x73), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This getter is the only read side of the secret and yields just a bool.
        /// </summary>
        [DispId(0x74)]
        bool SharedSecretNotEmpty { [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x75)]
        int TrustedPrincipalValidTime { [DispId(0x75), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x75)] set; }

        [DispId(0x76)]
        int MaxSharedSecretAge { [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x76), MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Get-only; the COM value is marshaled into a DateTime.
        /// </summary>
        [DispId(0x77)]
        DateTime LastSharedSecretChangeTime { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x77)] get; }
    }
}
