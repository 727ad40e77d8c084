/*
 * Declares a COM interface that returns a principal's rights, limits and roles, each as a typed
 * SecurityItems interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, TypeLibType((short)0x1210), Guid("9B431F81-0CBB-438C-B866-7BFF96B162F6")]
    public interface ISPrincipal2
    {
        /// <summary>
        /// Each result comes back through an out interface pointer rather than a return value.
        /// </summary>
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        void Rights([MarshalAs(UnmanagedType.Interface)] out SecurityItems Rights);
        [TypeLibFunc((short)0x41), DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        void limits([MarshalAs(UnmanagedType.Interface)] out SecurityItems limits);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x41), DispId(1610743812)]
        void Roles([MarshalAs(UnmanagedType.Interface)] out SecurityItems Roles);
    }
}
