/*
 * Declares a COM interface whose two calls each return three untyped result sets, one for rights
 * and one for limits.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, TypeLibType((short)0x1210), Guid("966E72F4-0947-4BEB-8038-0B7F15237C47")]
    public interface ISPrincipal
    {
        /// <summary>
        /// All three outputs arrive as VARIANT out parameters. Callers receive boxed objects and
        /// must check and cast them themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810), TypeLibFunc((short)0x41)]
        void GetRights([MarshalAs(UnmanagedType.Struct)] out object Rights, [MarshalAs(UnmanagedType.Struct)] out object progid, [MarshalAs(UnmanagedType.Struct)] out object values);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811), TypeLibFunc((short)0x41)]
        void GetLimits([MarshalAs(UnmanagedType.Struct)] out object limits, [MarshalAs(UnmanagedType.Struct)] out object progid, [MarshalAs(UnmanagedType.Struct)] out object values);
    }
}
