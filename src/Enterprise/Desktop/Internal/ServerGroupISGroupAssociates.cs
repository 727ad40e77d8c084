/*
 * Declares the interface for a collection of integer IDs. Callers can add, delete and clear
 * entries, and walk them either with a managed enumerator or with the Next, Reset, Skip and Clone
 * cursor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.Enterprise.Desktop.Internal
{
    [TypeLibType((short)2)]
    [TypeLibVersion(1, 0)]
    [ComImport]
    [Guid("3888E0EF-77F8-4929-A9CE-5D1B8C2E7151")]
    public interface ISGroupAssociates
    {
        /// <summary>
        /// DispId -4 marks the standard enumeration member. Its result passes through
        /// NETToCOMEnumMarshaler rather than the framework marshaler that
        /// ServerGroupAssociatesClass names.
        /// </summary>
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "AlraLios.Enterprise.Desktop.Internal.NETToCOMEnumMarshaler")]
        IEnumerator GetEnumerator();
        [DispId(1)]
        void Add([In] int newId);
        /// <summary>
        /// Index crosses as a VARIANT, so how it is read is left to the COM object.
        /// </summary>
        [DispId(2)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        void Clear();
        [DispId(0x60010000)]
        [TypeLibFunc((short)1)]
        void Next([In] int NumRequested, out int pId, out int NumberReturned);
        [DispId(0x60010001), TypeLibFunc((short)1)]
        void Reset();
        [TypeLibFunc((short)1)]
        [DispId(0x60010002)]
        void Skip([In] int NumProps);
        [DispId(0x60010003), TypeLibFunc((short)1)]
        ServerGroupAssociates Clone();
    }
}
