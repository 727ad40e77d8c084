/*
 * Imports the COM interface that objects implement to be persisted as XML. Save writes the object
 * into a DOM element and Load reads it back, both with a serialization context. GetTypeName,
 * GetIIDs and IsDirty report the object's type name, its interface IDs and whether it has changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [Guid("F5A84C20-95EE-11D4-8A35-00C0DF24307F")]

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    [ComImport]

    public interface ISPersistXml

    {

      [MethodImpl(MethodImplOptions.InternalCall)]

      void GetIIDs(out int pIIDCount, [MarshalAs(UnmanagedType.LPStruct)] out Guid ppIIDs);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.BStr)]

      string GetTypeName();

      /// <summary>
      /// bResetDirtyFlag is an int used as a BOOL, so callers pass 0 or 1 rather than a C# bool.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void Save([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement, [In] int bResetDirtyFlag, [In] [MarshalAs(UnmanagedType.Interface)] ISXmlSerializationContext pContext);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Load([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement, [In] [MarshalAs(UnmanagedType.Interface)] ISXmlSerializationContext pContext);

      [MethodImpl(MethodImplOptions.InternalCall)]

      int IsDirty();

    }

}
