/*
 * Declares a COM class for a list of processing extensions, which managed code can instantiate and
 * use through ISProcessingExtensions and ProcessingExtensions. It enumerates ProcessingExtension
 * objects and deletes one by a VARIANT index. It also adds one from a name, an optional path and
 * an optional description, and returns the new object. The extern virtual methods have no managed
 * body; calls go to the COM object.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Class - Do Not Use
    /// </summary>
    [Guid("5FA0EAE7-95E1-46EC-899F-7F450BD3A957"), ClassInterface((short) 0), ComImport]
    public class ProcessingExtensionsClass : ISProcessingExtensions, ProcessingExtensions, IEnumerable
    {
        // Methods
        [TypeLibFunc((short)65), MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface), Out] out ProcessingExtension Plugin, [Out] out int NumberReturned);
        /// <summary>
        /// Next uses 65, the decimal form of this 0x41, so all five enumeration members carry the
        /// same restricted and hidden flags.
        /// </summary>
        [DispId(0x60020001), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002), TypeLibFunc((short) 0x41)]
        public virtual extern void Skip([In] int NumPlugins);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x41), DispId(0x60020003)]
        public virtual extern ProcessingExtensions Clone();
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc((short) 0x41), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The default values for Path and Description are compiled into each calling site, so
        /// changing them affects only callers that are recompiled.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern ProcessingExtension Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Path = "", [In, MarshalAs(UnmanagedType.BStr)] string Description = "");
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
