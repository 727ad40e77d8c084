using System; 
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise;
using System.Runtime.Remoting;

namespace AlraLios.Enterprise.Admin
{
	/// <summary>
	/// Use WCSAdmin to manage the behavior of the Web Component Server (WCS). You create a 
	/// WCSAdmin object from an existing instance of ServerAdmin. Use 
	/// WCSAdmin to change the configuration of the WCS so that it performs according to the
	/// needs of your deployment. </summary>
	/// <remarks>	
	/// If you require tight control over the amount of resources used by a WCS or variables
	/// related to logging or single sign-on (SSO), WCSAdmin is your answer.
	/// <p></p>
	/// To programmatically "cast" or obtain a WCSAdmin object from an existing <see cref="ServerAdmin"/>, you can do the following
	/// 
	/// <code>
	/// // <i>Get the existing ServerAdmin object</i>
    /// ServerAdmin objServerAdmin;
    /// 
	/// // <i>Cast it to a WCSAdmin</i>
    /// WCSAdmin objWCSAdmin = (WCSAdmin)objServerAdmin;
	/// </code>
	/// </remarks>  
	public partial class WCSAdmin: MarshalByRefObject, IDisposable
    {
        private ISWCSAdmin m_Impl;
        /// <summary>
        /// Returns m_Impl's COM object typed as ISWCSAdmin, for other wrappers in this assembly
        /// that need the raw interface rather than this managed wrapper.
        /// </summary>
        internal ISWCSAdmin Interface
        {
            get {
				// GetIUnknownForObject adds a COM reference. The Release below gives it back once
				// the typed object exists, so the getter leaves the count unchanged.
				IntPtr pUnknown = Marshal.GetIUnknownForObject(m_Impl);
				Object oWCSAdmin = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(ISWCSAdmin)) : m_Impl);
				Marshal.Release(pUnknown);
				return (ISWCSAdmin)oWCSAdmin;
            }
        } 
		
		public WCSAdmin( ServerAdmin existingObject)
		{
				// Queries the ServerAdmin's COM object for ISWCSAdmin, so only a server admin
				// object that also exposes that interface can be wrapped this way.
				IntPtr pUnknown = Marshal.GetIUnknownForObject((object)existingObject.Interface);
				Object o = (Marshal.IsComObject((object)existingObject.Interface) ? Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(ISWCSAdmin)) : (object)existingObject.Interface);
				// Balances the reference taken by GetIUnknownForObject. m_Impl keeps its own hold
				// through the runtime callable wrapper.
				Marshal.Release(pUnknown);
				m_Impl  = (ISWCSAdmin)o;
		}

		/// <summary>
		/// Backs the cast shown in the class remarks. Every cast builds a new WCSAdmin, and each
		/// result must be disposed on its own.
		/// </summary>
		public static explicit operator WCSAdmin(ServerAdmin existingObject)
		{
			WCSAdmin objWCSAdmin = new WCSAdmin(existingObject);
			return objWCSAdmin;
		}

		// constructor visible to this .NET assembly only
		internal WCSAdmin( ISWCSAdmin impl )
		{
			// keep a reference on the passed in object
			m_Impl = impl;
		}

        /// <summary>Releases resources associated with the WCSAdmin instance</summary>
		/// <remarks>
		/// WCSAdmin implements IDisposable.
		/// IDisposable is an interface that specifies that the class should mange the cleanup of its own un-managed resources.
		/// You should call Dispose() when you are finished using a WCSAdmin. 
		/// The Dispose method leaves the WCSAdmin in an unusable state. 
		/// After calling Dispose, you must release all references to the WCSAdmin so the garbage collector can reclaim the memory that the WCSAdmin was occupying.
		///	</remarks>	
		public virtual void Dispose()
		{
			// The null test makes repeated calls do nothing, including the one from the finalizer.
			// Once m_Impl is null, every member throws ObjectDisposedException.
			if ( m_Impl != null )
			{
				// Gives up this wrapper's hold on the COM object now instead of waiting for
				// garbage collection.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}        

			// The COM reference is already released, so the finalizer has nothing left to do.
			System.GC.SuppressFinalize(this);
		}			


		/// <summary>
		/// Releases the COM reference if the caller never called Dispose.
		/// </summary>
		~WCSAdmin()
		{
			this.Dispose();
		}

        /// <summary>True if logging is turned on
		/// If true, then logging is on, otherwise logging is off. </summary>
		/// 
		public bool Logging
		{
			set 
			{
				// Every member follows the same order. It throws if disposed, makes the COM call,
				// then calls GC.KeepAlive so m_Impl stays reachable until the call has returned.
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// This only changes the value on the COM object. Commit flushes the changed
				// settings to the server.
				m_Impl.Logging = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				bool ret = m_Impl.Logging;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>The path where the log file is written.
		/// The directory containing the log file must exist, and the account containing the 
		/// WCS must have read/write/create access to the directory for the
		/// log to be properly created.</summary>
		/// 
		public string LogPath
		{
			set 
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// The path is passed through as given; nothing here checks that the directory
				// exists or is writable.
				m_Impl.LogPath = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				string ret = m_Impl.LogPath;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>True if single-sign on is turned on
        /// If true, then single sign-on is on, otherwise single sign-on (SSO) is off. 
        ///</summary>
		///
		public bool SingleSignOn
		{
			set 
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				m_Impl.SingleSignOn = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				bool ret = m_Impl.SingleSignOn;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>Commits the current settings.</summary>
		/// <remarks>
		/// This method issues a call to the server in order to flush the values.
		/// </remarks>
		/// 
		public void Commit()
		{
			// Call after the setters so the changed values are flushed to the server.
			if ( m_Impl == null )
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
			m_Impl.Commit();
			GC.KeepAlive(m_Impl);
		}

        /// <summary>True if active directory single-sign on is turned on
        /// If true, then active directory single sign-on is on, otherwise active directory single sign-on (SSO) is off.
        ///</summary>
		///
		public bool ADSingleSignOn
		{
			set 
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				m_Impl.ADSingleSignOn = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				bool ret = m_Impl.ADSingleSignOn;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
        /// <summary>The LogFields collection contains LogField objects that describe the
		/// content of each line in the WCS log.</summary>
		/// <remarks>
		/// Use the <see cref="LogFields"/> collection to add or delete the fields written to the log.
		/// </remarks>
		public LogFields LogFields
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// Each read wraps the COM collection in a new LogFields, which the caller must
				// dispose. A null collection from the server gives null rather than an empty
				// wrapper.
				ISLogFields retVal = m_Impl.LogFields;
				GC.KeepAlive(m_Impl);
				return  (LogFields) ((retVal != null) ? (((new LogFields(retVal)))) : null);
			}
		}

        /// <summary>The average size of a response given to WCS 'DESCRIBE' requests.
		/// </summary>
		///
		public double AverageBytes
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// The statistics are read from the server on every access and never cached, so two
				// reads can differ while requests are being served.
				double ret = m_Impl.AverageBytes;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>The average time used to process a WCS request.
		/// </summary>
		///
		public double AverageRequestTime
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				double ret = m_Impl.AverageRequestTime;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>The number of requests currently being processed.
		/// </summary>
		///
		public int CurrentRequests
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				int ret = m_Impl.CurrentRequests;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
        /// <summary>The total number of bytes written in response to WCS
		/// ' DESCRIBE' requests. </summary>
		///
		
		public double TotalBytes
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				double ret = m_Impl.TotalBytes;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
        /// <summary>The number of times the WCS has been called to serve a DESCRIBE REST operation response.
		/// The number of times the WCS has been called to serve a DESCRIBE REST operation 
		/// response. This number also represents the count of times the WCS has been called 
		/// for any reason. </summary>
		///
		public int TotalRequests
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				int ret = m_Impl.TotalRequests;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}

        /// <summary>The total time spent processing WCS DESCRIBE REST operation requests.
		/// The total time spent processing WCS DESCRIBE REST operation requests.</summary>
		///
		public double TotalTime
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				double ret = m_Impl.TotalTime;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
	}

	/// <summary>
	/// The LogFields collection contains LogField objects that describe the
	/// content of each line in the WCS log.
	/// In order to access the Log Fields, use the <see cref="WCSAdmin.LogFields"/> property. 
	/// </summary>
	public partial class LogFields: MarshalByRefObject, IDisposable, IEnumerable
    {
        private ISLogFields m_Impl;
        internal ISLogFields Interface
        {
            get {
				// Same reference balance as WCSAdmin.Interface: the Release undoes the AddRef from
				// GetIUnknownForObject.
				IntPtr pUnknown = Marshal.GetIUnknownForObject(m_Impl);
				Object oLogFields = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(ISLogFields)) : m_Impl);
				Marshal.Release(pUnknown);
				return (ISLogFields)oLogFields;
            }
        } 

		// constructor visible to this .NET assembly only
		internal LogFields( ISLogFields impl )
		{
			// keep a reference on the passed in object
			m_Impl = impl;
		}
		
		~LogFields()
		{
			this.Dispose();
		}
			
		/// <summary> Return an enumerator over all LogField elements in the
		/// the collection</summary>
		/// <returns>An <see cref=" IEnumerator" /> over all <see cref="LogField" /> elements.</returns>
		public IEnumerator GetEnumerator()
		{
			// Wraps the COM enumerator so callers see LogField objects instead of raw ISLogField
			// interfaces.
			IEnumerator retVal = (IEnumerator) new LogFieldsEnum( (IEnumerator) m_Impl.GetEnumerator() );

			GC.KeepAlive(m_Impl);
			return retVal;
		}

		/// <summary>
		/// Adapts the enumerator produced by the interface's custom marshaler. MoveNext and Reset
		/// pass straight through; only Current needs translating.
		/// </summary>
		private class LogFieldsEnum: IEnumerator
		{
			private IEnumerator m_Impl;
			internal LogFieldsEnum( IEnumerator e)
			{
				m_Impl = e;
			}
			public bool MoveNext()
			{
				bool ret = m_Impl.MoveNext();
				GC.KeepAlive(m_Impl);
				return ret;
			}
			
			public void Reset()
			{
				m_Impl.Reset();
				GC.KeepAlive(m_Impl);
			}
			
			public object Current
			{
				get
				{
					// Each read of Current creates a new LogField, so reading it twice yields two
					// wrappers to dispose. An element that is not an ISLogField throws
					// InvalidCastException.
					object ret = (object) ( new LogField( (ISLogField) m_Impl.Current ) );
					GC.KeepAlive(m_Impl);
					return ret;
				}
			}
		}

        /// <summary>Releases resources associated with the LogFields instance</summary>
		/// <remarks>
		/// LogFields implements IDisposable.
		/// IDisposable is an interface that specifies that the class should mange the cleanup of it's own un-managed resources.
		/// You should call Dispose() when you are finished using a LogFields. 
		/// The Dispose method leaves the LogFields in an unusable state. 
		/// After calling Dispose, you must release all references to the LogFields so the garbage collector can reclaim the memory that the LogFields was occupying.
		///	</remarks>	
		public virtual void Dispose()
		{
			// The null test makes a second Dispose, or the finalizer after one, do nothing.
			if ( m_Impl != null )
			{
					if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
					m_Impl = null;
			}        

			System.GC.SuppressFinalize(this);
		}

        /// <summary>The available LogField objects.</summary>
		///
		public LogField this[ object index ]
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// The index is passed unchanged as a VARIANT. A null element gives null rather
				// than a wrapper around nothing.
				ISLogField retVal = (ISLogField) m_Impl[  index ];
				GC.KeepAlive(m_Impl);
				return (LogField) ((retVal != null) ? (((new LogField(retVal)))) : null);
			}
		}

        /// <summary>Adds a Log Field to the LogFields collection.</summary>
		/// <param name="prefix">The prefix that describes the log Identifier field to add.
		/// </param>
		/// <param name="identifier">The log Identifier field to add.
		/// </param>
		/// <returns>The new Log Field.</returns>
		///
		public LogField Add( String prefix,  String identifier )
		{
			if ( m_Impl == null )
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
			// Returns a new wrapper for the added field, or null if the server returns none.
			ISLogField retVal = (ISLogField) m_Impl.Add( prefix, identifier );
			GC.KeepAlive(m_Impl);
			return (LogField) ((retVal != null) ? (((new LogField(retVal)))) : null);
		}

        /// <summary>Deletes a Log Field from the LogFields collection.</summary>
		/// <param name="index">The value to be deleted. The index can be an int or a LogField object. 
		///
		/// </param>
		///
		public void Delete( Object index )
		{
			if ( m_Impl == null )
			{
				throw new ObjectDisposedException(GetType().ToString());
			}
			// A LogField is a managed wrapper and would not reach the server as its field, so it
			// is unwrapped to the underlying ISLogField first. Any other value, such as an int
			// position, is passed unchanged.
			if( index is LogField )
			{
				m_Impl.Delete((Object)(((LogField)index).Interface)  );
			}
			else
			{
				m_Impl.Delete( index );
			}
			GC.KeepAlive(m_Impl);
		}

        /// <summary>The number of LogField objects in this collection.
		/// </summary>
		///
		public int Count
		{
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				int ret = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
	}

	/// <summary>
	/// The LogField object describes a field written to each line in the WCS log.
	/// In order to access the Log fields, use the <see cref="LogFields"/> collection.
	/// </summary>
	public partial class LogField: MarshalByRefObject, IDisposable
    {
        private ISLogField m_Impl;
        internal ISLogField Interface
        {
            get {
				// The Release undoes the AddRef from GetIUnknownForObject, leaving the reference
				// count as it was.
				IntPtr pUnknown = Marshal.GetIUnknownForObject(m_Impl);
				Object oLogField = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pUnknown, typeof(ISLogField)) : m_Impl);
				Marshal.Release(pUnknown);
				return (ISLogField)oLogField;
            }
        } 

		// constructor visible to this .NET assembly only
		internal LogField( ISLogField impl )
		{
			// keep a reference on the passed in object
			m_Impl = impl;
		}
		
        /// <summary>Releases resources associated with the LogField instance</summary>
		/// <remarks>
		/// LogField implements IDisposable.
		/// IDisposable is an interface that specifies that the class should mange the cleanup of it's own un-managed resources.
		/// You should call Dispose() when you are finished using a LogField. 
		/// The Dispose method leaves the LogField in an unusable state. 
		/// After calling Dispose, you must release all references to the LogField so the garbage collector can reclaim the memory that the LogField was occupying.
		///	</remarks>	
		public virtual void Dispose()
		{
			// The null test makes a second Dispose, or the finalizer after one, do nothing.
			if ( m_Impl != null )
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}        

			System.GC.SuppressFinalize(this);
		}			

		/// <summary>
		/// Releases the COM reference if the caller never called Dispose.
		/// </summary>
		~LogField()
		{
			this.Dispose();
		}

        /// <summary>The log format prefix of the LogField.</summary>
		public string Prefix
		{
			set 
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				// The value is sent to the COM object as a BSTR on each set; nothing is validated
				// here.
				m_Impl.Prefix = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				string ret = m_Impl.Prefix;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
        /// <summary>The identifier of the LogField.</summary>
		///
		public string Identifier
		{
			set 
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				m_Impl.Identifier = value;
				GC.KeepAlive(m_Impl);
			}
			get
			{
				if ( m_Impl == null )
				{
					throw new ObjectDisposedException(GetType().ToString());
				}
				string ret = m_Impl.Identifier;
				GC.KeepAlive(m_Impl);
				return ret;
			}
		}
	}
}
