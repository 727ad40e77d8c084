namespace AlraLios.Enterprise.Desktop
{
	public partial class Word : InfoObject, System.IDisposable, ISMSWord
	{
		private AlraLios.Enterprise.Desktop.Internal.ISMSWord m_Impl;
		//
		//member variables
		//
		private InfoObject.StreamContent m_stream;

		/// <summary>
		/// Each read builds a new Word over a separate typed wrapper for the same COM object, so
		/// every returned instance is its own disposable object. Its Dispose call releases that
		/// wrapper, not this instance's m_Impl field.
		/// </summary>
		internal ISMSWord Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference to the IUnknown pointer. The Release call
				// below balances it once the typed wrapper exists.
				System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				// The wrapper is requested with the runtime type of m_Impl, so the cast to
				// ISMSWord below succeeds whenever m_Impl itself implements it.
				object comObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk,  m_Impl.GetType()) : m_Impl);
				// This releases only the reference taken by GetIUnknownForObject. The wrapper
				// created above holds its own reference.
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				// The internal constructor is used here, so no second IUnknown round trip is made.
				return new Word((AlraLios.Enterprise.Desktop.Internal.ISMSWord) comObject);
			}
		}

		/// <summary>
		/// This exposes the raw COM object as its coclass type. It throws InvalidCastException if
		/// m_Impl is not an MSWord. It returns null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.MSWord COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.MSWord)m_Impl;
			}
		}
		
		/// <summary>
		/// This returns the raw interface that the wrapper uses. Callers must not release it,
		/// because Dispose releases it again.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ISMSWord COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		//
		//constructors
		//
		public Word(PluginInterface existingObject) : base(existingObject)
		{
			//pull out the implementation to avoid casting overhead every time
			System.IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			// The existing object's COM interface is re-wrapped as its own runtime type, so m_Impl
			// is typed once here and each call below needs no cast.
			object comObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk,  existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			// This balances the reference added by GetIUnknownForObject. The new wrapper keeps its
			// own reference.
			System.Runtime.InteropServices.Marshal.Release(pUnk);
			// The cast throws InvalidCastException when the existing object does not implement the
			// Word interface. This is how an object of the wrong kind is rejected.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISMSWord) comObject;
		}

		/// <summary>
		/// The explicit cast always creates a new Word through the public constructor. It carries
		/// the same InvalidCastException rule for non-Word objects.
		/// </summary>
		public static explicit operator Word(PluginInterface existingObject)
		{
			return new Word(existingObject);
		}

		/// <summary> For internal method use only. Do not call this because this is not type safe. </summary>
		internal Word(AlraLios.Enterprise.Desktop.Internal.ISMSWord impl)
			: base((AlraLios.Enterprise.Internal.ISInfoObject) impl)
		{
			// No type check is made here beyond the parameter type. The caller must pass an
			// interface that really belongs to a Word object.
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISMSWord)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}

		/// <summary>
		/// The finalizer routes through Dispose, so the COM reference is released even when callers
		/// never dispose.
		/// </summary>
		~Word()
		{
			// Dispose suppresses further finalization, so this runs at most once per instance.
			Dispose();
		}

		/// <summary>
		/// Dispose can be called more than once. After the first call m_Impl is null, so the
		/// release step is skipped, and every member below throws ObjectDisposedException.
		/// </summary>
		public override void Dispose()
		{
			// The null check also makes this the marker for the disposed state, which every
			// accessor tests before touching COM.
			if(m_Impl != null)
			{
				//release the interface
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				//set the interface to null to let us know the object has been disposed
				m_Impl = null;
			}

			//call the base for clean up steps
			base.Dispose();
			// Once cleanup has run, the finalizer would have nothing left to release.
			System.GC.SuppressFinalize(this);
		}

		//
		//methods
		//
		


      /// <summary> Property: Specifies whether artifact is a publication job artifact.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool IsPublicationJob
      {
         get
         {
            // The disposed check comes first, so a disposed wrapper throws ObjectDisposedException
            // instead of a NullReferenceException from the COM call.
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // The value is read into a local before KeepAlive, so the wrapper stays reachable
            // until the COM call has returned.
            bool __ret = m_Impl.IsPublicationJob;
            // KeepAlive keeps m_Impl reachable up to this point, so it is not collected while the
            // call is still in progress. Every accessor below follows the same read, KeepAlive,
            // return order.
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // Setters use the same disposed check and KeepAlive order as getters.
            m_Impl.IsPublicationJob = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Specifies whether artifact is a publication job artifact that
      ///                  is delivered using global delivery rule.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool IsPublicationGlobalDeliveryRuleJob
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.IsPublicationGlobalDeliveryRuleJob;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.IsPublicationGlobalDeliveryRuleJob = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: ID of the scope whose definition is used to initiate this
      ///                  artifact.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int ScopeID
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.ScopeID;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // The scope ID is passed through unchanged. Its range is checked only by the COM
            // object.
            m_Impl.ScopeID = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Number of passes that the report engine used to create
      ///                  this document.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int MultiPassBursting
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.MultiPassBursting;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.MultiPassBursting = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: TRUE if the file(s) of a document instance will be (or was)
      ///                  stored as merged artifact based on the destination system.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool MergedArtifact
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.MergedArtifact;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.MergedArtifact = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: ID of some object relative to the instance that was used to
      ///                  create it.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int ScopeBatchObjectID
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.ScopeBatchObjectID;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.ScopeBatchObjectID = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: ID of some scope batch document relative to the instance
      ///                  that was used to create it.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int ScopeBatchDocumentID
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.ScopeBatchDocumentID;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.ScopeBatchDocumentID = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: ID of a document object that is the source of variable
      ///                  values in this document (the target).
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int SourceDocumentID
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.SourceDocumentID;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.SourceDocumentID = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: ID of the parent object of this artifact for an artifact
      ///                  hierarchy.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int ArtifactParentID
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.ArtifactParentID;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.ArtifactParentID = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Expression encapsulating the delivery rules for a global
      ///                  delivery publication job.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public string DeliveryRuleExpression
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            string __ret = m_Impl.DeliveryRuleExpression;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // The expression string goes to COM as given, including null or empty values.
            m_Impl.DeliveryRuleExpression = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Options for Alert and Dynamic Alert publications.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public int DeliveryRuleOptions
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            int __ret = m_Impl.DeliveryRuleOptions;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // The options are a raw integer passed straight through. This wrapper checks no bits.
            m_Impl.DeliveryRuleOptions = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: File empty flag.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool DeliveryEmptyDocument
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.DeliveryEmptyDocument;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.DeliveryEmptyDocument = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: TRUE if the delivery of the artifact has been skipped.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool DeliverySkipped
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.DeliverySkipped;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.DeliverySkipped = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Returns delivery rule result associated with instances.
      /// <paramref name="lScopeID"> ID of the scope for which to look up the delivery rule
      ///                            result for.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed.
      /// </summary>
      public bool GetDeliveryRuleResults(int lScopeID)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The result is stored per scope ID. Set, Get and Remove below all take the same key.
         bool __ret = m_Impl.GetDeliveryRuleResults(lScopeID);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public void SetDeliveryRuleResults(int lScopeID, bool value)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // This stores the result for the given scope ID only. Other scopes are left unchanged.
         m_Impl.SetDeliveryRuleResults(lScopeID, value);
         System.GC.KeepAlive(m_Impl);
      }
      public void RemoveDeliveryRuleResults(int lScopeID)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // This removes the stored result for this scope ID only.
         m_Impl.RemoveDeliveryRuleResults(lScopeID);
         System.GC.KeepAlive(m_Impl);
      }
      /// <summary> Property: TRUE if the saved data used for personalizing the document
      ///                  should be kept.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool PublicationKeepSavedData
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.PublicationKeepSavedData;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.PublicationKeepSavedData = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Indicates a dynamic recipient publication should be delivered
      ///                  only if the alert is true.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool DeliverIfAlertIsTrue
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.DeliverIfAlertIsTrue;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.DeliverIfAlertIsTrue = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: When TRUE, empty value for profile value is treated as NULL.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool ShowAllDataForNullProfileValues
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.ShowAllDataForNullProfileValues;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.ShowAllDataForNullProfileValues = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Whether this scope batch document is for a non publication
      ///                  job.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public bool IsDynamicRecipeintsScopeBatch
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            bool __ret = m_Impl.IsDynamicRecipeintsScopeBatch;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.IsDynamicRecipeintsScopeBatch = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      /// <summary> Property: Rendered format of the instance.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed
      /// </summary>
      public string Format
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            string __ret = m_Impl.Format;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
         set
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            m_Impl.Format = value;
            System.GC.KeepAlive(m_Impl);
         }
      }
      public string GetDeltaEx(int nDeltaFlags)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The flags go straight to the COM getter. This method gives them no meaning of its own.
         string __ret = m_Impl.get_DeltaEx(nDeltaFlags);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public string GetMLTitle(int lLocaleVal)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The locale value is passed through as an integer. Any fallback is left to the COM side.
         string __ret = m_Impl.get_MLTitle(lLocaleVal);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // With bFallBack set, the COM side may return a title from another locale when this one
         // has none.
         string __ret = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public string GetMLDescription(int lLocaleVal)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         string __ret = m_Impl.get_MLDescription(lLocaleVal);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The fallback rule is the same as for GetMLTitleEx.
         string __ret = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      /// <summary> Return the actual files contained in the file property.
      /// <paramref name="bstrLocale"> language of the files to be returned.
      /// <paramref name="locOptions"> specified the required fallback behavior.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed.
      /// </summary>
      public Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The locale string and options go to COM unchanged. Which locale is tried is decided
         // there.
         AlraLios.Enterprise.Internal.ISFiles __ret = m_Impl.get_FilesEx(bstrLocale, locOptions);
         System.GC.KeepAlive(m_Impl);
         // A null COM collection is returned as null rather than as an empty Files wrapper.
         // Callers must check for null.
         if (__ret == null)
            return null;
         else
            return new Files(__ret);
      }
      public Files GetSourceFiles(CeLocaleOptions locOptions)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // Returns null when COM gives no source files.
         AlraLios.Enterprise.Internal.ISFiles __ret = m_Impl.get_SourceFiles(locOptions);
         System.GC.KeepAlive(m_Impl);
         if (__ret == null)
            return null;
         else
            return new Files(__ret);
      }
      public string MimeType
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            string __ret = m_Impl.MimeType;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
      }
      public object ByteStream
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            // The raw COM value is returned untyped. Callers cast it to the type they expect.
            object __ret = m_Impl.ByteStream;
            System.GC.KeepAlive(m_Impl);
            return __ret;
         }
      }
      public StreamingFile StreamingFile
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISStreamingFile __ret = m_Impl.StreamingFile;
            System.GC.KeepAlive(m_Impl);
            // Returns null when no streaming file is present.
            if (__ret == null)
               return null;
            else
               return new StreamingFile(__ret);
         }
      }
      /// <summary> Returns file extension from input Mime type.
      /// <paramref name="bstrMimeType"> string containing the Mime type.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed.
      /// </summary>
      public string GetFileExtensionFromMimeType(string bstrMimeType)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         // The mapping is done by the COM object. This wrapper does not normalise case or a
         // leading dot.
         string __ret = m_Impl.get_FileExtensionFromMimeType(bstrMimeType);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      /// <summary> Returns Mime type from input file extension.
      /// <paramref name="bstrFileExt"> input file extension.
      /// <exception cref=System.ObjectDisposedException> will be thrown if the instance has been disposed.
      /// </summary>
      public string GetMimeTypeFromFileExtension(string bstrFileExt)
      {
         if (m_Impl == null)
            throw new System.ObjectDisposedException(this.GetType().ToString());

         string __ret = m_Impl.get_MimeTypeFromFileExtension(bstrFileExt);
         System.GC.KeepAlive(m_Impl);
         return __ret;
      }
      public ObjectRelativeIDs CorporateCategories
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISObjectRelativeIDs __ret = m_Impl.CorporateCategories;
            System.GC.KeepAlive(m_Impl);
            // Each read wraps a new ObjectRelativeIDs instance, so two reads return separate
            // objects, or null when COM has none. The same holds for the collections below.
            if (__ret == null)
               return null;
            else
               return new ObjectRelativeIDs(__ret);
         }
      }
      public ObjectRelativeIDs PersonalCategories
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISObjectRelativeIDs __ret = m_Impl.PersonalCategories;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new ObjectRelativeIDs(__ret);
         }
      }
      public ObjectRelativeIDs ScopeBatchObjects
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISObjectRelativeIDs __ret = m_Impl.ScopeBatchObjects;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new ObjectRelativeIDs(__ret);
         }
      }
      public ObjectRelativeIDs ScopeBatchDocObjects
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISObjectRelativeIDs __ret = m_Impl.ScopeBatchDocObjects;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new ObjectRelativeIDs(__ret);
         }
      }
      public ObjectRelativeIDs SourceDocObjects
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISObjectRelativeIDs __ret = m_Impl.SourceDocObjects;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new ObjectRelativeIDs(__ret);
         }
      }
      public FormatInfos FormatInfos
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISFormatInfos __ret = m_Impl.FormatInfos;
            System.GC.KeepAlive(m_Impl);
            // Returns null when COM returns no format infos.
            if (__ret == null)
               return null;
            else
               return new FormatInfos(__ret);
         }
      }
      public ScopeBatchScopes ScopeBatchScopes
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISScopeBatchScopes __ret = m_Impl.ScopeBatchScopes;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new ScopeBatchScopes(__ret);
         }
      }
      public DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings __ret = m_Impl.DynamicRecipientProfileValueMappings;
            System.GC.KeepAlive(m_Impl);
            // Returns null when there are no mappings. A wrapper is never created around null.
            if (__ret == null)
               return null;
            else
               return new DynamicRecipientProfileValueMappings(__ret);
         }
      }
      public PubDocumentVariableMappings PublicationDocumentVariableMappings
      {
         get
         {
            if (m_Impl == null)
               throw new System.ObjectDisposedException(this.GetType().ToString());

            AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings __ret = m_Impl.PublicationDocumentVariableMappings;
            System.GC.KeepAlive(m_Impl);
            if (__ret == null)
               return null;
            else
               return new PubDocumentVariableMappings(__ret);
         }
      }

      //
		//StreamContent extension methods
		//
		public void WriteContent(System.IO.Stream fs)
		{
			// This delegates to the shared StreamContent helper, which reads through this object.
			InfoObject.StreamContent.WriteContent(this, fs);
		}
		public void WriteContent(System.IO.Stream fs, string locale)
		{
			// Same as above, but limited to the given locale string.
			InfoObject.StreamContent.WriteContent(this, fs, locale);
		}
		public int GetStreamLength()
		{
			// The length is returned as int, so content longer than int.MaxValue bytes cannot be
			// reported.
			return InfoObject.StreamContent.GetStreamLength(this);
		}
		public int ReadContent(byte[] buffer, int offset, int count)
		{
			// The helper is created on the first read and kept for later reads. Any read state it
			// holds stays with this Word instance.
			if(m_stream == null)
				m_stream = new  InfoObject.StreamContent();
			// Returns whatever count the helper reports for this call into buffer, starting at
			// offset.
			return m_stream.ReadContent(this, buffer, offset, count);
		}
	}
}
