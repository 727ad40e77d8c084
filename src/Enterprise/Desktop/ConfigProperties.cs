/*
 * Wraps a COM collection of configuration properties in a disposable managed class. Each call
 * checks that the object is still held, forwards to the held interface, and wraps any returned
 * property in a ConfigProperty. The wrapper owns one reference to the runtime callable wrapper in
 * m_Impl. Dispose or the finalizer releases that reference and clears the field, after which Add,
 * GetItem, Reset and PropNames throw ObjectDisposedException.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ConfigProperties
	//
	public partial class ConfigProperties : MarshalByRefObject, System.IDisposable, IConfigProperties
	{
		/// <summary>
		/// Null once disposed. The field doubles as the disposed flag that each forwarding member
		/// tests.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IConfigProperties m_Impl;
		internal IConfigProperties Interface
		{
			get
			{
				// Returns a second wrapper over the same object. The IUnknown taken here is
				// resolved back into a typed object, so the new wrapper's Dispose releases its own
				// count. Release balances the AddRef that GetIUnknownForObject made, and a managed
				// implementation is shared as is.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ConfigProperties((AlraLios.Enterprise.Desktop.Internal.IConfigProperties)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ConfigProperties COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ConfigProperties)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IConfigProperties COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Stores impl without taking another reference, so this wrapper takes over the reference
		/// that the returning COM call handed back.
		/// </summary>
		internal ConfigProperties(AlraLios.Enterprise.Desktop.Internal.IConfigProperties impl)
		{
			m_Impl=impl;
		}

		/// <summary>
		/// Only another ConfigProperties is accepted. The new wrapper holds its own reference to
		/// the COM object, so disposing either one leaves the other usable.
		/// </summary>
		public ConfigProperties(IConfigProperties impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IConfigProperties src = ((ConfigProperties)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IConfigProperties)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ConfigProperties()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if(m_Impl!=null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl=null;
			}

			GC.SuppressFinalize(this);
		}

		public ConfigProperty Add(string bstrName)
		{
			AlraLios.Enterprise.Desktop.Internal.IConfigProperty tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			tmp=m_Impl.Add(bstrName);
			// Keeps the runtime callable wrapper reachable until the COM call above has returned.
			GC.KeepAlive(m_Impl);
			// A null result stays null rather than becoming a wrapper whose every call would throw
			// ObjectDisposedException.
			if (tmp==null)return null;
			else return new ConfigProperty(tmp);
		}


		public ConfigProperty GetItem(string bstrPropName)
		{
			AlraLios.Enterprise.Desktop.Internal.IConfigProperty tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			tmp=m_Impl[bstrPropName];
			GC.KeepAlive(m_Impl);
			if (tmp==null)return null;
			else return new ConfigProperty(tmp);
		}


		public void Reset()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.Reset();
			GC.KeepAlive(m_Impl);
		}


		public object PropNames
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				object returnValue=m_Impl.PropNames;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}
	}
}
