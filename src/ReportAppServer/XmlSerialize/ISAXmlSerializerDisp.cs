/*
 * Hidden dual interface that gives late-bound callers a VARIANT-based subset of the serializer:
 * getting and setting the object creator, and saving to or creating from a stream, a file or a
 * string. Every object argument and result is marshalled as a VARIANT. Each Save method takes an
 * optional XmlPersistOptionEnum that defaults to XmlPersistOption_Default. With no InterfaceType
 * attribute the interface is treated as dual: DispIds 10 to 17 name the members for IDispatch
 * calls, and declaration order fixes the vtable.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace AlraLios.ReportAppServer.XmlSerialize

{

    [Guid("23F891A5-E85E-49C8-A713-26C2F1F6B56A")]

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]

    [ComImport]

    public interface ISAXmlSerializerDisp

    {

      /// <summary>
      /// The creator crosses as a VARIANT, unlike the typed ObjectCreater property on
      /// ISAXmlSerializer.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]

      [return: MarshalAs(UnmanagedType.Struct)]

      [DispId(10)]

      object getObjectCreator();

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(11)]

      void setObjectCreator([In] [MarshalAs(UnmanagedType.Struct)] object Creator);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(12)]

      void SaveObjectToStream([In] [MarshalAs(UnmanagedType.Struct)] object Object, [In] [MarshalAs(UnmanagedType.Struct)] object XmlData, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(13)]

      [return: MarshalAs(UnmanagedType.Struct)]

      object CreateObjectFromStream([In] [MarshalAs(UnmanagedType.Struct)] object pXmlData);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(14)]

      void SaveObjectToFile([In] [MarshalAs(UnmanagedType.Struct)] object Object, [In] [MarshalAs(UnmanagedType.BStr)] string FilePath, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(15)]

      [return: MarshalAs(UnmanagedType.Struct)]

      object CreateObjectFromFile([In] [MarshalAs(UnmanagedType.BStr)] string FilePath);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(16)]

      [return: MarshalAs(UnmanagedType.BStr)]

      string SaveObjectToString([In] [MarshalAs(UnmanagedType.Struct)] object Object, [In] XmlPersistOptionEnum Options = XmlPersistOptionEnum.XmlPersistOption_Default);

      [MethodImpl(MethodImplOptions.InternalCall)]

      [DispId(17)]

      [return: MarshalAs(UnmanagedType.Struct)]

      object CreateObjectFromString([In] [MarshalAs(UnmanagedType.BStr)] string XmlData);

    }

}
