using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.CSharp;

namespace AlraLios.Enterprise.Desktop.Internal
{
#if COM_COCLASS // ComImport coclass: nothing creates it; the stand-in server (stubs/) hands out the objects
  /// <summary>
  /// The Guid is the COM class id used to create the object, so it must match the registered class.
  /// The class has no managed body; every call goes to the COM object.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("D12B2457-134D-44F8-8E4A-34FBA1C52D5D")]
  public class BinaryProgramClass : ISBinaryProgram, BinaryProgram
  {
    /// <summary>
    /// MarshalAs Struct sends the argument as a VARIANT, so the .NET type of newVal decides the
    /// variant type the server gets.
    /// </summary>
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void AddFile([In, MarshalAs(UnmanagedType.Struct)] object newVal);
  }
#endif

  /// <summary>
  /// The members take their values from declaration order, ceUndefined being 0 through ceScript
  /// being 3. These numbers cross the COM boundary, so reordering or inserting a member changes
  /// what the server receives.
  /// </summary>
  public enum CeProgramType
  {
    ceUndefined,
    ceBinary,
    ceJavaProgram,
    ceScript
  }

  [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("9C9BD477-4C01-482B-915C-5D01F954C02A")]
  public interface ISBinaryProgram
  {
    /// <summary>
    /// The DispId must stay 3 here and in BinaryProgramClass.AddFile, because late-bound callers
    /// reach the method by that number and not by its name.
    /// </summary>
    [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
    void AddFile([In, MarshalAs(UnmanagedType.Struct)] object newVal);
    // Members the wrappers call that the type library import left out.
    string Args { get; set; }
    object EnvironmentVars { get; set; }
    object ExternalDependencies { get; set; }
    object File { set; }
    object FileName { get; }
    object FileNames { get; }
    object HasPassword { get; }
    object IsPasswordNotEmpty { get; }
    string Password { set; }
    string UserName { get; set; }
    string WorkingDir { get; set; }
  }

  /// <summary>
  /// Methods here are listed by DispId, and for a dual interface the order of declaration also sets
  /// the vtable slot. Adding, removing or moving a member shifts every later slot.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("07769390-3F03-44C7-85B2-B43B3C051B76")]
  public interface ISProgram
  {
    /// <summary>
    /// The default parameter is the zero value of CePictureState, which is what an omitted argument
    /// sends.
    /// </summary>
    [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object get_Picture([In] AlraLios.Enterprise.Internal.CePictureState RequestedPicture = default(AlraLios.Enterprise.Internal.CePictureState));
    [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
    void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
    [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
    void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
    [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object get_PluginInterface([Optional, In, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
    [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
    void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
    /// <summary>
    /// This Equals is an interface member with its own DispId, separate from Object.Equals, and it
    /// compares against an InfoObject.
    /// </summary>
    [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
    bool Equals([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Internal.InfoObject pTargetObj);
    [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
    void Save();
    [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
    void DeleteNow();
    [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
    void ReleaseLock();
    [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
    void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
    [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
    void UnlockNow();
    [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Serialize();
    [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
    void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
    /// <summary>
    /// The COM DATE comes back converted to a System.DateTime by the marshaller.
    /// </summary>
    [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
    DateTime GetUpdateTimeStamp();
    [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
    bool IsNew();
    [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_DeltaEx([In] int nDeltaFlags);
    [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall)]
    void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
    [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLTitle([In] int lLocaleVal);
    [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
    [DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLDescription([In] int lLocaleVal);
    [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
    [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    AlraLios.Enterprise.Internal.Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
    [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    AlraLios.Enterprise.Internal.Files get_SourceFiles([In] AlraLios.Enterprise.Internal.CeLocaleOptions locOptions);
    [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    AlraLios.Enterprise.Internal.Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
    [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    AlraLios.Enterprise.Internal.Files RemoveSourceFiles();
    // Members the wrappers call that the type library import left out.
    object BinaryProgram { get; }
    object CorporateCategories { get; }
    object JavaProgram { get; }
    object PersonalCategories { get; }
    AlraLios.Enterprise.Desktop.CeProgramType ProgramType { get; set; }
    object ResultByteStream { get; }
    object ResultMimeType { get; }
    object ScriptProgram { get; }
  }

  /// <summary>
  /// The Guid is the interface id used by QueryInterface, so it must match the one the server
  /// exposes.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("BAD6EFA4-329A-4806-A23B-2CD6DB17B052")]
  public interface ISProgramBase
  {
    /// <summary>
    /// The DispIds in this interface run from 0x65 to 0x6a. Each is the number a dispatch caller
    /// uses, so changing one breaks late binding even when the name stays the same.
    /// </summary>
    [DispId(0x65)]
    CeProgramType ProgramType
    {
      [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(0x66)]
    BinaryProgram BinaryProgram
    {
      [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x67)]
    JavaProgram JavaProgram
    {
      [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x68)]
    ScriptProgram ScriptProgram
    {
      [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    [DispId(0x69)]
    string ResultMimeType
    {
      [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    /// <summary>
    /// The value comes back as a VARIANT, so its runtime type is whatever the server puts in it.
    /// </summary>
    [DispId(0x6a)]
    object ResultByteStream
    {
      [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
    }
  }
}
