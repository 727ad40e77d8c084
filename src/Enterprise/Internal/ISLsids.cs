/*
 * Declares a COM collection of integers that is walked either with a cursor (Reset, Skip, Next,
 * Clone) or with foreach through GetEnumerator. It also offers an indexer and a Count.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Internal
{
    [ComImport, Guid("777B7264-2DD8-41E1-ACF8-EBD6EE2C963F"), TypeLibType((short)0x1040)]
    public interface ISLsids : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)0x1), DispId(0x60020000)]
        void Reset();
        [TypeLibFunc((short)0x1), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int NumProps);
        /// <summary>
        /// Next has a single int out slot for the value, and NumberReturned reports how many items
        /// the callee says it produced.
        /// </summary>
        [TypeLibFunc((short)0x1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        void Next([In] int NumRequested, out int pLsid, out int NumberReturned);
        [TypeLibFunc((short)0x1), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Lsids Clone();
        /// <summary>
        /// DispId -4 is the standard new-enumerator id. The custom marshaler wraps the returned
        /// native enumerator as a .NET IEnumerator so that foreach works.
        /// </summary>
        [TypeLibFunc((short)0x1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        /// <summary>
        /// The index is an object and crosses to COM as a VARIANT.
        /// </summary>
        int this[object index] { get; }
        int Count { get; }
    }
}
