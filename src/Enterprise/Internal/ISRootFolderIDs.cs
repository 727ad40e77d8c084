/*
 * Declares the COM collection of integer root folder ids, readable by index and count or by a
 * native enumerator. Next yields ids from a shared cursor, Skip moves that cursor, Reset returns
 * it to the start, and Clone gives another RootFolderIDs object. foreach goes through
 * GetEnumerator, which a custom marshaler adapts to a .NET IEnumerator. Member order here fixes
 * each vtable slot.
 */
namespace AlraLios.Enterprise.Internal
{

    [System.Runtime.InteropServices.Guid("C74D5A2E-2FA3-4C45-98F2-604092A26ED2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((short)0x1040)]
    [System.Runtime.InteropServices.ComImport()]
    public interface ISRootFolderIDs: System.Collections.IEnumerable
    {
        /// <summary>
        /// The object index crosses as a VARIANT, and the native collection decides which keys it
        /// accepts. Items come back as plain ints.
        /// </summary>
        int this[object index] { get; }
        int Count { get; }

        /// <summary>
        /// folderId holds one id per call. NumberReturned tells how many ids were produced, and
        /// fewer than NumRequested marks the end.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Next([System.Runtime.InteropServices.In] int NumRequested, out int folderId, out int NumberReturned);
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reset();
        /// <summary>
        /// Skip moves the same cursor Next reads, so skipped ids are not returned afterwards.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void Skip([System.Runtime.InteropServices.In] int NumProps);
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RootFolderIDs Clone();
        /// <summary>
        /// Dispatch id -4 is the standard COM new-enum id. The new modifier makes foreach use this
        /// marshalled enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute((short)0x41)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMa" +
            "rshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

}
