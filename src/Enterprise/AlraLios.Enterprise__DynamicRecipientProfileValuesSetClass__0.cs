/*
 * Binds to a COM collection whose elements are themselves profile value collections, which gives
 * two levels of nesting. Add on this set returns an empty values collection, and Add on that
 * collection creates a single value. Every member is extern and forwards to the native object, and
 * foreach goes through the marshaled enumerator.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("88A3F037-BB12-453C-8C0F-775C2F1B427D"), ComImport]
    internal class DynamicRecipientProfileValuesSetClass : ISDynamicRecipientProfileValuesSet, DynamicRecipientProfileValuesSetCoclass, IEnumerable
    {
        [DispId(0x60020000), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved0();
        [TypeLibFunc((short) 0x41), DispId(0x60020001)]
        public virtual extern void __Z__________Reserved1();
        [DispId(0x60020002), TypeLibFunc((short) 0x41)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short) 0x41), DispId(0x60020003)]
        public virtual extern void __Z__________Reserved3();
        [DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the new inner collection and not a single value, so callers must call Add again
        /// on the result to create each value.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDynamicRecipientProfileValues Add();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public virtual extern void Clear();
    }
}
