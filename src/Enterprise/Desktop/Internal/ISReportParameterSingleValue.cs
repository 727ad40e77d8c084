namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [TypeLibType((short) 0x1040), ComImport, Guid("4C1965F0-5683-11D3-A5F8-00A0C9A40F1D")]
    public interface ISReportParameterSingleValue : ISReportParameterValue
    {
        /// <summary>
        /// Uses the same DispIds as the base value interface so dispatch calls resolve identically.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayString();
        /// <summary>
        /// The LCID chooses the locale used to format the value for display.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        string MakeDisplayStringLocale([In] int LCID);
        // Members the wrappers call that the type library import left out.
        string Description { get; set; }
        bool ShowDescriptionOnly { get; set; }
        string Value { get; set; }
    }
}
