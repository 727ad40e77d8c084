/*
 * Wraps a creatable COM collection of dynamic recipient information items. It offers the usual
 * Add, Delete, Clear, Clone and enumeration members. It also has a second, integer-positioned
 * accessor, getProfileValue, beside the object-keyed indexer. Every call is forwarded through the
 * runtime callable wrapper to the COM object named by the Guid.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("2A9B6A45-A26E-43A9-813A-8855E10F04E7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DynamicRecipientInfosClass : ISDynamicRecipientInfos, DynamicRecipientInfos, IEnumerable
    {
        public virtual extern System.Int32 Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDynamicRecipientInfo this[object p0] { get; }
        [DispId(3)]
        public virtual extern void Clear();
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc((short) 1), DispId(0x60020003)]
        public virtual extern DynamicRecipientInfos Clone();
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DynamicRecipientInfo Add();
        /// <summary>
        /// getProfileValue takes an int position rather than a VARIANT key. It returns an item
        /// typed DynamicRecipientInfo through the coclass interface, whereas the indexer returns
        /// the ISDynamicRecipientInfo interface.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DynamicRecipientInfo getProfileValue([In] int lIndex);
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The out parameter holds a single interface pointer, and NumberReturned says how many
        /// items the call produced. Callers should check it before using the out value.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DynamicRecipientInfo ppDynamicRecipientInfo, out int NumberReturned);
        [TypeLibFunc((short) 1), DispId(0x60020001)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 1), DispId(0x60020002)]
        public virtual extern void Skip([In] int NumProps);
    }
}
