/*
 * Wraps a creatable COM collection whose elements are themselves profile value collections, giving
 * two levels of nesting. Add, the indexer and Next all hand back inner
 * DynamicRecipientProfileValues objects. Each inner object can in turn be enumerated and edited
 * through its own members.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ClassInterface(ClassInterfaceType.None), Guid("2D51CAC3-C0F4-4B8F-ACF9-7DA04847278F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class DynamicRecipientProfileValuesSetClass : ISDynamicRecipientProfileValuesSet, DynamicRecipientProfileValuesSet, IEnumerable
    {
        public virtual extern System.Int32 Count { get; }
        /// <summary>
        /// Each element is itself a profile values collection, so reading an item returns another
        /// enumerable COM collection rather than a single value.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValues this[object p0] { get; }
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DynamicRecipientProfileValues Add();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), TypeLibFunc((short) 1)]
        public virtual extern DynamicRecipientProfileValuesSet Clone();
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc((short) 1), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValues ppDynamicRecipientProfileValues, out int NumberReturned);
        [DispId(0x60020001), TypeLibFunc((short) 1)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 1), DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
    }
}
