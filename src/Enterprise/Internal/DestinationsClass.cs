/*
 * Wraps the top-level COM collection of destinations. Items are created by name and reached by
 * count, by indexer or by enumeration. Each member is an extern forwarded to the COM object, so
 * any failure comes back from the COM call rather than from managed code.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ClassInterface(ClassInterfaceType.None), Guid("2B644492-27D3-41D3-8DBC-BDC3A2FF2F9D"), ComImport]
    public class DestinationsClass : ISDestinations, Destinations, IEnumerable
    {
        public virtual extern bool Cleanup { get; set; }
        public virtual extern int Count { get; }
        /// <summary>
        /// The key is typed object and is marshaled by default as a VARIANT. Either a number or a
        /// string can therefore be passed, and the COM object decides how to interpret it.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISDestination this[object p0] { get; }
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Destination Add([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short) 0x41), DispId(4)]
        public virtual extern Destinations Clone();
        [DispId(7)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object itemToDelete);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 0x41), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc((short) 0x41), DispId(1)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out Destination ppDestination, out int NumberReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 0x41), DispId(3)]
        public virtual extern void Skip([In] int NumProps);
    }
}
