namespace AlraLios.Enterprise.Desktop.Internal
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Internal SDK Interface - Do Not Use
    /// </summary>
    [TypeLibType((short) 0x1040), Guid("B21AB7F0-DA95-11DC-95FF-0800200C9A66"), ComImport]
    public interface ISXMLFormat
    {
        /// <summary>
        /// Takes no arguments, so the export selection it records is whatever is already set on the
        /// native object.
        /// </summary>
        [DispId(0xf6), MethodImpl(MethodImplOptions.InternalCall)]
        void SetSavedExportSelection();
        // Members the wrappers call that the type library import left out.
        int ExportSelection { get; set; }
        string this[string p0] { get; }
    }
}
