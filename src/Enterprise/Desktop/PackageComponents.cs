using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise.Desktop
{
	/// <summary>
	/// Interface that provides strongly typed access to AlraLios.Enterprise.Desktop.Internal.PackageComponents 
	/// </summary>
	public interface ISPackageComponents
	{
		/// <summary>
		/// The index is passed unchanged to the COM collection, so whether it takes a position, a
		/// name or both is decided there.
		/// </summary>
		string this[object index] {get;}
		int Count {get;}
	}

	/// <summary>
	/// Provides access to a collection of package component strings.
	/// </summary>
	/// <remarks>
	/// The Enumerator allows for iteration using 'foreach' and returns the component strings.
	/// </remarks>
	public partial class PackageComponents : MarshalByRefObject, IDisposable, IEnumerable, ISPackageComponents
	{
		private AlraLios.Enterprise.Desktop.Internal.ISPackageComponents m_Impl;
		#region Object interface
		internal ISPackageComponents Interface 
		{
			get 
			{				
				// A fresh typed RCW is made from the IUnknown so the returned wrapper can be
				// disposed without releasing m_Impl; the extra IUnknown reference is released
				// right away.
				IntPtr pIUnk = Marshal.GetIUnknownForObject( m_Impl );
				Object o = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(pIUnk, m_Impl.GetType()) : m_Impl);
				Marshal.Release(pIUnk);
				return new PackageComponents((AlraLios.Enterprise.Desktop.Internal.ISPackageComponents) o);
			}
		}
		#endregion

		#region Typed Classes
		public AlraLios.Enterprise.Desktop.Internal.PackageComponents COM_CLASS 
		{
			get {return (Internal.PackageComponents) m_Impl;}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISPackageComponents COM_INTERFACE
		{
			get {return m_Impl;}
		}
		#endregion

		#region Constructors
		internal PackageComponents(Desktop.Internal.ISPackageComponents impl)
		{
			// keep the Implementation object
			m_Impl = impl;
		}
		
		/// <summary>
		/// Only accepts a PackageComponents instance; any other ISPackageComponents implementation
		/// throws InvalidCastException on the cast.
		/// </summary>
		public PackageComponents(ISPackageComponents impl)
		{
			// keep the Implementation object
			AlraLios.Enterprise.Desktop.Internal.ISPackageComponents src = ((PackageComponents)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && Marshal.IsComObject(src))
			{
				IntPtr unk = Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISPackageComponents)Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				Marshal.Release(unk);
			}
			m_Impl = src;
		}
		#endregion

		/// <summary>
		/// The finalizer releases the COM object if Dispose was never called.
		/// </summary>
		~PackageComponents()
		{
			Dispose();
		}

		#region Methods / Properties
		public IEnumerator GetEnumerator()
        {
			// The enumerator comes through EnumeratorToEnumVariantMarshaler and yields the
			// component strings; m_Impl is not checked, so calling this after Dispose throws
			// NullReferenceException rather than ObjectDisposedException.
			System.Collections.IEnumerator retVal = (System.Collections.IEnumerator) m_Impl.GetEnumerator();
			// Keeps the RCW reachable until the COM call has returned, so the finalizer cannot
			// release it mid-call.
			System.GC.KeepAlive(m_Impl);
			return retVal;
		}
		
		public virtual void Dispose()
		{
			// release implementation object
			if (m_Impl != null)
			{
				// ReleaseComObject drops this RCW's reference count by this wrapper's reference;
				// wrappers built by the public constructor hold their own.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			// Safe to call repeatedly: m_Impl is nulled, so a second call does nothing but
			// suppress finalization again.
			System.GC.SuppressFinalize(this);
		}

		public string this[object index]
		{
			get
			{
				if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
				string retVal = (string) m_Impl[index];
				return retVal;
			}
		}
		public int Count
		{
			get 
			{
				if (m_Impl==null) throw new System.ObjectDisposedException(this.GetType().ToString());
				int retVal = (int) m_Impl.Count;
				System.GC.KeepAlive(m_Impl);
				return retVal;
			}
		}
		#endregion Methods / Properties
	}
}
