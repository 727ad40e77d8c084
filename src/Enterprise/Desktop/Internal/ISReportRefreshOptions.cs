namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [TypeLibType((short)0x1040), ComImport, Guid("B3EBC9E0-592F-4E63-B6E0-824666462669")]
    public interface ISReportRefreshOptions
    {
        /// <summary>
        /// Options are enum flags sent one per call; adding and removing them changes the native
        /// option set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void AddOption([In] CeReportRefreshOption option);
        /// <summary>
        /// RemoveOption is the counterpart of AddOption and also takes one CeReportRefreshOption
        /// per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        void RemoveOption([In] CeReportRefreshOption option);
        // Members the wrappers call that the type library import left out.
        object this[AlraLios.Enterprise.Desktop.CeReportRefreshOption p0] { get; }
    }
}
