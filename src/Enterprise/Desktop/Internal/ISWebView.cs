/*
 * Exposes a COM object's content as a dual interface: its MIME type, its bytes as a VARIANT, a
 * streaming-file interface, and lookups between MIME types and file extensions.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
  using AlraLios.Enterprise.Internal;
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, TypeLibType(4160), Guid("6E1716C0-3F21-11D5-AD56-0003471250E1")]
  public interface ISWebView
  {
    [DispId(0x65)]
    string MimeType { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    [DispId(0x66)]
    object ByteStream { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x66)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
    }
    [DispId(0x67)]
    StreamingFile StreamingFile { 
      [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    /// <summary>
    /// IndexerName gives the getter the metadata name get_FileExtensionFromMimeType, the same name
    /// and DispId 0x68 that ISExcel uses; in C# it is read as view[mimeType].
    /// </summary>
    [IndexerName("FileExtensionFromMimeType"), DispId(0x68)]
    string this[[In, MarshalAs(UnmanagedType.BStr)] string bstrMimeType] { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69), SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MimeTypeFromFileExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrFileExt);
  }
}
