/*
 * Wraps a COM collection of root folder IDs as a .NET enumerable. Its items are plain ints rather
 * than interfaces, so Next and the indexer return values with no interface marshalling. Reset,
 * Skip and Clone manage the COM cursor, and GetEnumerator adapts the COM enumerator for foreach.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E5F0711E-186E-4E19-9451-7C4F2F8EEAA9"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RootFolderIDsClass : RootFolderIDs, ISRootFolderIDs, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Unlike the other collections, the indexer yields an int directly. The object index still
        /// crosses to COM as a VARIANT.
        /// </summary>
        public virtual extern int this[object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Next places one ID in folderId and reports through NumberReturned how many values the
        /// COM object delivered. The cursor members are flagged restricted and hidden, 0x41.
        /// </summary>
        [DispId(1), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int NumRequested, out int folderId, out int NumberReturned);
        [TypeLibFunc(0x41), DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        [DispId(3), TypeLibFunc(0x41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In] int NumProps);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x41)]
        public virtual extern RootFolderIDs Clone();
        /// <summary>
        /// The custom marshaler wraps the IEnumVARIANT from DispId -4, so foreach yields the IDs as
        /// boxed values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x41)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
