/*
 * Wraps a COM collection of PluginRight items as a .NET enumerable. Count and the indexer read the
 * collection directly. Next, Reset, Skip and Clone drive a COM-style cursor over it. GetEnumerator
 * turns the COM enumerator into an IEnumerator so that foreach works.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("6FB4DA9A-5F2D-45B0-A4BB-FE2D82B64C12"), ComImport]
    public class PluginRightsClass : PluginRights, ISPluginRights, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The index is passed as an object, so it is marshalled as a VARIANT.
        /// </summary>
        public virtual extern PluginRight this[object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// TypeLibFunc(0x41) marks the cursor members restricted and hidden. Next writes into a
        /// single out reference and reports through NumReturned how many items the COM object
        /// delivered.
        /// </summary>
        [DispId(1), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, [Out, MarshalAs(UnmanagedType.Interface)] out PluginRight ppPluginRights, out int NumReturned);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc(0x41)]
        public virtual extern void Reset();
        [DispId(3), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int NumPrincipals);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(0x41), DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern PluginRights Clone();
        /// <summary>
        /// DispId(-4) is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as a managed IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(0x41), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
