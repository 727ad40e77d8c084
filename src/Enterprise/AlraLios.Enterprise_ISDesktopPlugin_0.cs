/*
 * Declares the COM contract of a desktop plugin: it exposes an underlying info object, receives a
 * default implementation and a new-object flag through Initialize, and gets a call before changes
 * are committed.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember names InfoObject, which also carries DispId 0, so late-bound callers that read
    /// the object's default value get InfoObject.
    /// </summary>
    [ComImport, DefaultMember("InfoObject"), TypeLibType((short) 0x50), InterfaceType((short) 1), Guid("1E45F804-D354-11D2-902D-00A0C9DAC8C2")]
    public interface ISDesktopPlugin
    {
        [DispId(0)]
        ISInfoObject InfoObject { [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)]
        void PrepareForCommit(bool bNewObject);
        [DispId(2)]
        void Initialize([In, MarshalAs(UnmanagedType.Interface)] ISInfoObject DefaultImplementation, [In] bool newObject);
    }
}
