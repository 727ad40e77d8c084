/*
 * Wraps a creatable COM collection of single dynamic recipient profile values. Items are added
 * without arguments and removed by a VARIANT index. The collection can be emptied with Clear and
 * duplicated as a whole with Clone.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("9C0B0EAC-DAF7-40CE-A739-1990C9A3B06B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class DynamicRecipientProfileValuesClass : ISDynamicRecipientProfileValues, DynamicRecipientProfileValues, IEnumerable
    {
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValue this[object p0] { get; }
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DynamicRecipientProfileValue Add();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), TypeLibFunc((short) 1)]
        public virtual extern DynamicRecipientProfileValues Clone();
        [DispId(3)]
        public virtual extern void Clear();
        /// <summary>
        /// Index goes over as a VARIANT, so the same call accepts whatever key type the COM object
        /// understands.
        /// </summary>
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// DispId -4, together with EnumeratorToEnumVariantMarshaler, lets foreach work on this
        /// type. Next, Reset and Skip are marked restricted for late-bound clients.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [TypeLibFunc((short) 1), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValue ppProfileValue, out int NumberReturned);
        [DispId(0x60020001), TypeLibFunc((short) 1)]
        public virtual extern void Reset();
        [DispId(0x60020002), TypeLibFunc((short) 1)]
        public virtual extern void Skip([In] int NumProps);
    }
}
