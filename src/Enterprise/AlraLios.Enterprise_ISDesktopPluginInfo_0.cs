/*
 * Declares the read-only COM view of a desktop plugin's description: its processing module name,
 * whether it supports deep copies, its file extensions as a COM object, and a localized display
 * name.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("FC78B092-08D3-4264-8230-5A36D1931DBF"), TypeLibType((short) 0x1040)]
    internal interface ISDesktopPluginInfo
    {
        [DispId(1)]
        string PluginProcessingModule { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        bool SupportDeepCopy { [DispId(2)] get; }
        /// <summary>
        /// FileExtensions comes back as a COM interface pointer, not a managed list.
        /// </summary>
        [DispId(3)]
        ISEnumFileExtensions FileExtensions { [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        string LocalizedName { [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
