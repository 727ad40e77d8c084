/*
 * Wraps a COM collection of destination plugin artifacts. The class is imported and every member
 * is extern, so each call goes through the runtime callable wrapper to the COM object whose CLSID
 * is the Guid. Callers add items by name and distribution mode and remove them by a VARIANT key.
 * They read items by count, by indexer or by enumeration.
 */
namespace AlraLios.Enterprise.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so the members
    /// can be reached only through the interfaces listed.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("F80EB170-428E-4F1C-BA93-98AE13542C28"), ComImport]
    public class DestinationPluginArtifactsClass : ISDestinationPluginArtifacts, DestinationPluginArtifacts, IEnumerable
    {
        public virtual extern bool Cleanup { get; set; }
        public virtual extern int Count { get; }
        public virtual extern AlraLios.Enterprise.Internal.ISDestinationPluginArtifact this[object p0] { get; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern DestinationPluginArtifact Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] CeDistributionMode mode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), TypeLibFunc((short) 0x41)]
        public virtual extern DestinationPluginArtifacts Clone();
        [DispId(7)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object itemToDelete);
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, which is what lets foreach walk the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc((short) 0x41), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1), TypeLibFunc((short) 0x41)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out DestinationPluginArtifact ppDestinationPluginArtifact, out int NumberReturned);
        [TypeLibFunc((short) 0x41), DispId(2)]
        public virtual extern void Reset();
        [TypeLibFunc((short) 0x41), DispId(3)]
        public virtual extern void Skip([In] int NumProps);
    }
}
