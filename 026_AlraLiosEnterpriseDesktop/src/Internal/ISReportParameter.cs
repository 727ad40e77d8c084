namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [Guid("E43FFF00-55BC-11D3-A5F8-00A0C9A40F1D"), ComImport, TypeLibType((short) 0x1040)]
    public interface ISReportParameter
    {
        /// <summary>
        /// Creating a value does not attach it to the parameter; it is added to a value collection
        /// separately.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
        ReportParameterSingleValue CreateSingleValue();
        /// <summary>
        /// Range values are created separately from single values, and both are typed as
        /// ReportParameterValue when stored.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
        ReportParameterRangeValue CreateRangeValue();
    }
}
