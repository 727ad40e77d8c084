/*
 * Wraps a creatable COM collection of profile value mappings for dynamic recipients. Alongside the
 * usual collection and enumeration members it exposes m_Impl and SetInitialProperties.
 * SetInitialProperties takes a Properties interface and a locale. Every member is extern, so
 * reads, writes and calls all run inside the COM object.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("3824664E-8DD8-4032-BBEF-81461D29D213"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class DynamicRecipientProfileValueMappingsClass : ISDynamicRecipientProfileValueMappings, DynamicRecipientProfileValueMappings, IEnumerable
    {
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMapping this[object p0] { get; }
        /// <summary>
        /// m_Impl is a settable ISDynamicRecipientProfileValueMappings. As with every member here,
        /// both reading and writing it are calls into the COM object.
        /// </summary>
        public virtual extern AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings m_Impl { get; set; }
        [DispId(3)]
        public virtual extern void Clear();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), TypeLibFunc((short) 1)]
        public virtual extern DynamicRecipientProfileValueMappings Clone();
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DynamicRecipientProfileValueMapping Add();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60020000), TypeLibFunc((short) 1)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DynamicRecipientProfileValueMapping ppMapping, out int NumberReturned);
        [TypeLibFunc((short) 1), DispId(0x60020001)]
        public virtual extern void Reset();
        [DispId(0x60020002), TypeLibFunc((short) 1)]
        public virtual extern void Skip([In] int NumProps);
        /// <summary>
        /// The locale is passed as an unsigned 32-bit value. This member carries TypeLibFunc 0x41,
        /// restricted and hidden, unlike the enumeration members of this class, which are flagged
        /// 1.
        /// </summary>
        [DispId(4), TypeLibFunc((short) 0x41)]
        public virtual extern void SetInitialProperties([In, MarshalAs(UnmanagedType.Interface)] Properties pProfileValueMappings, [In] uint Locale);
    }
}
