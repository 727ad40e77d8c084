/*
 * Wraps a COM configured-container object in a disposable managed class. Six members are
 * argument-less calls forwarded straight to the object. Five getters hand out related property
 * collections, and each read wraps the result in a new managed wrapper. Every forwarding member
 * checks m_Impl first and throws ObjectDisposedException once Dispose or the finalizer has
 * released and cleared it.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ConfiguredContainer
	//
	public partial class ConfiguredContainer : MarshalByRefObject, System.IDisposable, IConfiguredContainer
	{
		/// <summary>
		/// Null after Dispose. The field is also the disposed marker.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer m_Impl;
		internal IConfiguredContainer Interface
		{
			get
			{
				// Returns an independent wrapper over the same object. The IUnknown is resolved
				// back into a typed object so the new wrapper has its own count to release, and
				// Release balances the AddRef from GetIUnknownForObject.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ConfiguredContainer((AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer COM_CLASS
		{
			get
			{
				// Direct cast of the held interface. It gives null after Dispose and throws
				// InvalidCastException if the object is not of the internal class type.
				return (AlraLios.Enterprise.Desktop.Internal.ConfiguredContainer)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Adopts impl without adding a reference, so this wrapper's Dispose releases the one the
		/// caller received.
		/// </summary>
		internal ConfiguredContainer(AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer impl)
		{
			m_Impl=impl;
		}

		public ConfiguredContainer(IConfiguredContainer impl)
		{
			// The new wrapper holds its own reference to the COM object, so disposing either one
			// leaves the other usable.
			AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer src = ((ConfiguredContainer)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IConfiguredContainer)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ConfiguredContainer()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if(m_Impl!=null)
			{
				// ReleaseComObject drops this wrapper's reference; wrappers built by the public
				// constructor hold their own.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl=null;
			}

			// Called even when already disposed, so the finalizer is skipped after any explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}

		public bool IsUsingContainerConfigProps()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// The result comes straight from the object. Nothing is cached in this wrapper, so
			// each call asks again.
			bool returnValue=m_Impl.IsUsingContainerConfigProps();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public void UseCustomConfigProps()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.UseCustomConfigProps();
			GC.KeepAlive(m_Impl);
		}

		public void UseContainerConfigProps()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.UseContainerConfigProps();
			GC.KeepAlive(m_Impl);
		}

		public void ResetToContainerConfigProps()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.ResetToContainerConfigProps();
			GC.KeepAlive(m_Impl);
		}

		public void ResetToFactoryConfigProps()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.ResetToFactoryConfigProps();
			GC.KeepAlive(m_Impl);
		}

		public void SetConfigPropsAsDefaults()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.SetConfigPropsAsDefaults();
			GC.KeepAlive(m_Impl);
		}

		public ServiceContainerConfigProperties ConfigProps
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IServiceContainerConfigProperties tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.ConfigProps;
				GC.KeepAlive(m_Impl);
				// Every read creates a fresh ServiceContainerConfigProperties around the returned
				// interface. Each wrapper owns a reference and should be disposed by the caller,
				// and a null result is passed on as null.
				if (tmp==null)return null;
				else return new ServiceContainerConfigProperties(tmp);
			}
		}


		public ActualConfigProperties ActualConfigProps
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IActualConfigProperties tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.ActualConfigProps;
				GC.KeepAlive(m_Impl);
				// Follows the same wrapping rule as ConfigProps, giving a new
				// ActualConfigProperties per read or null.
				if (tmp==null)return null;
				else return new ActualConfigProperties(tmp);
			}
		}


		public ExecProps ExecProps
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IExecProps tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.ExecProps;
				GC.KeepAlive(m_Impl);
				// Follows the same wrapping rule, giving a new ExecProps per read or null.
				if (tmp==null)return null;
				else return new ExecProps(tmp);
			}
		}


		public StringProps LocalFiles
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IStringProps tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.LocalFiles;
				GC.KeepAlive(m_Impl);
				// Follows the same wrapping rule, giving a new StringProps per read or null.
				if (tmp==null)return null;
				else return new StringProps(tmp);
			}
		}


		public IntegerProps EnabledAuditEvents
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IIntegerProps tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.EnabledAuditEvents;
				GC.KeepAlive(m_Impl);
				// Follows the same wrapping rule, giving a new IntegerProps per read or null.
				if (tmp==null)return null;
				else return new IntegerProps(tmp);
			}
		}


		public int ID
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.ID;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}
	}
}
