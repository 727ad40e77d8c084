namespace AlraLios.Enterprise.Desktop
{
   /// <summary>
   /// This is the public member set of a Word document. Word implements it by forwarding each
   /// member to its COM object.
   /// </summary>
   public interface ISMSWord
   {
      /// <summary> Property: Specifies whether artifact is a publication job artifact.
      /// </summary>
      bool IsPublicationJob
      {
         // Both read and write are required, so implementers must support setting the flag.
         get;
         set;
      }
      /// <summary> Property: Specifies whether artifact is a publication job artifact that
      ///                  is delivered using global delivery rule.
      /// </summary>
      bool IsPublicationGlobalDeliveryRuleJob
      {
         get;
         set;
      }
      /// <summary> Property: ID of the scope whose definition is used to initiate this
      ///                  artifact.
      /// </summary>
      int ScopeID
      {
         get;
         set;
      }
      /// <summary> Property: Number of passes that the report engine used to create
      ///                  this document.
      /// </summary>
      int MultiPassBursting
      {
         get;
         set;
      }
      /// <summary> Property: TRUE if the file(s) of a document instance will be (or was)
      ///                  stored as merged artifact based on the destination system.
      /// </summary>
      bool MergedArtifact
      {
         get;
         set;
      }
      /// <summary> Property: ID of some object relative to the instance that was used to
      ///                  create it.
      /// </summary>
      int ScopeBatchObjectID
      {
         get;
         set;
      }
      /// <summary> Property: ID of some scope batch document relative to the instance
      ///                  that was used to create it.
      /// </summary>
      int ScopeBatchDocumentID
      {
         get;
         set;
      }
      /// <summary> Property: ID of a document object that is the source of variable
      ///                  values in this document (the target).
      /// </summary>
      int SourceDocumentID
      {
         get;
         set;
      }
      /// <summary> Property: ID of the parent object of this artifact for an artifact
      ///                  hierarchy.
      /// </summary>
      int ArtifactParentID
      {
         get;
         set;
      }
      /// <summary> Property: Expression encapsulating the delivery rules for a global
      ///                  delivery publication job.
      /// </summary>
      string DeliveryRuleExpression
      {
         get;
         set;
      }
      /// <summary> Property: Options for Alert and Dynamic Alert publications.
      /// </summary>
      int DeliveryRuleOptions
      {
         get;
         set;
      }
      /// <summary> Property: File empty flag.
      /// </summary>
      bool DeliveryEmptyDocument
      {
         get;
         set;
      }
      /// <summary> Property: TRUE if the delivery of the artifact has been skipped.
      /// </summary>
      bool DeliverySkipped
      {
         get;
         set;
      }
      /// <summary> Returns delivery rule result associated with instances.
      /// <paramref name="lScopeID"> ID of the scope for which to look up the delivery rule
      ///                            result for.
      /// </summary>
      bool GetDeliveryRuleResults(int lScopeID);
      /// <summary>
      /// This stores a delivery result under the scope ID. It pairs with the get and remove methods
      /// that use the same key.
      /// </summary>
      void SetDeliveryRuleResults(int lScopeID, bool value);
      /// <summary>
      /// This removes the result for one scope ID only.
      /// </summary>
      void RemoveDeliveryRuleResults(int lScopeID);
      /// <summary> Property: TRUE if the saved data used for personalizing the document
      ///                  should be kept.
      /// </summary>
      bool PublicationKeepSavedData
      {
         get;
         set;
      }
      /// <summary> Property: Indicates a dynamic recipient publication should be delivered
      ///                  only if the alert is true.
      /// </summary>
      bool DeliverIfAlertIsTrue
      {
         get;
         set;
      }
      /// <summary> Property: When TRUE, empty value for profile value is treated as NULL.
      /// </summary>
      bool ShowAllDataForNullProfileValues
      {
         get;
         set;
      }
      /// <summary> Property: Whether this scope batch document is for a non publication
      ///                  job.
      /// </summary>
      bool IsDynamicRecipeintsScopeBatch
      {
         get;
         set;
      }
      /// <summary> Property: Rendered format of the instance.
      /// </summary>
      string Format
      {
         get;
         set;
      }
      /// <summary>
      /// The delta flags are an opaque integer that is passed through.
      /// </summary>
      string GetDeltaEx(int nDeltaFlags);
      string GetMLTitle(int lLocaleVal);
      /// <summary>
      /// When bFallBack is true, the result may come from a locale other than the one asked for.
      /// </summary>
      string GetMLTitleEx(int lLocaleVal, bool bFallBack);
      string GetMLDescription(int lLocaleVal);
      /// <summary>
      /// This uses the same fallback rule as the localized title.
      /// </summary>
      string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);
      /// <summary> Return the actual files contained in the file property.
      /// <paramref name="bstrLocale"> language of the files to be returned.
      /// <paramref name="locOptions"> specified the required fallback behavior.
      /// </summary>
      Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
      /// <summary>
      /// Implementations may return null when there are no source files.
      /// </summary>
      Files GetSourceFiles(CeLocaleOptions locOptions);
      /// <summary>
      /// This property is read-only, so the MIME type cannot be set through the interface.
      /// </summary>
      string MimeType
      {
         get;
      }
      /// <summary>
      /// This is untyped, so the caller decides the runtime type to cast to.
      /// </summary>
      object ByteStream
      {
         get;
      }
      /// <summary>
      /// This may be null when the document has no streaming file.
      /// </summary>
      StreamingFile StreamingFile
      {
         get;
      }
      /// <summary> Returns file extension from input Mime type.
      /// <paramref name="bstrMimeType"> string containing the Mime type.
      /// </summary>
      string GetFileExtensionFromMimeType(string bstrMimeType);
      /// <summary> Returns Mime type from input file extension.
      /// <paramref name="bstrFileExt"> input file extension.
      /// </summary>
      string GetMimeTypeFromFileExtension(string bstrFileExt);
      /// <summary>
      /// All the category and relation collections below are read-only and may be null.
      /// </summary>
      ObjectRelativeIDs CorporateCategories
      {
         get;
      }
      ObjectRelativeIDs PersonalCategories
      {
         get;
      }
      ObjectRelativeIDs ScopeBatchObjects
      {
         get;
      }
      ObjectRelativeIDs ScopeBatchDocObjects
      {
         get;
      }
      ObjectRelativeIDs SourceDocObjects
      {
         get;
      }
      /// <summary>
      /// This is read-only and may be null when no format data exists.
      /// </summary>
      FormatInfos FormatInfos
      {
         get;
      }
      ScopeBatchScopes ScopeBatchScopes
      {
         get;
      }
      DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings
      {
         get;
      }
      /// <summary>
      /// This is read-only and may be null when no mappings are defined.
      /// </summary>
      PubDocumentVariableMappings PublicationDocumentVariableMappings
      {
         get;
      }
   }
}
