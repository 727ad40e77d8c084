/*
 * Binds to a COM collection of dynamic recipient entries with the usual Add, Delete, Clear and
 * foreach members, plus getProfileValue for fetching one entry by position. Every member is extern
 * and forwards to the native object. Add returns the newly created entry so the caller can set it
 * up afterwards.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("44C06CAC-A109-4CDC-8733-A19ABA52608D")]
    internal class DynamicRecipientInfosClass : ISDynamicRecipientInfos, DynamicRecipientInfosCoclass, IEnumerable
    {
        [DispId(0x60020000), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved0();
        [TypeLibFunc((short) 0x41), DispId(0x60020001)]
        public virtual extern void __Z__________Reserved1();
        [DispId(0x60020002), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short) 0x41), DispId(0x60020003)]
        public virtual extern void __Z__________Reserved3();
        /// <summary>
        /// The custom marshaler turns the native enumerator behind DispId -4 into an IEnumerator
        /// for foreach.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDynamicRecipientInfo Add();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public virtual extern void Clear();
        /// <summary>
        /// Unlike Delete, which takes a VARIANT, this takes a plain 32-bit int, so only numeric
        /// positions can be used here.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDynamicRecipientInfo getProfileValue([In] int lIndex);
    }
}
