/*
 * Declares a COM collection of Principal interfaces. It is walked either with the cursor calls
 * Next, Skip, Reset and Clone or with foreach via the custom-marshalled enumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, TypeLibType((short)0x1210), Guid("9B0FF543-25C5-4AC4-8B9A-D7C984936071")]
    public interface ISPrincipals : IEnumerable
    {
        /// <summary>
        /// lNumReq is the requested count. ppPairs receives one Principal interface pointer, and
        /// plNumRet holds the count the callee reports.
        /// </summary>
        [TypeLibFunc((short)0x41)]
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out Principal ppPairs, out int plNumRet);
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        void Reset();
        [TypeLibFunc((short)0x41), MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        void Skip([In] int numPrincipals);
        /// <summary>
        /// Clone returns a Principals interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [TypeLibFunc((short)0x41)]
        Principals Clone();
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The marshaler turns the native enumerator
        /// into an IEnumerator for foreach.
        /// </summary>
        [TypeLibFunc((short)0x41), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
    }
}
