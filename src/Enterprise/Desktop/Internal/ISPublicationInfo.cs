/*
 * Exposes the publication-job settings of a COM object as a dual interface: flags, scope and
 * document IDs, delivery-rule settings and read-only collections. Each property maps a getter and,
 * where writable, a setter directly onto the server. A failing HRESULT from the server surfaces as
 * an exception, because none of the members uses PreserveSig. Vtable slots follow declaration
 * order rather than DispId order, so the members must stay in the order written even where the IDs
 * jump.
 */
namespace AlraLios.Enterprise.Desktop.Internal {
  using AlraLios.Enterprise.Internal;
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  

  /// <summary>
  /// (short)0x1040 equals the 4160 on ISExcel and ISWebView: the dual and dispatchable flags.
  /// </summary>
  [ComImport, Guid("EA13F80A-E960-44D0-A56A-1B3F3F0C3F76"), TypeLibType((short)0x1040)]
  public interface ISPublicationInfo
  {
    /// <summary>
    /// Both accessors repeat the property's DispId, so over IDispatch they are the property-get and
    /// property-put calls of one ID. [param: In] marks the setter's value as passed in only.
    /// </summary>
    [DispId(0x1f5)]
    bool IsPublicationJob { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f5)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f5)]
      [param: In]
      set;
    }
    [DispId(0x1f6)]
    bool IsPublicationGlobalDeliveryRuleJob { 
      [DispId(0x1f6), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x1f6), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x1f7)]
    int ScopeID { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f7)]
      get;
      [DispId(0x1f7), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x1f8)]
    int MultiPassBursting { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f8)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f8)]
      [param: In]
      set;
    }
    [DispId(0x1f9)]
    bool MergedArtifact { 
      [DispId(0x1f9), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f9)]
      [param: In]
      set;
    }
    /// <summary>
    /// There is no setter, so callers can obtain this collection but never assign a new one; it
    /// arrives as a COM interface pointer wrapped by the runtime.
    /// </summary>
    [DispId(0x1fa)]
    ObjectRelativeIDs ScopeBatchObjects { 
      [DispId(0x1fa), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    /// <summary>
    /// It is declared before 0x1fb, and this position, not the ID, fixes its vtable slots, so
    /// moving it would shift ScopeBatchDocObjects and every later member.
    /// </summary>
    [DispId(0x1fc)]
    int ScopeBatchObjectID { 
      [DispId(0x1fc), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x1fc), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x1fb)]
    ObjectRelativeIDs ScopeBatchDocObjects { 
      [DispId(0x1fb), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    /// <summary>
    /// 0x20e is out of sequence between 0x1fb and 0x1fd; the ID matters only for IDispatch calls,
    /// and the position matters for vtable calls.
    /// </summary>
    [DispId(0x20e)]
    int ScopeBatchDocumentID { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20e)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20e)]
      [param: In]
      set;
    }
    [DispId(0x1fd)]
    ObjectRelativeIDs SourceDocObjects { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1fd)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [DispId(0x1ff)]
    int SourceDocumentID { 
      [DispId(0x1ff), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x1ff), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x200)]
    int ArtifactParentID { 
      [DispId(0x200), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x200), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    /// <summary>
    /// Marshaled as a BSTR in both directions, so assigning null passes a null BSTR to the server.
    /// </summary>
    [DispId(0x201)]
    string DeliveryRuleExpression { 
      [DispId(0x201), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [DispId(0x201), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
    [DispId(0x202)]
    int DeliveryRuleOptions { 
      [DispId(0x202), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x202), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x203)]
    bool DeliveryEmptyDocument { 
      [DispId(0x203), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(0x203), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x204)]
    bool DeliverySkipped { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x204)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x204)]
      [param: In]
      set;
    }
    /// <summary>
    /// These three are methods rather than properties because each takes lScopeID as a key;
    /// SetDeliveryRuleResults also takes the bool value to store for that scope.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x205)]
    bool GetDeliveryRuleResults([In] int lScopeID);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x206)]
    void SetDeliveryRuleResults([In] int lScopeID, [In] bool Value);
    [DispId(0x207), MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveDeliveryRuleResults([In] int lScopeID);
    /// <summary>
    /// DispId 520 is 0x208, which fills the gap after 0x207; 0x209 is not declared here, and the
    /// next ID is 0x20a.
    /// </summary>
    [DispId(520)]
    bool PublicationKeepSavedData { 
      [DispId(520), MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [DispId(520), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    /// <summary>
    /// This collection and the three after it are read-only and typed as COM interfaces; ISExcel
    /// declares the same names with the AlraLios.Enterprise.Internal types.
    /// </summary>
    [DispId(0x20a)]
    FormatInfos FormatInfos { 
      [DispId(0x20a), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [DispId(0x20b)]
    ScopeBatchScopes ScopeBatchScopes { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20b)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [DispId(0x20c)]
    DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20c)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [DispId(0x20d)]
    PubDocumentVariableMappings PublicationDocumentVariableMappings { 
      [DispId(0x20d), MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
    [DispId(0x20f)]
    bool DeliverIfAlertIsTrue { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20f)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20f)]
      [param: In]
      set;
    }
    [DispId(0x210)]
    bool ShowAllDataForNullProfileValues { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x210)]
      get;
      [DispId(0x210), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    [DispId(0x211)]
    bool IsDynamicRecipeintsScopeBatch { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(0x211)]
      get;
      [DispId(0x211), MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }
    /// <summary>
    /// DispId 530 is 0x212, the next after 0x211 above.
    /// </summary>
    [DispId(530)]
    string Format { 
      [MethodImpl(MethodImplOptions.InternalCall), DispId(530)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(530)]
      [param: In, MarshalAs(UnmanagedType.BStr)]
      set;
    }
  }
}
