/*
 * Wraps a single COM security-limit object with a read-write Value and Inherited flag and a
 * read-only ID, UseMaximumValue and Description. Each property checks for disposal, forwards to
 * m_Impl and keeps the runtime wrapper alive until the call returns. The Interface property shares
 * the existing runtime wrapper, whereas the public copy constructor takes a unique one, so
 * disposing such a copy does not touch the count held by its source.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class SecurityLimit : MarshalByRefObject, IDisposable, ISSecurityLimit
	{
		/// <summary>
		/// The interface that every property forwards to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISSecurityLimit m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISSecurityLimit Interface
		{
			get 
			{
				// This lookup returns the shared runtime wrapper, so the SecurityLimit built from
				// it and this one release the same wrapper.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new SecurityLimit((Internal.ISSecurityLimit) comInt);
			}
		}

		#endregion

		#region C++ style methods

		public Internal.SecurityLimit COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.SecurityLimit class,
				// and gives null after Dispose.
				return (Internal.SecurityLimit)m_Impl;
			}
		}
		public Internal.ISSecurityLimit COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal SecurityLimit(Internal.ISSecurityLimit impl)
		{
			m_Impl = impl;
		}

		public SecurityLimit(ISSecurityLimit impl)
		{
			// impl must be a SecurityLimit instance, or this cast throws InvalidCastException.
			Internal.ISSecurityLimit source = ((SecurityLimit)impl).COM_INTERFACE;
			// Takes a separate runtime wrapper so each SecurityLimit releases only its own.
			IntPtr pComInt = Marshal.GetIUnknownForObject(source);
			try
			{
				// If the cast throws, the finally block still returns the IUnknown count taken
				// above.
				m_Impl = (Internal.ISSecurityLimit) (Marshal.IsComObject(source) ? Marshal.GetUniqueObjectForIUnknown(pComInt) : source);
			}
			finally
			{
				Marshal.Release(pComInt);
			}
			// Keeps the source wrapper reachable until the copy is complete, so its finalizer
			// cannot release the COM object part-way through.
			System.GC.KeepAlive(impl);
		}

		/// <summary>
		/// Finalizer that calls Dispose so the wrapper's count is released without an explicit
		/// call.
		/// </summary>
		~SecurityLimit()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Releases only this instance's runtime wrapper, then nulls the field so a second
                // Dispose does nothing.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Property Get and Set Methods

		 
		public int Value 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				int ret = m_Impl.Value;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// The value is written directly to the COM object, and nothing is cached on this
				// side.
				m_Impl.Value = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		public bool Inherited 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.Inherited;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				m_Impl.Inherited = value;
				System.GC.KeepAlive(m_Impl);
			}
		}
		
		public int ID 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				int ret = m_Impl.ID;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		public bool UseMaximumValue 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.UseMaximumValue;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		
		public string Description 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				string ret = m_Impl.Description;
				System.GC.KeepAlive(m_Impl);
				return ret;
			}
		}
		#endregion

	}
}
