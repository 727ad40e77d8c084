/*
 * Declares the COM view of a range parameter value: two ISReportParameterSingleValue endpoints,
 * FromValue and ToValue, plus settable flags that leave either end unbounded or make it inclusive.
 * It redeclares the display-string methods of ISReportParameterValue with the same DispIds 4 and
 * 5.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [ComImport, Guid("41EF15A0-5683-11D3-A5F8-00A0C9A40F1D"), TypeLibType((short) 0x1040)]
    public interface ISReportParameterRangeValue : ISReportParameterValue
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayString();
        /// <summary>
        /// LCID is a Windows locale identifier, for example 1033, and selects the locale used to
        /// format the returned BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayStringLocale([In] int LCID);
        // Members the wrappers call that the type library import left out.
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue FromValue { get; }
        bool HasNoLowerBound { get; set; }
        bool HasNoUpperBound { get; set; }
        bool IncludesLowerBound { get; set; }
        bool IncludesUpperBound { get; set; }
        AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue ToValue { get; }
    }
}
