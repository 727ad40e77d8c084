/*
 * Declares the COM collection of PluginInfo entries returned by the plug-in manager, readable by
 * index and count or through a native enumerator. Next, Skip and Reset move one shared cursor
 * through the entries, and Clone returns another Plugins object. foreach relies on GetEnumerator,
 * which a custom marshaler wraps as a .NET IEnumerator. The position of each member in this
 * declaration fixes its vtable slot.
 */
namespace AlraLios.Enterprise.Internal
{
    [System.Runtime.InteropServices.Guid("8CED53AA-1468-11D3-BFD5-00A0C9DA514D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISPlugins: System.Collections.IEnumerable
    {
        /// <summary>
        /// The index crosses as a VARIANT, so which keys are valid is decided by the native
        /// collection.
        /// </summary>
        PluginInfo this[object index] { get; }
        int Count { get; }

        /// <summary>
        /// ppIPlgInfo receives a single PluginInfo. plNumRet reports how many entries the call
        /// produced; a count below lNumReq marks the end under the COM enumerator convention.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        void Next([System.Runtime.InteropServices.In] int lNumReq, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PluginInfo ppIPlgInfo, out int plNumRet);
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        void Reset();
        /// <summary>
        /// numToSkip advances the cursor that Next reads, so entries passed over are not returned
        /// later.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]        
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        void Skip([System.Runtime.InteropServices.In] int numToSkip);
        /// <summary>
        /// Clone hands back a Plugins object created on the native side.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]        
        Plugins Clone();
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id. Hiding IEnumerable.GetEnumerator with
        /// new makes foreach bind to this marshalled version.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)1)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMa" +
            "rshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
