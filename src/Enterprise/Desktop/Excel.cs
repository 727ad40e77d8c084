/*
 * Wraps an object that implements the internal ISExcel interface, which may be a COM object, in a
 * managed Excel class, and exposes its members through the public ISExcel interface declared at
 * the end. Each Excel holds one reference in m_Impl. When the source is a COM object, both
 * constructors obtain that reference through GetIUnknownForObject and GetTypedObjectForIUnknown,
 * and Dispose or the finalizer gives it back with ReleaseComObject. Every wrapped member first
 * checks m_Impl for null, so any call after Dispose throws ObjectDisposedException; it then
 * forwards to m_Impl and calls GC.KeepAlive before returning. Members that yield other internal
 * interfaces wrap them in their managed counterparts and turn a null result into null.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.IO;
	
	using AlraLios.Enterprise;
	

	public partial class Excel: InfoObject, IDisposable, ISExcel
	{
		/// <summary>
		/// Holds the COM or managed implementation that all members forward to; it is set to null
		/// by Dispose, which is what every member checks before use.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISExcel m_Impl;
		/// <summary>
		/// Returns a new Excel wrapper over the same underlying object, not this instance, so the
		/// caller gets a separate object with its own Dispose. For a COM object,
		/// GetIUnknownForObject adds a native reference, and the Release right after
		/// GetTypedObjectForIUnknown balances it. The typed object then goes through the internal
		/// constructor. A managed implementation is passed on unchanged.
		/// </summary>
		internal ISExcel Interface
		{
			get { 
				IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(p);
				
			return (ISExcel) new Excel((AlraLios.Enterprise.Desktop.Internal.ISExcel)obj);
			}
		}

		// public COM_CLASS - which implements ISExcel
		public AlraLios.Enterprise.Desktop.Internal.Excel COM_CLASS
		{
			// Casts the held reference directly: it throws InvalidCastException when m_Impl is not
			// an Internal.Excel, and yields null after Dispose.
			get { return ((AlraLios.Enterprise.Desktop.Internal.Excel)this.m_Impl); }
		}

		// public COM_INTERFACE -
		public AlraLios.Enterprise.Desktop.Internal.ISExcel COM_INTERFACE
		{
			// Hands out the held reference itself with no extra count. Dispose calls
			// ReleaseComObject on this same reference, so a caller that keeps it past Dispose may
			// be left holding a released object.
			get { return m_Impl; }
		}		

		/// <summary>
		///	Generates an object that represents the AlraLios.Enterprise.Desktop.Excel interface
		/// </summary>
		public Excel(PluginInterface existingObject) 
			:base(existingObject)
		{
			// The base constructor receives the plugin first. Here the same COM_INTERFACE is
			// obtained again as a typed object, so this wrapper holds a reference that its own
			// Dispose can release. The Release below matches the reference that
			// GetIUnknownForObject added.
			IntPtr p = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(p, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(p);

			// This cast throws InvalidCastException when the plugin's underlying object does not
			// implement the internal ISExcel interface, so only plugins of that kind can become an
			// Excel.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISExcel)obj;
		}

		// explicit cast from plugin
		public static explicit operator Excel(PluginInterface existingObject)
		{
			// Each cast builds a new wrapper with its own reference, so casting the same plugin
			// twice gives two objects that must each be disposed.
			return new Excel(existingObject);
		}

		// COM Wrapper constructor
		internal Excel(AlraLios.Enterprise.Desktop.Internal.ISExcel impl):base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// Takes ownership of impl: Dispose will call ReleaseComObject on it, so the caller
			// must not release or reuse it afterwards.
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				// unk carries a reference added by GetIUnknownForObject. Releasing it as soon as
				// the typed object exists keeps the native count unchanged overall.
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISExcel)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// A null impl is stored as it is, so every member of such an instance throws
			// ObjectDisposedException from the start.
			this.m_Impl = impl;
		}

		// Finalize
		~Excel()
		{
			// Runs only when the wrapper is collected without having been disposed, because
			// Dispose calls GC.SuppressFinalize.
			Dispose();
		}


		// Free resources
		public override void Dispose()
		{
			// The null check makes a second Dispose skip the release, so this wrapper gives back
			// its reference at most once.
			if (this.m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
				// Clearing the field is what makes every later member call throw
				// ObjectDisposedException instead of reaching a released object.
				this.m_Impl = null;
			}
			base.Dispose();
			GC.SuppressFinalize(this);
		}

		// encapsulated wrapper methods we need to implement here
		public System.Boolean IsPublicationJob
		{
			// The object name in the exception is the runtime type name, so a derived class
			// reports its own name.
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.IsPublicationJob;
				  // Reading this.m_Impl here, after the call, keeps the wrapper reachable until
				  // the call has returned. The finalizer therefore cannot release m_Impl while the
				  // call is still running. Every member below follows the same pattern.
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			// Setters forward the value with no checks of their own, so any range or format rule
			// for these values lies in the implementation.
			this.m_Impl.IsPublicationJob = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean IsPublicationGlobalDeliveryRuleJob
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.IsPublicationGlobalDeliveryRuleJob;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.IsPublicationGlobalDeliveryRuleJob = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		/// <summary>
		/// The Int32 is passed through unchanged in both directions, with no conversion or bounds
		/// check in the wrapper.
		/// </summary>
		public System.Int32 ScopeID
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.ScopeID;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.ScopeID = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 MultiPassBursting
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.MultiPassBursting;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.MultiPassBursting = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean MergedArtifact
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.MergedArtifact;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.MergedArtifact = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 ScopeBatchObjectID
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.ScopeBatchObjectID;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.ScopeBatchObjectID = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 ScopeBatchDocumentID
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.ScopeBatchDocumentID;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.ScopeBatchDocumentID = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 SourceDocumentID
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.SourceDocumentID;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.SourceDocumentID = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 ArtifactParentID
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.ArtifactParentID;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.ArtifactParentID = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		/// <summary>
		/// The string goes straight through in both directions, including null, so the wrapper adds
		/// no handling for null or empty text.
		/// </summary>
		public System.String DeliveryRuleExpression
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.String __retVal = __retVal = this.m_Impl.DeliveryRuleExpression;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.DeliveryRuleExpression = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Int32 DeliveryRuleOptions
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Int32 __retVal = __retVal = this.m_Impl.DeliveryRuleOptions;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.DeliveryRuleOptions = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean DeliveryEmptyDocument
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.DeliveryEmptyDocument;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.DeliveryEmptyDocument = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean DeliverySkipped
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.DeliverySkipped;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.DeliverySkipped = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		/// <summary>
		/// Reads the result stored for one scope id. It shares its key with SetDeliveryRuleResults
		/// and RemoveDeliveryRuleResults below; what an unknown id yields is up to the
		/// implementation.
		/// </summary>
		public System.Boolean GetDeliveryRuleResults(System.Int32 lScopeID)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.Boolean __retVal = __retVal = this.m_Impl.GetDeliveryRuleResults(lScopeID);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		/// <summary>
		/// Stores value under lScopeID, which a later GetDeliveryRuleResults call with the same id
		/// reads back.
		/// </summary>
		public void	SetDeliveryRuleResults(System.Int32 lScopeID, System.Boolean value)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.SetDeliveryRuleResults(lScopeID,value);
			GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// Drops the entry for lScopeID that SetDeliveryRuleResults stored.
		/// </summary>
		public void	RemoveDeliveryRuleResults(System.Int32 lScopeID)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.RemoveDeliveryRuleResults(lScopeID);
			GC.KeepAlive(this.m_Impl);
		}

		public System.Boolean PublicationKeepSavedData
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.PublicationKeepSavedData;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.PublicationKeepSavedData = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean DeliverIfAlertIsTrue
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.DeliverIfAlertIsTrue;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.DeliverIfAlertIsTrue = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean ShowAllDataForNullProfileValues
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.ShowAllDataForNullProfileValues;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.ShowAllDataForNullProfileValues = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		public System.Boolean IsDynamicRecipeintsScopeBatch
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Boolean __retVal = __retVal = this.m_Impl.IsDynamicRecipeintsScopeBatch;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.IsDynamicRecipeintsScopeBatch = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		/// <summary>
		/// Both get and set pass the text through as it is; no list of allowed format values is
		/// checked here.
		/// </summary>
		public System.String Format
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.String __retVal = __retVal = this.m_Impl.Format;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
			set { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			this.m_Impl.Format = value;
				  GC.KeepAlive(this.m_Impl);
				}
		}

		/// <summary>
		/// Maps to the COM indexed property accessor get_DeltaEx, with the flags as its index; the
		/// returned string is not changed.
		/// </summary>
		public System.String GetDeltaEx(System.Int32 nDeltaFlags)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_DeltaEx(nDeltaFlags);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		public System.String GetMLTitle(System.Int32 lLocaleVal)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_MLTitle(lLocaleVal);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		/// <summary>
		/// Forwards bFallBack unchanged; whether a missing locale falls back to other text is
		/// decided by the implementation.
		/// </summary>
		public System.String GetMLTitleEx(System.Int32 lLocaleVal, System.Boolean bFallBack)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_MLTitleEx(lLocaleVal,bFallBack);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		public System.String GetMLDescription(System.Int32 lLocaleVal)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_MLDescription(lLocaleVal);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		public System.String GetMLDescriptionEx(System.Int32 lLocaleVal, System.Boolean bFallBack)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_MLDescriptionEx(lLocaleVal,bFallBack);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		/// <summary>
		/// The enum cast converts by underlying integer value, so the public and internal
		/// CeLocaleOptions members must keep matching numbers. A null collection from the
		/// implementation gives null here, not an empty Files.
		/// </summary>
		public Files GetFilesEx(System.String bstrLocale, CeLocaleOptions locOptions)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles retVal=this.m_Impl.get_FilesEx(bstrLocale,(AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			GC.KeepAlive(this.m_Impl);
			if (retVal == null) return null; else return new Files(retVal);
		}

		/// <summary>
		/// Uses the same enum cast and null handling as GetFilesEx, but with no locale string
		/// argument.
		/// </summary>
		public Files GetSourceFiles(CeLocaleOptions locOptions)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISFiles retVal=this.m_Impl.get_SourceFiles((AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
			GC.KeepAlive(this.m_Impl);
			if (retVal == null) return null; else return new Files(retVal);
		}

		/// <summary>
		/// Read-only: neither the wrapper nor the public interface offers a setter.
		/// </summary>
		public System.String MimeType
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.String __retVal = __retVal = this.m_Impl.MimeType;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
		}

		/// <summary>
		/// Returns the implementation's object as it is, with no wrapping or copying in this class.
		/// </summary>
		public System.Object ByteStream
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
				  System.Object __retVal = __retVal = this.m_Impl.ByteStream;
				  GC.KeepAlive(this.m_Impl);
				  return __retVal;
				  }
		}

		/// <summary>
		/// Each read builds a new StreamingFile wrapper around the returned interface, so two reads
		/// give two distinct wrapper objects.
		/// </summary>
		public StreamingFile StreamingFile
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISStreamingFile retVal=this.m_Impl.StreamingFile;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new StreamingFile(retVal);
				  }
		}

		/// <summary>
		/// Maps to the indexed accessor get_FileExtensionFromMimeType; the argument and the result
		/// pass through unchanged.
		/// </summary>
		public System.String GetFileExtensionFromMimeType(System.String bstrMimeType)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_FileExtensionFromMimeType(bstrMimeType);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		public System.String GetMimeTypeFromFileExtension(System.String bstrFileExt)
		{
			if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			System.String __retVal = __retVal = this.m_Impl.get_MimeTypeFromFileExtension(bstrFileExt);
			GC.KeepAlive(this.m_Impl);
			return __retVal;
		}

		/// <summary>
		/// Each read creates a new ObjectRelativeIDs around the returned interface, and null stays
		/// null. The four collection properties below work the same way.
		/// </summary>
		public ObjectRelativeIDs CorporateCategories
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal=this.m_Impl.CorporateCategories;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ObjectRelativeIDs(retVal);
				  }
		}

		public ObjectRelativeIDs PersonalCategories
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal=this.m_Impl.PersonalCategories;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ObjectRelativeIDs(retVal);
				  }
		}

		public ObjectRelativeIDs ScopeBatchObjects
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal=this.m_Impl.ScopeBatchObjects;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ObjectRelativeIDs(retVal);
				  }
		}

		public ObjectRelativeIDs ScopeBatchDocObjects
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal=this.m_Impl.ScopeBatchDocObjects;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ObjectRelativeIDs(retVal);
				  }
		}

		public ObjectRelativeIDs SourceDocObjects
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISObjectRelativeIDs retVal=this.m_Impl.SourceDocObjects;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ObjectRelativeIDs(retVal);
				  }
		}

		/// <summary>
		/// Wraps the returned interface in a new FormatInfos each time it is read.
		/// </summary>
		public FormatInfos FormatInfos
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISFormatInfos retVal=this.m_Impl.FormatInfos;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new FormatInfos(retVal);
				  }
		}

		/// <summary>
		/// Wraps the returned interface in a new ScopeBatchScopes each time, so changes made
		/// through one wrapper are only visible through another if the implementation shares them.
		/// </summary>
		public ScopeBatchScopes ScopeBatchScopes
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISScopeBatchScopes retVal=this.m_Impl.ScopeBatchScopes;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new ScopeBatchScopes(retVal);
				  }
		}

		public DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISDynamicRecipientProfileValueMappings retVal=this.m_Impl.DynamicRecipientProfileValueMappings;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new DynamicRecipientProfileValueMappings(retVal);
				  }
		}

		/// <summary>
		/// The public name differs from the wrapper type: PublicationDocumentVariableMappings
		/// returns a PubDocumentVariableMappings.
		/// </summary>
		public PubDocumentVariableMappings PublicationDocumentVariableMappings
		{
			get { if (this.m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
			AlraLios.Enterprise.Internal.ISPubDocumentVariableMappings retVal=this.m_Impl.PublicationDocumentVariableMappings;
				  GC.KeepAlive(this.m_Impl);
				  if (retVal == null) return null; else return new PubDocumentVariableMappings(retVal);
				  }
		}

		/// <summary>
		/// Created on the first ReadContent call and then reused, so whatever StreamContent keeps
		/// between reads carries over from one ReadContent call to the next on this wrapper.
		/// WriteContent and GetStreamLength do not use it.
		/// </summary>
		private InfoObject.StreamContent m_stream = null;

		/// <summary>
		/// Allow user to write the content directly into the specified stream.
		/// </summary>
		public new void WriteContent(Stream fs)
		{
			// Uses the static helper with this wrapper as the source, so no per-instance stream
			// state is created.
			InfoObject.StreamContent.WriteContent(this, fs);
		}

		/// <summary>
		/// Allow user to write the content directly into the specified stream.
		/// </summary>
		public new void WriteContent(Stream fs, string locale)
		{
			// Same as the overload above, with the locale passed on to the helper.
			InfoObject.StreamContent.WriteContent(this, fs, locale);
		}
		/// <summary>
		/// Get the size of the stream.
		/// </summary>
		public new Int32 GetStreamLength()
		{
			// Uses the static helper and leaves m_stream alone, so calling it does not affect a
			// read that is already in progress.
			return InfoObject.StreamContent.GetStreamLength(this);
		}
		/// <summary>
		/// Read a portion of the stream with a specified location and count. Return the number of bytes that has been read.
		/// </summary>
		public new int ReadContent(byte[] buffer, int offset, int count)
		{
			// The lazy creation means the first ReadContent call on a wrapper starts from a new
			// StreamContent.
			if (m_stream == null)
				m_stream = new StreamContent();
			return m_stream.ReadContent(this, buffer, offset, count);
		}

	}

	/// <summary>
	/// Public counterpart of the internal interface. Excel implements it with managed wrappers such
	/// as Files and ObjectRelativeIDs in place of internal interfaces, and with plain methods in
	/// place of indexed accessors such as get_MLTitle.
	/// </summary>
	public interface ISExcel
	{
		bool IsPublicationJob { get; set; }
		bool IsPublicationGlobalDeliveryRuleJob { get; set; }
		Int32 ScopeID { get; set; }
		Int32 MultiPassBursting { get; set; }
		bool MergedArtifact { get; set; }
		Int32 ScopeBatchObjectID { get; set; }
		Int32 ScopeBatchDocumentID { get; set; }
		Int32 SourceDocumentID { get; set; }
		Int32 ArtifactParentID { get; set; }
		string DeliveryRuleExpression { get; set; }
		Int32 DeliveryRuleOptions { get; set; }
		bool DeliveryEmptyDocument { get; set; }
		bool DeliverySkipped { get; set; }
		/// <summary>
		/// These three methods share the scope id as key: Set stores, Get reads and Remove drops.
		/// </summary>
		bool GetDeliveryRuleResults(Int32 lScopeID);
		void SetDeliveryRuleResults(Int32 lScopeID, bool value);
		void RemoveDeliveryRuleResults(Int32 lScopeID);
		bool PublicationKeepSavedData { get; set; }
		bool DeliverIfAlertIsTrue { get; set; }
		bool ShowAllDataForNullProfileValues { get; set; }
		bool IsDynamicRecipeintsScopeBatch { get; set; }
		string Format { get; set; }
		string GetDeltaEx(Int32 nDeltaFlags);
		string GetMLTitle(Int32 lLocaleVal);
		string GetMLTitleEx(Int32 lLocaleVal, bool bFallBack);
		string GetMLDescription(Int32 lLocaleVal);
		string GetMLDescriptionEx(Int32 lLocaleVal, bool bFallBack);
		/// <summary>
		/// Takes the public CeLocaleOptions, which the implementation converts by numeric value to
		/// the internal enum.
		/// </summary>
		Files GetFilesEx(string bstrLocale, CeLocaleOptions locOptions);
		Files GetSourceFiles(CeLocaleOptions locOptions);
		/// <summary>
		/// Members from here on are read-only, matching the wrapper, which has no setters for them.
		/// </summary>
		string MimeType { get; }
		object ByteStream { get; }
		StreamingFile StreamingFile { get; }
		string GetFileExtensionFromMimeType(string bstrMimeType);
		string GetMimeTypeFromFileExtension(string bstrFileExt);
		/// <summary>
		/// Each of these returns a new wrapper on every read, or null when the implementation
		/// returns none.
		/// </summary>
		ObjectRelativeIDs CorporateCategories { get; }
		ObjectRelativeIDs PersonalCategories { get; }
		ObjectRelativeIDs ScopeBatchObjects { get; }
		ObjectRelativeIDs ScopeBatchDocObjects { get; }
		ObjectRelativeIDs SourceDocObjects { get; }
		FormatInfos FormatInfos { get; }
		ScopeBatchScopes ScopeBatchScopes { get; }
		DynamicRecipientProfileValueMappings DynamicRecipientProfileValueMappings { get; }
		PubDocumentVariableMappings PublicationDocumentVariableMappings { get; }
	}
}
