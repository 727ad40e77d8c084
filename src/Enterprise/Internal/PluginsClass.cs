/*
 * Wraps a COM collection of PluginInfo entries, the type that PluginManager's Plugins lookups
 * return. Members are extern stubs that the runtime dispatches to the COM object. Counting and
 * indexing read the collection directly, the cursor members step through it, and GetEnumerator
 * supplies foreach support.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("41918C26-62DC-44F9-ACE7-5866EFFAB9DF"), ComImport]
    public class PluginsClass : Plugins, ISPlugins, IEnumerable
    {
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// The object index crosses to COM as a VARIANT, and each entry comes back as a PluginInfo
        /// interface.
        /// </summary>
        public virtual extern PluginInfo this[object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Unlike the sibling collections, these cursor members use DispIds starting at 0x60020000
        /// and carry TypeLibFunc(1), which marks them restricted but not hidden. plNumRet reports
        /// how many entries Next returned.
        /// </summary>
        [DispId(0x60020000), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface), Out] out PluginInfo ppIPlgInfo, out int plNumRet);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001), TypeLibFunc(1)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002), TypeLibFunc(1)]
        public virtual extern void Skip([In] int numToSkip);
        [return: MarshalAs(UnmanagedType.Interface)]
        [TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        public virtual extern Plugins Clone();
        /// <summary>
        /// Returns the COM enumerator under DispId -4, wrapped by the custom marshaler as an
        /// IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
