/*
 * Exposes an alert collection from a COM object to .NET. Every member is extern and implemented by
 * the runtime's COM interop, which forwards each call to the underlying COM object. The members
 * follow the COM enumerator model, in which Reset, Skip and Next move through the alerts, and
 * GetEnumerator lets foreach walk them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop.Internal
{
    /// <summary>
    /// The Guid is the class identifier COM uses to create the object, and ClassInterfaceType.None
    /// means callers go through the listed interfaces.
    /// </summary>
    [Guid("D8E7EA89-CA26-458C-87FB-2C20E56A278A"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ReportAlertsClass : ISReportAlerts, ReportAlerts, IEnumerable
    {
        /// <summary>
        /// plNumRet receives how many alerts the COM object actually supplied, which can be fewer
        /// than lNumReq near the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020000)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Next([In] int lNumReq, [MarshalAs(UnmanagedType.Interface)] out ReportAlert ppReportAlert, out int plNumRet);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020002)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Skip([In] int NumAlerts);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportAlerts Clone();

        /// <summary>
        /// DispId -4 is the standard new-enum member, and the custom marshaler wraps the returned
        /// COM enumerator as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
