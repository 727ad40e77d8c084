/*
 * Wraps a native connection object, reached through the internal ISConnection COM interface, in a
 * managed Connection that implements the public ISConnection interface declared at the end of the
 * file. Connection derives from InfoObject, and both hold the same native object. Each public
 * member first checks that the wrapper has not been disposed, then forwards one call to the native
 * object and keeps it reachable until that call returns. Results of type ISFiles are wrapped in
 * new Files objects. Dispose releases this class's reference before the base class releases its
 * own.
 */
namespace AlraLios.Enterprise.Desktop
{
    using AlraLios.Enterprise;
	using AlraLios.Enterprise.Desktop.Internal;
	using AlraLios.Enterprise.Internal;
	using System.Runtime.InteropServices;

	public partial class Connection : AlraLios.Enterprise.InfoObject, System.IDisposable, AlraLios.Enterprise.Desktop.ISConnection
	{
		/// <summary>
		/// The native connection that every member forwards to. It is set to null by Dispose, and
		/// that null is what makes later calls throw ObjectDisposedException.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.ISConnection m_Impl;
		/// <summary>
		/// Builds a second, independent Connection wrapper around a fresh reference to the same
		/// native object and returns it as the public interface. The caller owns that wrapper and
		/// should dispose it separately from this one.
		/// </summary>
		internal AlraLios.Enterprise.Desktop.ISConnection Interface
		{
			get
			{
				System.IntPtr pUnk;
				// GetIUnknownForObject adds a reference to the IUnknown pointer. The Release below
				// balances it, so only the typed object obtained here keeps the native object
				// alive.
				pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object obj;
				// A managed, non-COM implementation cannot be re-obtained through its IUnknown, so
				// it is passed on unchanged.
				obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				AlraLios.Enterprise.Desktop.Connection wrapper;
				// The internal constructor takes a further reference of its own for a COM object.
				// The new wrapper therefore does not share its reference count with this instance.
				wrapper = new AlraLios.Enterprise.Desktop.Connection((AlraLios.Enterprise.Desktop.Internal.ISConnection) obj);
				return (AlraLios.Enterprise.Desktop.ISConnection) wrapper;
			}
		}

#pragma warning disable 1591
		/// <summary>
		/// Casts to the concrete internal class, so it throws InvalidCastException if the
		/// implementation is some other ISConnection. It returns null after Dispose, since casting
		/// null always succeeds.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.Connection COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.Connection) m_Impl;
			}
		}
		/// <summary>
		/// Exposes the raw interface without the disposal check the other members make. It returns
		/// null after Dispose.
		/// </summary>
		public AlraLios.Enterprise.Desktop.Internal.ISConnection COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

#pragma warning restore 1591

		/// <include file='enterprisewrapper.xml' path='ISConnection/casting_from_pluginInterface/*'/>
		public Connection(PluginInterface existingObject): base(existingObject)
		{
			// Obtains a separate reference to the plugin object's COM interface, so disposing this
			// Connection does not release the reference held by the PluginInterface it came from.
			System.IntPtr pUnk;
			pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
			object obj;
			obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
			System.Runtime.InteropServices.Marshal.Release(pUnk);
			// The cast throws InvalidCastException when the plugin object does not implement the
			// connection interface.
			m_Impl = (AlraLios.Enterprise.Desktop.Internal.ISConnection) obj;
		}
		
		/// <include file='enterprisewrapper.xml' path='ISConnection/cast_op/*'/>
		public static explicit operator AlraLios.Enterprise.Desktop.Connection(PluginInterface existingObject)
		{
            // Behaves exactly like the public constructor: each cast creates a new wrapper that
            // must be disposed on its own.
            return (AlraLios.Enterprise.Desktop.Connection) (new AlraLios.Enterprise.Desktop.Connection(existingObject));
		}
		
		/// <include file='enterprisewrapper.xml' path='ISConnection/ctor_internal_impl_concrete/*'/>
		internal Connection(AlraLios.Enterprise.Desktop.Internal.ISConnection impl)
			: base((AlraLios.Enterprise.Internal.ISInfoObject)impl)
		{
			// This class and its base hold the same native object.
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISConnection)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			// A null impl is stored as is. Such a wrapper then behaves as if already disposed, and
			// every member throws ObjectDisposedException.
			m_Impl = impl;
		}

		#region IDisposable

		#pragma warning disable 1591
		// Use C# destructor syntax for finalization code.
		~Connection()
		{
			// The finalizer runs the same Dispose path, so an undisposed wrapper still gives its
			// native reference back when it is collected.
			Dispose();
		} //end of method

		#pragma warning restore 1591

		/// <include file='enterprisewrapper.xml' path='ISConnection/Dispose/*'/>
		public override void Dispose()
		{
            // The null test lets a second Dispose skip the release. The base class's Dispose still
            // runs on every call.
            if (m_Impl != null)
			{
				// ReleaseComObject drops only the reference this class took in its constructor.
				// The base class releases its own reference separately in base.Dispose.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			} //end of if

			base.Dispose();
            // Suppressing finalization stops the finalizer from running Dispose a second time
            // after an explicit call.
            System.GC.SuppressFinalize(this);

		} //end of method

		#endregion

		/// <include file='iscwrapper.xml' path='ISConnection/GetDeltaEx/*'/>
		public string GetDeltaEx(int nDeltaFlags)
		{
			// The same pattern recurs in every accessor: check for disposal, call the native
			// member once, keep m_Impl reachable, then return. A new member should follow this
			// order.
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}

			string ret;
			ret = m_Impl.get_DeltaEx(nDeltaFlags);
            // KeepAlive keeps the native wrapper reachable until after the call has returned.
            System.GC.KeepAlive(m_Impl);
			return ret;
		}

		
		/// <include file='iscwrapper.xml' path='ISConnection/GetMLTitle/*'/>
		public string GetMLTitle(int lLocaleVal)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
			
			string ret;
			ret = m_Impl.get_MLTitle(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
			return ret;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLTitleEx/*'/>
		public string GetMLTitleEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
			
			string ret;
			ret = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
			return ret;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLDescription/*'/>
		public string GetMLDescription(int lLocaleVal)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
			
			string ret;
			ret = m_Impl.get_MLDescription(lLocaleVal);
            System.GC.KeepAlive(m_Impl);
			return ret;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLDescriptionEx/*'/>
		public string GetMLDescriptionEx(int lLocaleVal, bool bFallBack)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
			
			string ret;
			ret = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
            System.GC.KeepAlive(m_Impl);
			return ret;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/GetFilesEx/*'/>
		public AlraLios.Enterprise.Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}

			AlraLios.Enterprise.Internal.ISFiles ret;
			ret = m_Impl.get_FilesEx(bstrLocale, locOptions);
            System.GC.KeepAlive(m_Impl);
			// A null result from the native call is passed back as null rather than as an empty
			// Files collection, so callers must test for it.
			if (ret == null) {return null;}
			// Each call creates a new Files wrapper around the returned native collection. Its
			// lifetime is separate from this connection's.
			return new AlraLios.Enterprise.Files(ret);
		}

		/// <include file='iscwrapper.xml' path='ISConnection/GetSourceFiles/*'/>
		public AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions)
		{
			if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
			
			AlraLios.Enterprise.Internal.ISFiles ret;
			ret = m_Impl.get_SourceFiles(locOptions);
            System.GC.KeepAlive(m_Impl);
			// As in GetFilesEx, a native null is returned as null.
			if (ret == null) {return null;}
			return new AlraLios.Enterprise.Files(ret);
		}

		/// <include file='iscwrapper.xml' path='ISConnection/UserAlias/*'/>
		public string UserAlias
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				string ret;
				ret = m_Impl.UserAlias;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/UserID/*'/>
		public int UserID
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				int ret;
				ret = m_Impl.UserID;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/ApsName/*'/>
		public string ApsName
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				string ret;
				ret = m_Impl.ApsName;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/LastAccess/*'/>
		public System.DateTime LastAccess
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				System.DateTime ret;
				// The DateTime is produced by COM interop marshalling of the native value and is
				// returned without any conversion here.
				ret = m_Impl.LastAccess;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/LastLogon/*'/>
		public System.DateTime LastLogon
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				System.DateTime ret;
				ret = m_Impl.LastLogon;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/FailedLogonCount/*'/>
		public int FailedLogonCount
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				int ret;
				// The count is read from the native object on each access and is never cached, so
				// two reads may differ.
				ret = m_Impl.FailedLogonCount;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

		/// <include file='iscwrapper.xml' path='ISConnection/AuthenticationMethod/*'/>
		public string AuthenticationMethod
		{
			get
			{
				if (m_Impl == null) {throw new System.ObjectDisposedException(GetType().ToString());}
				string ret;
				ret = m_Impl.AuthenticationMethod;
                System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}

	}

    /// <summary>
    /// This is the public contract that Connection implements. The Interface property returns a
    /// fresh Connection typed as this interface, so callers can use the members without depending
    /// on the concrete class.
    /// </summary>
    public interface ISConnection
    {
		/// <include file='iscwrapper.xml' path='ISConnection/GetDeltaEx/*'/>
		string GetDeltaEx(int nDeltaFlags);

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLTitle/*'/>
		string GetMLTitle(int lLocaleVal);

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLTitleEx/*'/>
		string GetMLTitleEx(int lLocaleVal, bool bFallBack);

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLDescription/*'/>
		string GetMLDescription(int lLocaleVal);

		/// <include file='iscwrapper.xml' path='ISConnection/GetMLDescriptionEx/*'/>
		string GetMLDescriptionEx(int lLocaleVal, bool bFallBack);

		/// <include file='iscwrapper.xml' path='ISConnection/GetFilesEx/*'/>
		AlraLios.Enterprise.Files GetFilesEx(string bstrLocale, AlraLios.Enterprise.CeLocaleOptions locOptions);

		/// <include file='iscwrapper.xml' path='ISConnection/GetSourceFiles/*'/>
		AlraLios.Enterprise.Files GetSourceFiles(AlraLios.Enterprise.CeLocaleOptions locOptions);

		/// <include file='iscwrapper.xml' path='ISConnection/UserAlias/*'/>
		string UserAlias
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/UserID/*'/>
		int UserID
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/ApsName/*'/>
		string ApsName
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/LastAccess/*'/>
		System.DateTime LastAccess
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/LastLogon/*'/>
		System.DateTime LastLogon
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/FailedLogonCount/*'/>
		int FailedLogonCount
		{
			get;
		}

		/// <include file='iscwrapper.xml' path='ISConnection/AuthenticationMethod/*'/>
		string AuthenticationMethod
		{
			get;
		}
    }
}
