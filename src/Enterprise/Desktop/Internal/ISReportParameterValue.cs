/*
 * Declares the COM base view of a parameter value. It reports whether the value is null and
 * whether it is single or range, and offers typed views through SingleValue and RangeValue.
 * IsSingleValue and IsRangeValue tell which of the two views applies.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [ComImport, TypeLibType((short) 0x1040), Guid("561F09C0-5683-11D3-A5F8-00A0C9A40F1D")]
    public interface ISReportParameterValue
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayString();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayStringLocale([In] int LCID);
        // Members the wrappers call that the type library import left out.
        bool IsNull { get; set; }
        /// <summary>
        /// IsNull is the only member here that can be set; the kind flags and the two views are
        /// read-only.
        /// </summary>
        bool IsRangeValue { get; }
        bool IsSingleValue { get; }
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue RangeValue { get; }
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue SingleValue { get; }
    }
}
