/*
 * Binds a COM class, identified by its GUID, to managed code, so creating it yields a
 * runtime-callable wrapper over the native associates collection. Every member is extern, so each
 * call is forwarded to the COM object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through ISGroupAssociates, ServerGroupAssociates or IEnumerable.
    /// </summary>
    [Guid("3888E0EF-77F8-4929-A9CE-5D1B8C2E7152")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    public class ServerGroupAssociatesClass : ISGroupAssociates, ServerGroupAssociates, IEnumerable
    {
     
        /// <summary>
        /// Next, Reset, Skip and Clone form the cursor-style enumeration. GetEnumerator, at the
        /// standard enumeration DispId -4, lets foreach walk the same items through the framework's
        /// enumerator marshaler.
        /// </summary>
        [DispId(0x60010000)]
        [TypeLibFunc((short)1)]
        public extern virtual void Next([In] int NumRequested, out int pId, out int NumberReturned);

        [DispId(0x60010001)]
        [TypeLibFunc((short)1)]
        public extern virtual void Reset();

        [DispId(0x60010002)]
        [TypeLibFunc((short)1)]
        public extern virtual void Skip([In] int NumProps);

        [TypeLibFunc((short)1)]
        [DispId(0x60010003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ServerGroupAssociates Clone();

        /// <summary>
        /// implements IEnumerable
        /// </summary>
        [TypeLibFunc((short)1)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public extern virtual IEnumerator GetEnumerator();

        [DispId(1)]
        public extern virtual void Add([In] int newId);
        [DispId(2)]
        public extern virtual void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(3)]
        public extern virtual void Clear();
    }
}
