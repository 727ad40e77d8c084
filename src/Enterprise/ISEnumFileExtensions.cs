/*
 * Declares a COM interface that hands out file extension strings, called through the runtime's
 * interop layer rather than implemented in managed code. Callers can read by index and Count, walk
 * with a Next/Reset/Skip cursor, copy that cursor with Clone, or use foreach through
 * GetEnumerator.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("0626D9B5-AE39-44AD-8CE6-03BBAD991C98"), TypeLibType(0x1040)]
    internal interface ISEnumFileExtensions : IEnumerable
    {
        /// <summary>
        /// Dispatch ID 0 makes this the default member; the index goes in as a VARIANT and the
        /// result comes back as a BSTR.
        /// </summary>
        [DispId(0)]
        string this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(5)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        /// <summary>
        /// The count actually returned is reported separately through plNumberReturned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Next([In] int lNumberRequested, [MarshalAs(UnmanagedType.BStr)] out string pExtensions, out int plNumberReturned);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Skip([In] int lNumberPages);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISEnumFileExtensions Clone();

        /// <summary>
        /// Dispatch ID -4 is the standard new-enumerator ID; the custom marshaler wraps the COM
        /// enumerator so foreach can iterate it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(0x41)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
