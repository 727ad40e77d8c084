/*
 * Wraps a COM list of permitted values in a disposable managed class whose members add, remove,
 * read by index and count entries. Values pass through as plain objects with no conversion. Every
 * call goes through m_Impl, which Dispose or the finalizer releases and clears, and later calls
 * then throw ObjectDisposedException.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ValidValues
	//
	public partial class ValidValues : MarshalByRefObject, System.IDisposable, IValidValues
	{
		/// <summary>
		/// Null after Dispose. Each member tests it before calling through.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IValidValues m_Impl;
		internal IValidValues Interface
		{
			get
			{
				// Returns a second wrapper with its own count on the same object. Release balances
				// the AddRef from GetIUnknownForObject.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ValidValues((AlraLios.Enterprise.Desktop.Internal.IValidValues)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ValidValues COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ValidValues)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IValidValues COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// ConfigProperty.ValidValues creates instances this way, adopting the returned reference
		/// without adding one.
		/// </summary>
		internal ValidValues(AlraLios.Enterprise.Desktop.Internal.IValidValues impl)
		{
			m_Impl=impl;
		}

		/// <summary>
		/// Accepts only another ValidValues; each wrapper holds and releases its own reference to the native object.
		/// </summary>
		public ValidValues(IValidValues impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidValues src=((ValidValues)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if(src!=null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src=(AlraLios.Enterprise.Desktop.Internal.IValidValues)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl=src;
		}

		~ValidValues()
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

		public void Add(object vtValue)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			m_Impl.Add(vtValue);
			GC.KeepAlive(m_Impl);
		}


		public void Remove(object vtIndex)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// vtIndex is an object and is passed through unchanged, while GetItem takes an int.
			m_Impl.Remove(vtIndex);
			GC.KeepAlive(m_Impl);
		}


		public object GetItem(int lIndex)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// Items come back as the objects the COM call returns; they are not wrapped or
			// converted.
			object returnValue=m_Impl[lIndex];
			GC.KeepAlive(m_Impl);
			return returnValue;
		}


		public int Count
		{
			get
			{
				if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

				int returnValue=m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
		}
	}
}
