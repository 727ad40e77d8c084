/*
 * Declares the COM vtable of an XML serializer that builds, saves and loads ISPersistXml objects
 * through a DOM document, a stream, a string, a file path or an element, and holds ten reserved
 * slots after these members. Each member is an InternalCall stub, so the runtime turns a call into
 * a call through the matching slot of the native object's vtable, marshaling arguments as the
 * attributes state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonControls;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    /// <summary>
    /// Calls through this interface use only the members declared here, in this order, to lay out
    /// the vtable. The base's declarations add no slots.
    /// </summary>
    [Guid("352555B1-2AC2-4533-80C0-ED01B08A2C9E")]

    [ComImport]

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface ISAXmlSerializerEx : ISAXmlSerializer

    {

      /// <summary>
      /// These repeat ISAXmlSerializer's signatures, so a signature change in one must be made in
      /// the other.
      /// </summary>
      [DispId(1610678272)]

      ICRXmlObjectCreator ObjectCreater

      {

        // The getter is vtable slot 3, after QueryInterface, AddRef and Release at 0 to 2, and the
        // setter is slot 4. The DispId plays no part in that order, since calls on an IUnknown
        // interface go by slot.
        [MethodImpl(MethodImplOptions.InternalCall)]

        [return: MarshalAs(UnmanagedType.Interface)]

        get;

        // [param: In] marks the creator as marshaled one way, from the caller into the native
        // object.
        [MethodImpl(MethodImplOptions.InternalCall)]

        [param: In]

        [param: MarshalAs(UnmanagedType.Interface)]

        set;

      }

      /// <summary>
      /// Slot 5. The DOM document is passed as a bare IUnknown pointer, so the compiler accepts any
      /// object here.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObject([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlDOMDoc);

      /// <summary>
      /// Slot 6. The result comes back as a COM object typed only as object, so it must be cast to
      /// a DOM interface before use.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.IUnknown)]

      object SaveObject([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject);

      /// <summary>
      /// Slot 7. No member here sets PreserveSig, so a failing native HRESULT surfaces as an
      /// exception rather than a return value, for void members like this one too.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObject([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlDOMDoc);

      /// <summary>
      /// Slots 8 to 10 hold the stream members in Create, Save, Load order, the same order as the
      /// DOM, string and file groups.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromStream([In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      /// <summary>
      /// This writes into a caller-supplied stream rather than returning one as SaveObject does.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void SaveObjectToStream([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromStream([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      /// <summary>
      /// Slots 11 to 13 hold the string members. A null string marshals as a null BSTR.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromString([In] [MarshalAs(UnmanagedType.BStr)] string bsXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.BStr)]

      string SaveObjectToString([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromString([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsXmlData);

      /// <summary>
      /// Slots 14 to 16 hold the file members. The path crosses as a BSTR, like the XML text above.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromFile([In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void SaveObjectToFile([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromFile([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      /// <summary>
      /// Slots 17 and 18 hold the element pair. It has no Save member, so Reserved0 follows
      /// straight after slot 18.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromElement([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement);

      /// <summary>
      /// The target object comes first and the element second, the same argument order as
      /// LoadObject.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectToElement([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement);

      /// <summary>
      /// Reserved0 to Reserved9 take ten slots after LoadObjectToElement. Keep them, so members
      /// appended later get slots beyond these ten.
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

      /// <summary>
      /// Reserved9 is slot 28, so a member appended after it lands in slot 29.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      void Reserved9();

    }

}
