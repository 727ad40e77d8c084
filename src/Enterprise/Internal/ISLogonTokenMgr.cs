/*
 * Declares a COM interface that creates and releases string tokens for a named client computer,
 * limited by a lifetime and a number of logons. Every create call returns its token as a BSTR, and
 * ReleaseToken takes such a string back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, Guid("190C0A11-0C9E-11D3-B335-00A0C9B04E87"), TypeLibType((short)0x1040)]
    public interface ISLogonTokenMgr
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        string CreateLogonToken([In, MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In] int ValidDays, [In] int ValidNumOfLogons);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        void ReleaseToken([In, MarshalAs(UnmanagedType.BStr)] string InToken);
        /// <summary>
        /// The Ex creators take the lifetime as ValidMinutes, while their plain counterparts take
        /// ValidDays. Both count limits are passed as plain 32-bit integers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateLogonTokenEx([In, MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In] int ValidMinutes, [In] int ValidNumOfLogons);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateWCAToken([In, MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In] int ValidDays, [In] int ValidNumOfLogons);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateWCATokenEx([In, MarshalAs(UnmanagedType.BStr)] string ClientComputerName, [In] int ValidMinutes, [In] int ValidNumOfLogons);
        /// <summary>
        /// DefaultToken has no DispId or MarshalAs attribute, so its string uses the default COM
        /// interface marshalling, which is BSTR.
        /// </summary>
        string DefaultToken { get; }
    }
}
