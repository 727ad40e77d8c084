/*
 * Wraps a page-server connection COM object behind the public ISPageServerConnection interface and
 * holds it in m_Impl until Dispose or the finalizer releases it. For COM objects, the public
 * constructor and the Interface getter give each new wrapper its own runtime-callable wrapper
 * reference. The property getters throw ObjectDisposedException once m_Impl is null.
 */
namespace AlraLios.Enterprise.Admin
{
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.Internal;

  public partial class PageServerConnection : System.MarshalByRefObject, System.IDisposable, AlraLios.Enterprise.Admin.ISPageServerConnection
	{
		private AlraLios.Enterprise.Admin.Internal.ISPageServerConnection m_Impl;
		internal AlraLios.Enterprise.Admin.ISPageServerConnection Interface
		{
			get
			{
        // GetIUnknownForObject adds a reference to the IUnknown, and the Release below balances it
        // once the typed object is obtained.
        IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				Object tempObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);

				// Uses the internal constructor, so the object obtained above is stored directly
				// without another IUnknown round trip.
				Object impl = new AlraLios.Enterprise.Admin.PageServerConnection((AlraLios.Enterprise.Admin.Internal.ISPageServerConnection)tempObject);
				
			  return (AlraLios.Enterprise.Admin.ISPageServerConnection)impl;
			}
		}

    public AlraLios.Enterprise.Admin.Internal.PageServerConnection COM_CLASS
		{
			get
			{
				// Returns null after Dispose.
				return (AlraLios.Enterprise.Admin.Internal.PageServerConnection)m_Impl;
			}
		}

    public AlraLios.Enterprise.Admin.Internal.ISPageServerConnection COM_INTERFACE
		{
			get
			{
				return m_Impl;	
			}
		}

		internal PageServerConnection(AlraLios.Enterprise.Admin.Internal.ISPageServerConnection impl)
		{
			m_Impl = impl;
		}

    public PageServerConnection(AlraLios.Enterprise.Admin.ISPageServerConnection impl)
    {
      // Throws InvalidCastException if impl is some other ISPageServerConnection implementation;
      // an inner object that is not a COM object is shared as is.
      AlraLios.Enterprise.Admin.Internal.ISPageServerConnection src = ((AlraLios.Enterprise.Admin.PageServerConnection)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
        src = (AlraLios.Enterprise.Admin.Internal.ISPageServerConnection)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      m_Impl = src;
    }
    
		/// <summary>
		/// Runs only when Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~PageServerConnection()
		{
			Dispose();
		}
    
    /// <summary>
    /// Breaks the binding between the proxy and the server and releases all references to the proxy.
    /// </summary>
    public virtual void Dispose()
		{
			// A second Dispose finds m_Impl null and only repeats SuppressFinalize.
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
      
			GC.SuppressFinalize(this);
		}

		public string ServerName
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(this.GetType().ToString());

				string str = m_Impl.ServerName;
				// Reading m_Impl here keeps this wrapper reachable until the COM call has
				// returned, so the finalizer cannot release the object during the call.
				GC.KeepAlive(m_Impl);
				return str;
			}
		}

    public int Connections
    {
      get
      {
        if (m_Impl == null)
          throw new ObjectDisposedException(this.GetType().ToString());

        // Uses the same disposal check and KeepAlive step as ServerName.
        int i = m_Impl.Connections;
        GC.KeepAlive(m_Impl);
        return i;
      }
    }
  }
}
