/*
 * Declares the COM dual interface, identified by its Guid, that exposes a license key's
 * properties. The key string can be read and written, while the product name, level, version,
 * license type, count, expiry date and language are read-only. Each property and its accessors
 * carry the same DispId, from 101 to 108, so late-bound callers resolve them by number and
 * early-bound callers use vtable order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
    [Guid("316ECD83-DE42-4BE6-A920-9282BFB9C979"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface ISLicenseKeyBase
    {
        /// <summary>
        /// The key string crosses as a BSTR in both directions, and its setter is the only write
        /// this interface offers.
        /// </summary>
        [DispId(101)]
        string LicenseKey
        {
            [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(102)]
        kcProductName ProductName
        {
            [DispId(102), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(103)]
        kcProductLevel ProductLevel
        {
            [DispId(103), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(104)]
        int ProductVersion
        {
            [DispId(104), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(105)]
        kcUserLicenseType LicenseType
        {
            [DispId(105), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(106)]
        int LicenseCount
        {
            [DispId(106), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(107)]
        DateTime ExpiryDate
        {
            [DispId(107), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(108)]
        kcLanguage Language
        {
            [DispId(108), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
