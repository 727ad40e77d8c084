/*
 * Binds to a COM collection of profile value mappings. It adds Count and a default indexer to the
 * usual Add, Delete, Clear and foreach members, so entries can be fetched directly as well as
 * enumerated. Every member is extern and forwards to the native object, so Count is read fresh on
 * each access rather than cached. Add returns the new mapping, whose properties the caller then
 * sets.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9BA51774-064D-4247-959C-EA6F62885B48"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    internal class DynamicRecipientProfileValueMappingsClass : ISDynamicRecipientProfileValueMappings, DynamicRecipientProfileValueMappingsCoclass, IEnumerable
    {
        [TypeLibFunc((short) 0x41), DispId(0x60020000)]
        public virtual extern void __Z__________Reserved0();
        [TypeLibFunc((short) 0x41), DispId(0x60020001)]
        public virtual extern void __Z__________Reserved1();
        [TypeLibFunc((short) 0x41), DispId(0x60020002)]
        public virtual extern void __Z__________Reserved2();
        [TypeLibFunc((short) 0x41), DispId(0x60020003)]
        public virtual extern void __Z__________Reserved3();
        [DispId(0x60020004)]
        public virtual extern int Count
        {
            [DispId(0x60020004)]
            get;
        }
        /// <summary>
        /// DispId 0 makes this the default member. Index is an optional VARIANT, so calling it
        /// without an argument sends a missing-argument value, and the native object decides what
        /// comes back.
        /// </summary>
        [DispId(0)]
        public virtual extern ISDynamicRecipientProfileValueMapping this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The custom marshaler exposes the native DispId -4 enumerator as an IEnumerator.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ISDynamicRecipientProfileValueMapping Add();
        [DispId(2)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public virtual extern void Clear();
    }
}
