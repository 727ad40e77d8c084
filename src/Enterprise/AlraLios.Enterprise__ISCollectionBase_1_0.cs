/*
 * Declares a dual COM collection interface with a count, removal by VARIANT key or all at once,
 * and enumeration through the COM new-enumerator slot. Member order matters, because a ComImport
 * interface lays out its slots in the order they are declared.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType((short) 0x1040), Guid("4B53EDCD-DA72-484D-AAD1-2451285C3DA4")]
    internal interface ISCollectionBase : IEnumerable
    {
        /// <summary>
        /// Both reserved members come before Count, so moving or removing them would shift every
        /// later slot.
        /// </summary>
        [DispId(0x60020000), TypeLibFunc((short) 0x41)]
        void __Z__________Reserved0();
        [TypeLibFunc((short) 0x41), DispId(0x60020001)]
        void __Z__________Reserved1();
        [DispId(0x60020002)]
        int Count { [DispId(0x60020002)] get; }
        /// <summary>
        /// The new modifier replaces the inherited IEnumerable.GetEnumerator with this COM-bound
        /// version, which uses the marshaler to turn IEnumVARIANT into an IEnumerator.
        /// </summary>
        [TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        void Clear();
    }
}
