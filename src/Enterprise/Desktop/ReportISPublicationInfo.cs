/*
 * Declares a COM dual interface through which managed code reads and writes a publication job's
 * settings on a native object. Because the type is marked ComImport, the runtime carries out every
 * call. An early-bound caller goes through vtable slots that follow the order the members are
 * declared in, while a late-bound caller goes through IDispatch using each member's DispId. Scalar
 * settings are read-write properties, and the interface-valued ones have getters only. Three
 * methods keep delivery-rule results keyed by scope ID.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using AlraLios.Enterprise;
using Debug = System.Diagnostics.Debug;

namespace AlraLios.Enterprise.Desktop
{
/// <summary>
/// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast to
/// this type, so it must match the native side exactly. FDual and FDispatchable mark the interface
/// as callable both through its vtable and through IDispatch.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("EA13F80A-E960-44D0-A56A-1B3F3F0C3F76")]
internal interface ISPublicationInfo
{
    /// <summary>
    /// Getter and setter carry the same DispId because IDispatch tells them apart by the kind of
    /// invoke, property get or property put, not by the id.
    /// </summary>
    [DispId(501)]
    bool IsPublicationJob { [MethodImpl(MethodImplOptions.InternalCall), DispId(501)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(501)][param: In]
     set; }
    [DispId(502)]
    bool IsPublicationGlobalDeliveryRuleJob { [MethodImpl(MethodImplOptions.InternalCall), DispId(502)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(502)][param: In]
     set; }
    [DispId(503)]
    int ScopeID { [MethodImpl(MethodImplOptions.InternalCall), DispId(503)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(503)][param: In]
     set; }
    [DispId(504)]
    int MultiPassBursting { [MethodImpl(MethodImplOptions.InternalCall), DispId(504)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(504)][param: In]
     set; }
    [DispId(505)]
    bool MergedArtifact { [MethodImpl(MethodImplOptions.InternalCall), DispId(505)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(505)][param: In]
     set; }
    /// <summary>
    /// There is no setter, so callers change this object only through the returned interface and
    /// cannot replace it. The runtime wraps the returned interface pointer in a runtime callable
    /// wrapper.
    /// </summary>
    [DispId(506)]
    ISObjectRelativeIDs ScopeBatchObjects { [MethodImpl(MethodImplOptions.InternalCall), DispId(506)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    /// <summary>
    /// This is declared before DispId 507. Vtable slots follow declaration order, not DispId
    /// numbers, so moving this or any other member shifts every later slot and breaks early-bound
    /// calls.
    /// </summary>
    [DispId(508)]
    int ScopeBatchObjectID { [MethodImpl(MethodImplOptions.InternalCall), DispId(508)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(508)][param: In]
     set; }
    [DispId(507)]
    ISObjectRelativeIDs ScopeBatchDocObjects { [MethodImpl(MethodImplOptions.InternalCall), DispId(507)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    /// <summary>
    /// DispId 526 sits here out of numeric order. Its position in the list decides its vtable slot,
    /// while late-bound callers find it by the number.
    /// </summary>
    [DispId(526)]
    int ScopeBatchDocumentID { [MethodImpl(MethodImplOptions.InternalCall), DispId(526)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(526)][param: In]
     set; }
    [DispId(509)]
    ISObjectRelativeIDs SourceDocObjects { [MethodImpl(MethodImplOptions.InternalCall), DispId(509)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    [DispId(511)]
    int SourceDocumentID { [MethodImpl(MethodImplOptions.InternalCall), DispId(511)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(511)][param: In]
     set; }
    [DispId(512)]
    int ArtifactParentID { [MethodImpl(MethodImplOptions.InternalCall), DispId(512)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(512)][param: In]
     set; }
    /// <summary>
    /// MarshalAs BStr makes the runtime convert between .NET strings and COM BSTRs in both
    /// directions on every call.
    /// </summary>
    [DispId(513)]
    string DeliveryRuleExpression { [MethodImpl(MethodImplOptions.InternalCall), DispId(513)][return: MarshalAs(UnmanagedType.BStr)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(513)][param: In, MarshalAs(UnmanagedType.BStr)]
     set; }
    [DispId(514)]
    int DeliveryRuleOptions { [MethodImpl(MethodImplOptions.InternalCall), DispId(514)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(514)][param: In]
     set; }
    [DispId(515)]
    bool DeliveryEmptyDocument { [MethodImpl(MethodImplOptions.InternalCall), DispId(515)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(515)][param: In]
     set; }
    [DispId(516)]
    bool DeliverySkipped { [MethodImpl(MethodImplOptions.InternalCall), DispId(516)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(516)][param: In]
     set; }
    /// <summary>
    /// The three methods below read, write and remove a boolean delivery-rule result for the scope
    /// ID passed as lScopeID.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(517)]
    bool GetDeliveryRuleResults([In] int lScopeID);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(518)]
    void SetDeliveryRuleResults([In] int lScopeID, [In] bool Value);
    [MethodImpl(MethodImplOptions.InternalCall), DispId(519)]
    void RemoveDeliveryRuleResults([In] int lScopeID);
    [DispId(520)]
    bool PublicationKeepSavedData { [MethodImpl(MethodImplOptions.InternalCall), DispId(520)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(520)][param: In]
     set; }
    [DispId(522)]
    ISFormatInfos FormatInfos { [MethodImpl(MethodImplOptions.InternalCall), DispId(522)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    [DispId(523)]
    ISScopeBatchScopes ScopeBatchScopes { [MethodImpl(MethodImplOptions.InternalCall), DispId(523)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    [DispId(524)]
    ISDynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings { [MethodImpl(MethodImplOptions.InternalCall), DispId(524)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    [DispId(525)]
    ISPubDocumentVariableMappings PublicationDocumentVariableMappings { [MethodImpl(MethodImplOptions.InternalCall), DispId(525)][return: MarshalAs(UnmanagedType.Interface)]
     get; }
    [DispId(527)]
    bool DeliverIfAlertIsTrue { [MethodImpl(MethodImplOptions.InternalCall), DispId(527)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(527)][param: In]
     set; }
    [DispId(528)]
    bool ShowAllDataForNullProfileValues { [MethodImpl(MethodImplOptions.InternalCall), DispId(528)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(528)][param: In]
     set; }
    /// <summary>
    /// The property name is used exactly as declared. Late-bound callers that look members up by
    /// name must spell it the same way.
    /// </summary>
    [DispId(529)]
    bool IsDynamicRecipeintsScopeBatch { [MethodImpl(MethodImplOptions.InternalCall), DispId(529)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(529)][param: In]
     set; }
    [DispId(530)]
    string Format { [MethodImpl(MethodImplOptions.InternalCall), DispId(530)][return: MarshalAs(UnmanagedType.BStr)]
     get; [MethodImpl(MethodImplOptions.InternalCall), DispId(530)][param: In, MarshalAs(UnmanagedType.BStr)]
     set; }
}
}
