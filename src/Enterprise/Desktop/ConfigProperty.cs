/*
 * Exposes one configuration property of a COM object as a disposable managed class. Each member
 * checks that the object is still held and forwards to the interface. Plain values are returned
 * directly, while returned range and value lists are wrapped in new ValidRanges and ValidValues
 * objects. The wrapper owns one reference in m_Impl, released by Dispose or the finalizer, and
 * afterwards the forwarding members throw ObjectDisposedException. Wrappers built from another
 * ConfigProperty take their own reference, so several managed wrappers can share one object and be
 * disposed independently.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ConfigProperty
	//
	public partial class ConfigProperty : MarshalByRefObject, System.IDisposable, IConfigProperty
	{
		/// <summary>
		/// Null after Dispose. Every forwarding member tests it before calling through.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IConfigProperty m_Impl;
		internal IConfigProperty Interface
		{
			get
			{
				// Builds an independent wrapper. The IUnknown taken here is resolved back into a
				// typed object, giving the new ConfigProperty its own count to release, and
				// Release undoes the AddRef from GetIUnknownForObject. For a managed
				// implementation the same instance is reused.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ConfigProperty((AlraLios.Enterprise.Desktop.Internal.IConfigProperty)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ConfigProperty COM_CLASS
		{
			get
			{
				// Direct cast of the held interface. It yields null after Dispose and throws
				// InvalidCastException if the object is not of the internal class type.
				return (AlraLios.Enterprise.Desktop.Internal.ConfigProperty)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IConfigProperty COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Stores impl as is, so this wrapper takes over the reference produced by the returning
		/// COM call instead of adding one.
		/// </summary>
		internal ConfigProperty(AlraLios.Enterprise.Desktop.Internal.IConfigProperty impl)
		{
			m_Impl=impl;
		}

		/// <summary>
		/// Requires a ConfigProperty instance; the cast throws for other implementations. The new
		/// wrapper holds its own reference to the COM object, so disposing either one leaves the
		/// other usable.
		/// </summary>
		public ConfigProperty(IConfigProperty impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IConfigProperty src = ((ConfigProperty)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IConfigProperty)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ConfigProperty()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			// Only a COM object is released; a managed implementation is simply dropped. Clearing
			// the field makes a second Dispose a no-op and turns later calls into
			// ObjectDisposedException.
			if(m_Impl!=null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl=null;
			}

			// Runs on every call, even when already disposed, so the finalizer does not run after
			// an explicit Dispose.
			GC.SuppressFinalize(this);
		}

		public string Value
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				string returnValue=m_Impl.Value;
				// Keeps the runtime callable wrapper reachable until the COM call has returned.
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				// The setter forwards value unchanged, null included. Nothing is validated on the
				// managed side.
				m_Impl.Value=value;
				GC.KeepAlive(m_Impl);
			}
		}


		/// <summary>
		/// Reading and writing Is_Final go through the separate methods get_Is_Final and
		/// put_Is_Final rather than a property.
		/// </summary>
		public bool get_Is_Final()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			bool returnValue=m_Impl.get_Is_Final();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public string Name
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				string returnValue=m_Impl.Name;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.Name=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public int put_ErrorInfo(object vtBadValue)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// Passes vtBadValue through as an object and returns the integer result of the COM
			// call unchanged.
			int returnValue=m_Impl.put_ErrorInfo(vtBadValue);
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public void RemoveErrorInfo()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.RemoveErrorInfo();
			GC.KeepAlive(m_Impl);
		}

		public bool HasValidRanges()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			bool returnValue=m_Impl.HasValidRanges();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public ValidRanges get_ValidRanges()
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRanges tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			tmp=m_Impl.get_ValidRanges();
			GC.KeepAlive(m_Impl);
			// A null range list yields null. Otherwise each call wraps the result in a new
			// ValidRanges that owns a reference and should be disposed by the caller.
			if (tmp==null)return null;
			else return new ValidRanges(tmp);
		}

		public bool HasValidValues()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			bool returnValue=m_Impl.HasValidValues();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public bool RequiresRestart
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				bool returnValue=m_Impl.RequiresRestart;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.RequiresRestart=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public int ConstructorArgIndex
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.ConstructorArgIndex;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.ConstructorArgIndex=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public bool Persists
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				bool returnValue=m_Impl.Persists;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.Persists=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public bool Defaultable
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				bool returnValue=m_Impl.Defaultable;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.Defaultable=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public void put_Is_Final(bool vtbIsFinal)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.put_Is_Final(vtbIsFinal);
			GC.KeepAlive(m_Impl);
		}


		public object ValueEx
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				// Object-typed access. The getter returns whatever the COM call yields, with no
				// conversion.
				object returnValue=m_Impl.ValueEx;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set				
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
 
				m_Impl.ValueEx=value;
				GC.KeepAlive(m_Impl);
			}
		}


		public bool IsOverridden
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				bool returnValue=m_Impl.IsOverridden;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}


		public int ErrorId
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.ErrorId;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}


		public object BadValue
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				object returnValue=m_Impl.BadValue;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}


		public ValidValues ValidValues
		{
			get
			{
				AlraLios.Enterprise.Desktop.Internal.IValidValues tmp;
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
				tmp=m_Impl.ValidValues;
				GC.KeepAlive(m_Impl);
				// Follows the same rule as get_ValidRanges: null stays null, and each read creates
				// a fresh ValidValues wrapper for the caller to dispose.
				if (tmp==null)return null;
				else return new ValidValues(tmp);
			}
		}


		public int Order
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.Order;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}


		public int Group
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.Group;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}

		public string GetDisplayName(int localeID)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// The display name is read through the interface's indexer keyed by localeID, while
			// GetDescription below calls get_Description with its localeID.
			string returnValue=m_Impl[localeID];
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public string GetDescription(int localeID)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			string returnValue=m_Impl.get_Description(localeID);
			GC.KeepAlive(m_Impl);
			return returnValue;
		}

		public object DefaultValue
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				object returnValue=m_Impl.DefaultValue;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}
	}
}
