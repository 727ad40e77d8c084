/*
 * Wraps a COM collection of static documents for a destination. It is built the same way as the
 * other imported collection classes: an extern member per COM method, created through the Guid as
 * CLSID. Add takes an integer document identifier instead of a name. The Cleanup property is read
 * and written on the COM object itself.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ClassInterface(ClassInterfaceType.None), Guid("D8763AC4-1BD8-4724-88FD-DC127CCDA807"), ComImport]
    public class DestinationStaticDocumentsClass : ISDestinationStaticDocuments, DestinationStaticDocuments, IEnumerable
    {
        public virtual extern bool Cleanup { get; set; }
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationStaticDocument this[object p0] { get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern DestinationStaticDocument Add([In] int docID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short) 0x41), DispId(4)]
        public virtual extern DestinationStaticDocuments Clone();
        /// <summary>
        /// Struct marshaling sends itemToDelete as a VARIANT, so the COM side receives the
        /// argument's runtime type together with its value.
        /// </summary>
        [DispId(7)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object itemToDelete);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 0x41), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// TypeLibFunc 0x41 is restricted plus hidden, which keeps Next, Reset and Skip out of
        /// scripting views. NumberReturned reports how many items Next actually delivered.
        /// </summary>
        [TypeLibFunc((short) 0x41), DispId(1)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DestinationStaticDocument ppDestinationStaticDocument, out int NumberReturned);
        [DispId(2), TypeLibFunc((short) 0x41)]
        public virtual extern void Reset();
        [DispId(3), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumProps);
    }
}
