/*
 * Declares the COM view of a collection of table prefixes. Next returns TablePrefix items and the
 * object-keyed indexer returns ISTablePrefix items; Count and foreach support are also provided.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [TypeLibType((short)0x1040), ComImport, Guid("07A91CE9-5804-49A5-85AA-F9F3F0C5BC8E")]
    public interface ISTablePrefixes : IEnumerable
    {
        /// <summary>
        /// The out parameter receives a TablePrefix, and plNumRet receives the number of items
        /// fetched for the lNumReq requested.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000), TypeLibFunc((short)1)]
        void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out TablePrefix ppTableLoc, out int plNumRet);

        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short)1)]
        void Reset();

        /// <summary>
        /// Skip moves past NumTables items without returning them, while Reset goes back to the
        /// start.
        /// </summary>
        [TypeLibFunc((short)1), DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] int NumTables);

        /// <summary>
        /// Clone returns another TablePrefixes object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020003), TypeLibFunc((short)1), MethodImpl(MethodImplOptions.InternalCall)]
        TablePrefixes Clone();

        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc((short)1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// The indexer key is an object, which is marshaled as a VARIANT.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISTablePrefix this[object p0] { get; }
    }
}
