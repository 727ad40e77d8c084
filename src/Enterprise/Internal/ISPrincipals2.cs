/*
 * Declares a COM collection of Principal2 interfaces with the same calls and DispIds as
 * ISPrincipals. Only the element type differs, Principal2 instead of Principal, along with the
 * Clone result type.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, TypeLibType((short)0x1210), Guid("86EFA156-6C04-41C2-903E-4F08DFB7EC0A")]
    public interface ISPrincipals2 : IEnumerable
    {
        /// <summary>
        /// ppPairs receives a single Principal2 pointer, and plNumRet gives the count the callee
        /// reports for the lNumReq items requested.
        /// </summary>
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x41)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out Principal2 ppPairs, out int plNumRet);
        [DispId(1610743809)]
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [TypeLibFunc((short)0x41)]
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int numPrincipals);
        /// <summary>
        /// Clone returns a Principals2 interface pointer.
        /// </summary>
        [TypeLibFunc((short)0x41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743811)]
        Principals2 Clone();
        /// <summary>
        /// The custom marshaler wraps the native enumerator returned under the standard
        /// new-enumerator id -4, so foreach works on this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)0x41)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
