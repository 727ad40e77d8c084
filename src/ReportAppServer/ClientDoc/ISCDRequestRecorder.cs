/*
 * Declares an IUnknown-only COM interface that writes to a file and is closed with Close. The file
 * is either one it creates from a path or an existing handle it is given.
 */
namespace AlraLios.ReportAppServer.ClientDoc
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With InterfaceIsIUnknown there is no IDispatch and so no DispIds. Calls bind only by vtable
    /// slot, in the declared order.
    /// </summary>
    [Guid("6D3B1E30-FBAF-11D4-9E4B-00902741EE80"), TypeLibType(TypeLibTypeFlags.FHidden), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISCDRequestRecorder
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AttachHandle([In] uint hFileHandle);
        /// <summary>
        /// The path marshals as a null-terminated UTF-16 pointer, and by default the bool marshals
        /// as a 4-byte Win32 BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Create([In, MarshalAs(UnmanagedType.LPWStr)] string posFilePath, [In] bool fOverwriteExist, [In] uint dwFileAttributes);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
    }
}
