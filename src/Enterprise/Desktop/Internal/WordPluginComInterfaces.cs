/*
 * Declares the native Word document interface with the members the wrappers call: delivery-rule,
 * publication and scope-batch settings, format and MIME lookups, and category and file
 * collections. Get-only properties cannot be assigned through it, and get_-prefixed members are
 * called as methods with their argument.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
   // Native interfaces that the wrappers call; members as the wrappers use them.
   public interface ISMSWord
   {
      // Members the wrappers call that the type library import left out.
      int ArtifactParentID { get; set; }
      /// <summary>
      /// Because it is typed as object, a caller must cast the stream.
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
      /// <summary>
      /// This lookup and the next one convert in opposite directions between a MIME type string and
      /// a file extension string.
      /// </summary>
      string get_FileExtensionFromMimeType(string bstrMimeType);
      string get_MimeTypeFromFileExtension(string bstrFileExt);
      /// <summary>
      /// GetDeliveryRuleResults, SetDeliveryRuleResults and RemoveDeliveryRuleResults all key on
      /// the same int scope id, and the value set or returned is a bool.
      /// </summary>
      bool GetDeliveryRuleResults(int lScopeID);
      bool IsDynamicRecipeintsScopeBatch { get; set; }
      bool IsPublicationGlobalDeliveryRuleJob { get; set; }
      bool IsPublicationJob { get; set; }
      bool MergedArtifact { get; set; }
      /// <summary>
      /// MimeType has no setter, unlike Format.
      /// </summary>
      string MimeType { get; }
      int MultiPassBursting { get; set; }
      AlraLios.Enterprise.Internal.ISObjectRelativeIDs PersonalCategories { get; }
      AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings PublicationDocumentVariableMappings { get; }
      bool PublicationKeepSavedData { get; set; }
      void RemoveDeliveryRuleResults(int lScopeID);
      /// <summary>
      /// The scope-batch and source object collections are get-only, so callers can use the
      /// returned object but cannot replace it.
      /// </summary>
      AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchDocObjects { get; }
      int ScopeBatchDocumentID { get; set; }
      int ScopeBatchObjectID { get; set; }
      AlraLios.Enterprise.Internal.ISObjectRelativeIDs ScopeBatchObjects { get; }
      AlraLios.Enterprise.Internal.ISScopeBatchScopes ScopeBatchScopes { get; }
      int ScopeID { get; set; }
      void SetDeliveryRuleResults(int lScopeID, bool value);
      bool ShowAllDataForNullProfileValues { get; set; }
      AlraLios.Enterprise.Internal.ISObjectRelativeIDs SourceDocObjects { get; }
      int SourceDocumentID { get; set; }
      AlraLios.Enterprise.Internal.ISStreamingFile StreamingFile { get; }
      // Members the wrappers call that the type library import left out.
      string get_DeltaEx(int nDeltaFlags);
      /// <summary>
      /// It takes AlraLios.Enterprise.CeLocaleOptions, as ISFolder does, not the Internal
      /// CeLocaleOptions that ISHyperlink takes, and the two types do not convert.
      /// </summary>
      AlraLios.Enterprise.Internal.ISFiles get_FilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);
      string get_MLDescription(int lLocaleVal);
      /// <summary>
      /// Each Ex form adds a bFallBack flag to the locale value that its plain form takes.
      /// </summary>
      string get_MLDescriptionEx(int lLocaleVal, bool bFallBack);
      string get_MLTitle(int lLocaleVal);
      string get_MLTitleEx(int lLocaleVal, bool bFallBack);
      AlraLios.Enterprise.Internal.ISFiles get_SourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);
   }
}
