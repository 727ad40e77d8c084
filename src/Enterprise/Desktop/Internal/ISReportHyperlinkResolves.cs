/*
 * Declares a COM collection of hyperlink resolves that managed code can enumerate with foreach and
 * change through Add, Merge and Delete. The interface extends IEnumerable: GetEnumerator sits at
 * DispId -4, the standard new-enum ID, and a custom marshaller turns the native enumerator into an
 * IEnumerator. Next, Reset, Skip and Clone follow the COM enumerator pattern.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

using AlraLios.Enterprise;			
using AlraLios.Enterprise.Internal;


namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// 4160 is 0x1040, the same dual and dispatchable flags the other interfaces use.
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("6E61726F-E519-4BFD-867C-9A4B0991B874")]	
    public interface ISReportHyperlinkResolves : IEnumerable
	{
		/// <summary>
		/// TypeLibFunc 65 sets the restricted and hidden flags. NumberReturned reports how many
		/// items Next actually filled.
		/// </summary>
		[TypeLibFunc(65), DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)] 
		void Next([In] int NumRequested, [MarshalAs(UnmanagedType.Interface)] out ReportHyperlinkResolve HyperlinkResolve, out int NumberReturned);
		
		[TypeLibFunc(65), DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]	
		void Reset();

		/// <summary>
		/// NumHyperlinks is the count of entries to advance past.
		/// </summary>
		[TypeLibFunc(65), DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]	
		void Skip([In] int NumHyperlinks);

		/// <summary>
		/// Returns a second collection interface wrapped by the runtime.
		/// </summary>
		[TypeLibFunc(65), DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ReportHyperlinkResolves Clone();

        /// <summary>
        /// EnumeratorToEnumVariantMarshaler wraps the native variant enumerator as an IEnumerator,
        /// which lets foreach work. The CustomMarshalers assembly named here must load at runtime.
        /// </summary>
        [TypeLibFunc(65), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the newly added entry as an interface wrapper. The two strings cross as BSTRs
        /// and IsCuid as a bool.
        /// </summary>
        [DispId(0xd9), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportHyperlinkResolve Add([In, MarshalAs(UnmanagedType.BStr)] string HyperlinkName, [In, MarshalAs(UnmanagedType.BStr)] string ResolveID, [In] bool IsCuid);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xda)]
        void Merge([In, MarshalAs(UnmanagedType.Interface)] ReportHyperlinkResolves pHyperlinkResolves);
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT, so Index may be of any type
        /// the VARIANT can carry.
        /// </summary>
        [DispId(0xdb), MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Index);	
        // Members the wrappers call that the type library import left out.
        int Count { get; }
        /// <summary>
        /// Count and this indexer have no DispId, so they bind by vtable slot after Delete. The
        /// object key is marshalled as a VARIANT by default.
        /// </summary>
        AlraLios.Enterprise.Desktop.Internal.ISReportHyperlinkResolve this[object p0] { get; }
	}
}
