/*
 * Binds to a COM collection of single dynamic recipient profile values that callers fill with Add,
 * empty with Delete or Clear, and walk with foreach. Every member is extern and forwards to the
 * native object. Add returns the newly created value so the caller can fill it in.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("C4D689FD-8982-4A26-A280-8452CDBB0B92"), ComImport]
    internal class DynamicRecipientProfileValuesClass : ISDynamicRecipientProfileValues, DynamicRecipientProfileValuesCoclass, IEnumerable
    {
        [TypeLibFunc((short) 0x41), DispId(0x60020000)]
        public virtual extern void __Z__________Reserved0();
        [DispId(0x60020001), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved1();
        [TypeLibFunc((short) 0x41), DispId(0x60020002)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short) 0x41), DispId(0x60020003)]
        public virtual extern void __Z__________Reserved3();
        /// <summary>
        /// The custom marshaler wraps the native enumerator behind DispId -4 so that foreach works.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDynamicRecipientProfileValue Add();
        /// <summary>
        /// Index is a VARIANT, so the native side decides which kinds of key it accepts.
        /// </summary>
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public virtual extern void Clear();
    }
}
