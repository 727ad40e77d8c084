/*
 * Wraps a COM list of value ranges in a disposable managed class. AddInteger and AddDouble create
 * a range on the object and return it as a new ValidRange, and GetItem reads one by index. Remove
 * hands a range back to the object, and Count reports the size. m_Impl holds this wrapper's
 * reference until Dispose or the finalizer releases it, after which every list member throws
 * ObjectDisposedException.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ValidRanges
	//
	public partial class ValidRanges : MarshalByRefObject, System.IDisposable, IValidRanges
	{
		/// <summary>
		/// Null after Dispose. It serves as the disposed flag.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IValidRanges m_Impl;
		internal IValidRanges Interface
		{
			get
			{
				// Gives an independent ValidRanges over the same object, with its own count to
				// release. Release undoes the AddRef from GetIUnknownForObject.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ValidRanges((AlraLios.Enterprise.Desktop.Internal.IValidRanges)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ValidRanges COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ValidRanges)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IValidRanges COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// ConfigProperty.get_ValidRanges creates instances this way, and this wrapper takes over
		/// the returned reference.
		/// </summary>
		internal ValidRanges(AlraLios.Enterprise.Desktop.Internal.IValidRanges impl)
		{
			m_Impl=impl;
		}

		/// <summary>
		/// Only another ValidRanges is accepted. The new wrapper holds its own reference to the COM
		/// object, so disposing either one leaves the other usable.
		/// </summary>
		public ValidRanges(IValidRanges impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRanges src = ((ValidRanges)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IValidRanges)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ValidRanges()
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

		public ValidRange AddInteger(int lMin, int lMax)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRange tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			tmp=m_Impl.AddInteger(lMin,lMax);
			GC.KeepAlive(m_Impl);
			// A null result stays null. Otherwise each new ValidRange owns a reference and should
			// be disposed by the caller.
			if (tmp==null)return null;
			else return new ValidRange(tmp);
		}


		public ValidRange AddDouble(double dblMin, double dblMax)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRange tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			tmp=m_Impl.AddDouble(dblMin,dblMax);
			GC.KeepAlive(m_Impl);
			if (tmp==null)return null;
			else return new ValidRange(tmp);
		}


		public void Remove(ValidRange ppIValidRangeObj)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// Passes the range's COM_CLASS, so ppIValidRangeObj must be non-null, and a disposed
			// range passes null. Remove does not dispose the managed ValidRange; the caller still
			// does.
			m_Impl.Remove(ppIValidRangeObj.COM_CLASS);
			GC.KeepAlive(m_Impl);
		}


		public ValidRange GetItem(int lIndex)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRange tmp;
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());
			// lIndex goes to the interface's indexer unchanged. The index base is whatever the
			// object uses.
			tmp=m_Impl[lIndex];
			GC.KeepAlive(m_Impl);
			if (tmp==null)return null;
			else return new ValidRange(tmp);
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
