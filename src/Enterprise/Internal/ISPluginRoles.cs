/*
 * Declares the COM collection of plug-in roles, which can be read through the indexer and Count or
 * walked with a native enumerator. Next returns roles from a shared cursor, Skip moves that cursor
 * forward, Reset puts it back at the start, and Clone produces another PluginRoles object. A
 * foreach loop uses GetEnumerator, which the custom marshaler adapts into a .NET IEnumerator.
 */
namespace AlraLios.Enterprise.Internal
{
    [System.Runtime.InteropServices.Guid("5120ED1F-6576-4ED8-AE5A-6893BC699490")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    public interface ISPluginRoles: System.Collections.IEnumerable
    {
        /// <summary>
        /// The object index is passed as a VARIANT, so the native collection decides what keys it
        /// accepts. Declaration order fixes these members' vtable slots.
        /// </summary>
        PluginRole this[object index] { get; }
        int Count { get; }

        /// <summary>
        /// ObjectPrincipals receives one PluginRole per call. NumReturned tells how many were
        /// produced, and fewer than NumRequested means the end was reached.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Next([System.Runtime.InteropServices.In] int NumRequested, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out PluginRole ObjectPrincipals, out int NumReturned);
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// The count given to Skip moves the same cursor that Next reads, so skipped roles are not
        /// returned afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        void Skip([System.Runtime.InteropServices.In] int NumPrincipals);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PluginRoles Clone();
        /// <summary>
        /// Uses the standard COM new-enum dispatch id -4. The new modifier makes foreach over this
        /// interface use the marshalled enumerator.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMa" +
            "rshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
