/*
 * Imports a native COM interface that pairs integer IDs with COM objects in two separate sets, one
 * by object ID and one by content ID. Each set has a lookup from object to ID, one from ID to
 * object, and a setter that binds an ID to an object, while Reset takes no arguments. Calls go
 * through the vtable in declaration order, so every method must keep its position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [ComImport]

    [Guid("5E9F5FBF-8470-44A1-AC51-636261B917F2")]

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface ISAXmlSerializationContext : ISXmlSerializationContext

    {

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reset();

      /// <summary>
      /// Objects cross as IUnknown, so any COM object can be passed in.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      int GetObjectID([In] [MarshalAs(UnmanagedType.IUnknown)] object pObject);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.IUnknown)]

      object GetObject([In] int nID);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void SetObject([In] int nID, [In] [MarshalAs(UnmanagedType.IUnknown)] object pObject);

      /// <summary>
      /// Reserved0 to Reserved9 fill ten vtable slots so the content-ID methods below land at the
      /// right offsets. Removing or reordering them would send those calls to the wrong native
      /// function.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved0();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved1();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved2();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved3();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved4();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved5();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved6();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved7();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved8();

      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved9();

      [MethodImpl(MethodImplOptions.InternalCall)]

      int LookupObjectContentID([In] [MarshalAs(UnmanagedType.IUnknown)] object pObject);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.IUnknown)]

      object GetObjectByContentID([In] int nID);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void SetObjectByContentID([In] int nID, [In] [MarshalAs(UnmanagedType.IUnknown)] object pObject);

    }

}
