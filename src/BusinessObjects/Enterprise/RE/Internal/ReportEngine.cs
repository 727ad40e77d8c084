/*
 * Wraps a report-engine object behind the public engine interface and forwards every call to the
 * held implementation, turning COMException failures into the exception built by
 * REException.ConvertInteropToREException. The wrapper is built either from an enterprise service
 * object, whose Interface value is cast to the engine interface, or internally from an existing
 * implementation. Calls that return documents wrap each non-null result in a new DocumentInstance.
 * The shorter Init and OpenDocument overloads fill omitted arguments with fixed values and
 * delegate to the full call. Dispose releases the held object once and clears it, and the
 * finalizer runs the same release when Dispose was never called.
 */
using System;
using System.Runtime.InteropServices;

namespace BusinessObjects.Enterprise.RE.Internal
{
	/// <summary>
	/// Report Engine
	/// </summary>
	public class ReportEngine : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReportEngine, System.IDisposable
	{
        /// <summary>
        /// Every member forwards to this object. Dispose sets it to null, and after that any member
        /// call throws NullReferenceException, which is not converted because only COMException is
        /// caught.
        /// </summary>
        private IReportEngine m_Impl;

        /// <summary>
        /// Returns the held object itself, not a copy, so a caller shares it with this wrapper; it
        /// reads null once Dispose has run.
        /// </summary>
        internal IReportEngine Interface 
		{
			get
			{
				return (m_Impl);
			}
		}

        public ReportEngine(AlraLios.Enterprise.EnterpriseService existingObject)
        {
            // A null existingObject throws NullReferenceException here. An Interface value that
            // does not implement the engine interface throws InvalidCastException. A null
            // Interface value is stored as null and fails only at the first forwarded call.
            m_Impl = ((IReportEngine)(existingObject.Interface));
        }

        /// <summary>
        /// Each explicit conversion builds a new wrapper through the public constructor; no
        /// instance is cached or reused.
        /// </summary>
        public static explicit operator ReportEngine(AlraLios.Enterprise.EnterpriseService existingObject)
        {
            ReportEngine unknownObject = new ReportEngine(existingObject);
            return unknownObject;
        }

        internal ReportEngine(IReportEngine impl)
		{
			m_Impl = impl;
		}
        
		/// <summary>
		/// Acts as a fallback when the wrapper is collected without an explicit Dispose. Dispose
		/// calls SuppressFinalize, so after an explicit call this does not run again.
		/// </summary>
		~ReportEngine()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // Because of this null check, a second Dispose call does no release and only repeats
            // SuppressFinalize.
            if (m_Impl != null)
            {
                // Only objects that really are COM objects go to ReleaseComObject, which throws
                // ArgumentException for any other object; a managed implementation is just
                // dropped.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }
        
		public void Init( String bstrSessionID, String bstrLocale)
		{
			try
			{
				m_Impl.Init( bstrSessionID, bstrLocale);
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Delegates with an empty string as the locale, so Init(id) forwards exactly the same call
		/// as Init(id, "").
		/// </summary>
		public void Init( String bstrSessionID)
		{
			try
			{
				m_Impl.Init( bstrSessionID, "");
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Creates a server instance for the specified document.
		/// </summary>
		public String CreateServerInstance( String bstrDocumentID)
		{
			try
			{
				return(m_Impl.CreateServerInstance( bstrDocumentID));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Opens the specified document from a repository.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDocumentInstance OpenDocument( String bstrDocumentName, String bstrDocumentID, String bstrRepositoryType, String bstrDocumentType)
		{
			try
			{
				IDocumentInstance result = (IDocumentInstance)m_Impl.OpenDocument( bstrDocumentName, bstrDocumentID, bstrRepositoryType, bstrDocumentType);
				// A null result from the engine comes back as null instead of being wrapped.
				// Otherwise each call returns a new DocumentInstance, so opening twice gives two
				// distinct wrappers.
				if (result == null)
				{
					return(null);
				}
				return(new DocumentInstance(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Opens the specified document from a repository.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDocumentInstance OpenDocument( String bstrDocumentName, String bstrDocumentID, String bstrRepositoryType)
		{
			try
			{
				// Only the document type is omitted here, and it is sent as "0".
				IDocumentInstance result = (IDocumentInstance)m_Impl.OpenDocument( bstrDocumentName, bstrDocumentID, bstrRepositoryType, "0");
				if (result == null)
				{
					return(null);
				}
				return(new DocumentInstance(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Opens the specified document from a repository.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDocumentInstance OpenDocument( String bstrDocumentName, String bstrDocumentID)
		{
			try
			{
				// Repository type and document type both default to "0"; for example
				// OpenDocument(name, id) forwards (name, id, "0", "0").
				IDocumentInstance result = (IDocumentInstance)m_Impl.OpenDocument( bstrDocumentName, bstrDocumentID, "0", "0");
				if (result == null)
				{
					return(null);
				}
				return(new DocumentInstance(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Opens the specified document from a repository.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDocumentInstance OpenDocument( String bstrDocumentName)
		{
			try
			{
				// All three omitted arguments are sent as "0"; for example OpenDocument("Q1")
				// forwards ("Q1", "0", "0", "0").
				IDocumentInstance result = (IDocumentInstance)m_Impl.OpenDocument( bstrDocumentName, "0", "0", "0");
				if (result == null)
				{
					return(null);
				}
				return(new DocumentInstance(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Retrieves an existing instance of an open document using the given storage token.
		/// </summary>
		public BusinessObjects.Enterprise.RE.IDocumentInstance GetDocumentFromStorageToken( String bstrToken)
		{
			try
			{
				// Follows the same null-or-wrap rule as OpenDocument, applied to the document
				// found by the token.
				IDocumentInstance result = (IDocumentInstance)m_Impl.GetDocumentFromStorageToken( bstrToken);
				if (result == null)
				{
					return(null);
				}
				return(new DocumentInstance(result));
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		/// <summary>
		/// Closes the session
		/// </summary>
		public void Close()
		{
			try
			{
				m_Impl.Close();
			}
			catch (COMException e) { throw REException.ConvertInteropToREException(e); }
		}

		public bool IsReady
		{
			get
			{
				try
				{
					// This and the other property reads go to the engine on every access; the
					// wrapper caches nothing.
					return(m_Impl.IsReady);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public String SessionID
		{
			get
			{
				try
				{
					return(m_Impl.SessionID);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public String Version
		{
			get
			{
				try
				{
					return(m_Impl.Version);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

		public String Locale
		{
			get
			{
				try
				{
					return(m_Impl.Locale);
				}
				catch (COMException e) { throw REException.ConvertInteropToREException(e); }
			}
		}

	}
}
