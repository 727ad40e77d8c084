/*
 * Wraps a single COM security-right object with a read-write Granted flag and a read-only ID,
 * Owner, Inherited and Description. Every property checks that the object has not been disposed,
 * forwards to m_Impl, and keeps the runtime wrapper alive until the call returns. Both the
 * Interface property and the public copy constructor reuse the object's shared runtime wrapper, so
 * each copy's Dispose drops one count on that wrapper.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
	public partial class SecurityRight : MarshalByRefObject, IDisposable, ISSecurityRight
	{
		/// <summary>
		/// The interface that every property forwards to; it is null after Dispose.
		/// </summary>
		private AlraLios.Enterprise.Internal.ISSecurityRight m_Impl;
		#region C# Interface Methods

		//this is necessary to return native .NET Interface object when necessary
		internal ISSecurityRight Interface
		{
			get 
			{
				// Looks up the shared runtime wrapper with a temporary IUnknown count that is
				// returned on the next line.
				IntPtr pComInt = Marshal.GetIUnknownForObject(m_Impl);
				object comInt = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pComInt, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pComInt);

				return new SecurityRight((Internal.ISSecurityRight) comInt);
			}
		}

		#endregion

		#region C++ style methods

		public Internal.SecurityRight COM_CLASS
		{
			get
			{
				// Throws InvalidCastException if m_Impl is not the Internal.SecurityRight class,
				// and yields null after Dispose.
				return (Internal.SecurityRight)m_Impl;
			}
		}
		public Internal.ISSecurityRight COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}		
		
		internal SecurityRight(Internal.ISSecurityRight impl)
		{
			m_Impl = impl;
		}

		public SecurityRight(ISSecurityRight impl)
		{
			// impl must be a SecurityRight instance, or this cast throws InvalidCastException.
			Internal.ISSecurityRight src = ((SecurityRight)impl).COM_INTERFACE;
			// Maps the interface pointer back to its runtime wrapper, which adds one count that
			// this instance's Dispose balances.
			IntPtr pComInt = Marshal.GetIUnknownForObject(src);
			m_Impl = (Internal.ISSecurityRight) (Marshal.IsComObject(src) ? Marshal.GetTypedObjectForIUnknown(pComInt, src.GetType()) : src);
			Marshal.Release(pComInt);
		}

		/// <summary>
		/// Finalizer that falls back to Dispose for instances that are never disposed.
		/// </summary>
		~SecurityRight()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
                // Drops one count on the runtime wrapper and nulls the field, so later property
                // calls throw ObjectDisposedException.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

		#endregion

		#region Property Get and Set Methods

		 
		public bool Granted 
		{
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.Granted;
				System.GC.KeepAlive(m_Impl);
				return ret;
			} 
			set 
			{ 
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				// Granted is the only property that can be set, and the write goes straight to the
				// COM object.
				m_Impl.Granted = value;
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
		public bool Owner 
		{ 
			get 
			{
				if (m_Impl == null) throw new ObjectDisposedException (this.GetType().ToString());
				bool ret = m_Impl.Owner;
				System.GC.KeepAlive(m_Impl);
				return ret;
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
