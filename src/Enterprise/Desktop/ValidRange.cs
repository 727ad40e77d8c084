/*
 * Wraps a COM range object in a disposable managed class. The setters pass both bounds to the
 * object in one call. The getters read one bound at a time, in integer or double form. No bound is
 * checked or cached on the managed side, and every forwarding member throws
 * ObjectDisposedException once Dispose or the finalizer has cleared m_Impl.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	//
	// Implementation of: AlraLios.Enterprise.Desktop.ValidRange
	//
	public partial class ValidRange : MarshalByRefObject, System.IDisposable, IValidRange
	{
		/// <summary>
		/// Null once released. Each forwarding member tests it before calling through.
		/// </summary>
		private AlraLios.Enterprise.Desktop.Internal.IValidRange m_Impl;
		internal IValidRange Interface
		{
			get
			{
				// Produces a second wrapper with its own count on the same object. Release
				// balances the AddRef that GetIUnknownForObject made, and a managed implementation
				// is reused as is.
				IntPtr ptr = Marshal.GetIUnknownForObject(m_Impl);
				object re_created = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(ptr,m_Impl.GetType()) : m_Impl);
				Marshal.Release(ptr);
				return new ValidRange((AlraLios.Enterprise.Desktop.Internal.IValidRange)re_created);
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ValidRange COM_CLASS
		{
			get
			{
				return (AlraLios.Enterprise.Desktop.Internal.ValidRange)m_Impl;
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.IValidRange COM_INTERFACE
		{
			get
			{
				return m_Impl;
			}
		}

		/// <summary>
		/// Used by ValidRanges when it returns ranges. It adopts impl without taking an extra
		/// reference.
		/// </summary>
		internal ValidRange(AlraLios.Enterprise.Desktop.Internal.IValidRange impl)
		{
			m_Impl=impl;
		}

		/// <summary>
		/// Only another ValidRange is accepted; the cast throws otherwise. The new wrapper holds its
		/// own reference to the COM object, so disposing either one leaves the other usable.
		/// </summary>
		public ValidRange(IValidRange impl)
		{
			AlraLios.Enterprise.Desktop.Internal.IValidRange src = ((ValidRange)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.IValidRange)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~ValidRange()
		{
			Dispose();
		}

		public virtual void Dispose()
		{
			if(m_Impl!=null)
			{
				// Releases only a COM object, then clears the field so repeated Dispose calls do
				// nothing.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl=null;
			}

			GC.SuppressFinalize(this);
		}

		public int GetMinInteger()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			int returnValue=m_Impl.GetMinInteger();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}


		public double GetMinDouble()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			double returnValue=m_Impl.GetMinDouble();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}


		public int GetMaxInteger()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			int returnValue=m_Impl.GetMaxInteger();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}


		public double GetMaxDouble()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			double returnValue=m_Impl.GetMaxDouble();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}


		public void SetIntegerRange(int lMin, int lMax)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// lMin and lMax reach the object exactly as given. With no order check here, a call
			// such as (10, 5) is passed on unchanged.
			m_Impl.SetIntegerRange(lMin,lMax);
			GC.KeepAlive(m_Impl);
		}


		public void SetDoubleRange(double dblMin, double dblMax)
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			// The double bounds are likewise forwarded unchanged. Validation, if any, happens in
			// the object.
			m_Impl.SetDoubleRange(dblMin,dblMax);
			GC.KeepAlive(m_Impl);
		}


		public bool IsDouble()
		{
			if (m_Impl==null)throw new System.ObjectDisposedException(this.GetType().ToString());

			bool returnValue=m_Impl.IsDouble();
			GC.KeepAlive(m_Impl);
			return returnValue;
		}
	}
}
