/*
 * Binds to a COM collection of document objects that callers grow with Add, shrink with Delete or
 * Clear, and walk with foreach. Every member is extern, so each call goes to the native object and
 * no managed code runs inside the class. Add hands back the new entry as an interface, so the
 * caller fills it in after it has been created.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D0873276-BE4E-4618-9903-E46D94D36AC1"), ClassInterface(ClassInterfaceType.None)]
    internal class DocumentObjectsClass : ISDocumentObjects, DocumentObjectsCoclass, IEnumerable
    {
        [DispId(0x60020000), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved0();
        [DispId(0x60020001), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved1();
        [TypeLibFunc((short) 0x41), DispId(0x60020002)]
        public virtual extern void __Z__________Reserved2();
        [DispId(0x60020003), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved3();
        /// <summary>
        /// DispId -4 is the COM new-enumerator slot, and the custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator so that foreach works on the collection.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDocumentObject Add();
        /// <summary>
        /// Index travels as a VARIANT, so any object can be passed as the key; which kinds of key
        /// are accepted, and what happens on a bad one, is decided by the native side.
        /// </summary>
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public virtual extern void Clear();
    }
}
