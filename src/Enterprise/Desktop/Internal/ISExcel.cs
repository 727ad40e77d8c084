/*
 * Declares a dual COM interface through which managed code calls a COM object. The runtime
 * forwards every call to that object, so there are no managed bodies and no managed state. It
 * mixes document-level operations with members also found on ISPublicationInfo and ISWebView, and
 * reuses their dispatch IDs for the delivery-rule and MIME lookups. Vtable slots are assigned in
 * declaration order, so the order of the members is part of the contract with the server.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
  using AlraLios.Enterprise.Internal;
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  

  /// <summary>
  /// TypeLibType 4160 is 0x1040, the dual and dispatchable flags, so the interface can be called
  /// through the vtable or through IDispatch with the DispIds below. The Guid is the IID the
  /// runtime asks for in QueryInterface when a COM object is cast to this type.
  /// </summary>
  [TypeLibType(4160), ComImport, Guid("DCD5F43D-C8EF-4BC9-BFDF-71D125995D5C")]
  public interface ISExcel
  {
    /// <summary>
    /// A parameterized COM property is declared as a get_ method because C# can declare
    /// parameterized properties only as indexers. The VARIANT result is unpacked into object, and
    /// leaving out the argument passes the enum member whose value is 0.
    /// </summary>
    [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    object get_Picture([In] CePictureState RequestedPicture = 0);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
    void DoAction([In] int WindowHandle, [In] int ActionId, [In, MarshalAs(UnmanagedType.Struct)] object Argument);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
    void QueryProperties([In, MarshalAs(UnmanagedType.Struct)] object Properties);
    /// <summary>
    /// The result is a raw IDispatch pointer typed as object, so callers reach it by late binding
    /// or by casting it to an imported interface.
    /// </summary>
    [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    [SpecialName]
    object get_PluginInterface([In, Optional, MarshalAs(UnmanagedType.BStr)] string InterfaceName);
    /// <summary>
    /// TypeLibFunc 0x41 combines the restricted and hidden flags; it only describes the member and
    /// does not change how the call is made.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x41), DispId(0x12)]
    void DoHTMLAction([In, MarshalAs(UnmanagedType.Interface)] AlraLios.Enterprise.Framework.IWASRequest Request, [In] int IID, [In, MarshalAs(UnmanagedType.BStr)] string SubmitData);
    /// <summary>
    /// When an InfoObject is passed through an ISExcel reference, overload resolution prefers this
    /// method over object.Equals, so the COM object does the comparison.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
    bool Equals([In, MarshalAs(UnmanagedType.Interface)] InfoObject pTargetObj);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
    void Save();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
    void DeleteNow();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x23)]
    void ReleaseLock();
    /// <summary>
    /// DispId 40 is 0x28; decimal and hex IDs are mixed here, but only the numeric value reaches
    /// IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
    void ApplyDelta([In, MarshalAs(UnmanagedType.BStr)] string storedDelta);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a)]
    void UnlockNow();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Serialize();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)]
    void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string SerialString);
    /// <summary>
    /// The server returns a COM DATE, which the marshaler converts to DateTime.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2d)]
    DateTime GetUpdateTimeStamp();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2e)]
    bool IsNew();
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f), SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_DeltaEx([In] int nDeltaFlags);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
    void ApplyDeltaEx([In, MarshalAs(UnmanagedType.BStr)] string storedDelta, [In] int nDeltaFlags);
    [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLTitle([In] int lLocaleVal);
    [SpecialName, DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLTitleEx([In] int lLocaleVal, [In] bool bFallBack);
    [SpecialName, DispId(0x34), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLDescription([In] int lLocaleVal);
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x35)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MLDescriptionEx([In] int lLocaleVal, [In] bool bFallBack);
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x38)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files get_FilesEx([In, MarshalAs(UnmanagedType.BStr)] string bstrLocale, [In] CeLocaleOptions locOptions);
    [SpecialName, DispId(0x39), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files get_SourceFiles([In] CeLocaleOptions locOptions);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3b)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files RemoveFiles([In, MarshalAs(UnmanagedType.BStr)] string Locale);
    [DispId(60), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    Files RemoveSourceFiles();
    /// <summary>
    /// DispIds 0x68 and 0x69 match the MIME lookups on ISWebView, where 0x68 is declared as an
    /// indexer.
    /// </summary>
    [SpecialName, DispId(0x68), MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_FileExtensionFromMimeType([In, MarshalAs(UnmanagedType.BStr)] string bstrMimeType);
    [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x69)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string get_MimeTypeFromFileExtension([In, MarshalAs(UnmanagedType.BStr)] string bstrFileExt);
    /// <summary>
    /// These use the same DispIds, 0x205 to 0x207, and the same signatures as the scope-keyed
    /// delivery-rule methods of ISPublicationInfo.
    /// </summary>
    [DispId(0x205), MethodImpl(MethodImplOptions.InternalCall)]
    bool GetDeliveryRuleResults([In] int lScopeID);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x206)]
    void SetDeliveryRuleResults([In] int lScopeID, [In] bool Value);
    [DispId(0x207), MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveDeliveryRuleResults([In] int lScopeID);
    // Members the wrappers call that the type library import left out.
    int ArtifactParentID { get; set; }
    /// <summary>
    /// With no MarshalAs, these take the COM interop defaults of BSTR for string and VARIANT for
    /// object, and with no DispId they have no fixed dispatch ID. Their vtable slots follow
    /// RemoveDeliveryRuleResults in the order written, getter before setter.
    /// </summary>
    object ByteStream { get; }
    AlraLios.Enterprise.Internal.ISObjectRelativeIDs CorporateCategories { get; }
    bool DeliverIfAlertIsTrue { get; set; }
    bool DeliveryEmptyDocument { get; set; }
    string DeliveryRuleExpression { get; set; }
    int DeliveryRuleOptions { get; set; }
    bool DeliverySkipped { get; set; }
    AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings { get; }
    string Format { get; set; }
    AlraLios.Enterprise.Internal.ISFormatInfos FormatInfos { get; }
    bool IsDynamicRecipeintsScopeBatch { get; set; }
    bool IsPublicationGlobalDeliveryRuleJob { get; set; }
    bool IsPublicationJob { get; set; }
    bool MergedArtifact { get; set; }
    string MimeType { get; }
    int MultiPassBursting { get; set; }
    AlraLios.Enterprise.Internal.ISObjectRelativeIDs PersonalCategories { get; }
    AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings PublicationDocumentVariableMappings { get; }
    bool PublicationKeepSavedData { get; set; }
    AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchDocObjects { get; }
    int ScopeBatchDocumentID { get; set; }
    int ScopeBatchObjectID { get; set; }
    AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchObjects { get; }
    AlraLios.Enterprise.Internal.ISScopeBatchScopes ScopeBatchScopes { get; }
    int ScopeID { get; set; }
    bool ShowAllDataForNullProfileValues { get; set; }
    AlraLios.Enterprise.Internal.ISObjectRelativeIDs SourceDocObjects { get; }
    int SourceDocumentID { get; set; }
    AlraLios.Enterprise.Internal.ISStreamingFile StreamingFile { get; }
  }
}
