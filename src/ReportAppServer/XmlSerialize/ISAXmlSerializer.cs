/*
 * Imports the native serializer's COM interface, which converts ISPersistXml objects to XML and
 * back. The DOM document, IStream, BSTR string and file path forms each get a Create method that
 * builds a new object from XML, a Save method that writes an existing object out, and a Load
 * method that fills an existing object. A DOM element gets only a create and a load method. The
 * ObjectCreater property carries an ICRXmlObjectCreator for the serializer.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.CommonControls;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    [ComImport]

    [Guid("147F5F38-AA82-469B-8898-0E3F814186DA")]

    public interface ISAXmlSerializer

    {

      /// <summary>
      /// The getter and setter take two consecutive vtable slots in that order, so the property
      /// must stay where it is, ahead of the methods.
      /// </summary>
      [DispId(1610678272)]

      ICRXmlObjectCreator ObjectCreater

      {

        [MethodImpl(MethodImplOptions.InternalCall)]

        [return: MarshalAs(UnmanagedType.Interface)]

        get;

        [MethodImpl(MethodImplOptions.InternalCall)]

        [param: In]

        [param: MarshalAs(UnmanagedType.Interface)]

        set;

      }

      /// <summary>
      /// DOM documents and elements travel as plain IUnknown objects, so any object compiles here
      /// and the check of its type falls to the native side.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObject([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlDOMDoc);

      /// <summary>
      /// SaveObject returns its XML result as an IUnknown object, whereas LoadObject needs the
      /// document passed in by the caller.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.IUnknown)]

      object SaveObject([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObject([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlDOMDoc);

      /// <summary>
      /// IStream resolves through the CommonControls import, since
      /// System.Runtime.InteropServices.ComTypes is not imported in this file.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromStream([In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void SaveObjectToStream([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromStream([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.Interface)] IStream pXmlData);

      /// <summary>
      /// Strings cross as BSTRs in both directions. For a returned BSTR, the marshaller copies it
      /// into a managed string and frees the native one.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromString([In] [MarshalAs(UnmanagedType.BStr)] string bsXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.BStr)]

      string SaveObjectToString([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromString([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromFile([In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void SaveObjectToFile([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectFromFile([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.BStr)] string bsFilePath);

      /// <summary>
      /// The element methods mirror CreateObject and LoadObject but take a single DOM element
      /// instead of a whole document.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Interface)]

      ISPersistXml CreateObjectFromElement([In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement);

      [MethodImpl(MethodImplOptions.InternalCall)]

      void LoadObjectToElement([In] [MarshalAs(UnmanagedType.Interface)] ISPersistXml pObject, [In] [MarshalAs(UnmanagedType.IUnknown)] object pXmlElement);

    }

}
