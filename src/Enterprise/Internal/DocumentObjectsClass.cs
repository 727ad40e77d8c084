/*
 * Wraps a creatable COM collection of document objects. Unlike the destination collections it has
 * no Cleanup property, and it adds Clear. Add takes no arguments and returns the new item through
 * its coclass interface.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// FCanCreate records in type-library terms that this class may be instantiated, which matches
    /// creating it with new through the Guid.
    /// </summary>
    [Guid("663BFBBC-F1C9-452F-BF26-53C2CC7DCBF4"), ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class DocumentObjectsClass : ISDocumentObjects, DocumentObjects, IEnumerable
    {
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDocumentObject this[object p0] { get; }
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentObject Add();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), TypeLibFunc((short) 1)]
        public virtual extern DocumentObjects Clone();
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60020000), TypeLibFunc((short) 1)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DocumentObject ppDocObject, out int NumberReturned);
        [DispId(0x60020001), TypeLibFunc((short) 1)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 1), DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
    }
}
