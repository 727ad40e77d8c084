/*
 * Declares the COM collection of plug-in rights, which can be read by index and count or by
 * stepping a native enumerator. Next, Reset, Skip and Clone follow the COM enumerator pattern:
 * Next hands back items from the current position, Skip moves past some, Reset returns to the
 * start, and Clone yields another PluginRights object. foreach goes through GetEnumerator instead,
 * which a custom marshaler turns into a .NET IEnumerator.
 */
namespace AlraLios.Enterprise.Internal
{
    [System.Runtime.InteropServices.Guid("4E091B1D-4236-47C3-8C17-408C6BA681F5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISPluginRights: System.Collections.IEnumerable
    {
        /// <summary>
        /// The index is an object, so it crosses as a VARIANT and the native collection decides
        /// which keys are valid. These two members occupy the first vtable slots.
        /// </summary>
        PluginRight this[object index] { get; }
        int Count { get; }

        /// <summary>
        /// The out parameter holds a single PluginRight. NumReturned reports how many items the
        /// call produced; under the COM convention, a value below NumRequested marks the end.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Next([System.Runtime.InteropServices.In] int NumRequested, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PluginRight ppPluginRights, out int NumReturned);
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Skip advances the same position that Next reads from, so the two calls interleave on one
        /// cursor.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Skip([System.Runtime.InteropServices.In] int NumPrincipals);
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        PluginRights Clone();
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id. The new modifier hides
        /// IEnumerable.GetEnumerator, so foreach binds here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMa" +
            "rshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
