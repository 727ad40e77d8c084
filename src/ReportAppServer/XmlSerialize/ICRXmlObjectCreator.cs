/*
 * Imports a native IUnknown-based COM interface whose one method takes a type string, a version
 * string and an interface ID and hands back a raw interface pointer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [Guid("FBCC73B4-B3F6-11D4-9E2E-00902741EE80")]

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    [ComImport]

    public interface ICRXmlObjectCreator

    {

      [MethodImpl(MethodImplOptions.InternalCall)]

      void CreateObject([In] [MarshalAs(UnmanagedType.LPWStr)] string pwzType, [In] [MarshalAs(UnmanagedType.LPWStr)] string pwzVersion, [In] ref Guid riid, out IntPtr ppObject);

    }

}
