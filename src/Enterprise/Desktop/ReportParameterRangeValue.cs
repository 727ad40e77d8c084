/*
 * Exposes an internal range-value object, which may be a COM object, as a public disposable
 * wrapper over the ReportParameterValue base. The constructor takes a COM reference separate from
 * the base's, and Dispose releases this class's reference before the base's. Every property first
 * throws ObjectDisposedException once the wrapped object is gone, then forwards to it and keeps it
 * alive until the call returns. Bound values come back as new single-value wrappers, and Interface
 * hands out a fresh range wrapper over the same object.
 */
namespace AlraLios.Enterprise.Desktop {
	using System;
	using System.Runtime.InteropServices;
	using AlraLios.Enterprise.Desktop.Internal;
	
	public partial class  ReportParameterRangeValue : AlraLios.Enterprise.Desktop.ReportParameterValue,System.IDisposable, AlraLios.Enterprise.Desktop.ISReportParameterRangeValue {
		private AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue m_Impl;
		internal  AlraLios.Enterprise.Desktop.ISReportParameterRangeValue Interface {
			get {
				// GetIUnknownForObject adds a reference, which the Release below balances once the
				// typed object exists; the new wrapper's constructor then takes its own reference.
				IntPtr comPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object obj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(comPtr,m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(comPtr);
				return new AlraLios.Enterprise.Desktop.ReportParameterRangeValue((AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue)obj);
			}
		}
	
	
		public AlraLios.Enterprise.Desktop.Internal.ReportParameterRangeValue COM_CLASS {
			// The cast goes through object and fails with InvalidCastException when the wrapped
			// object is not that class; after Dispose it returns null.
			get {return (AlraLios.Enterprise.Desktop.Internal.ReportParameterRangeValue)(object)m_Impl;}
		}
	
	
		public AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue COM_INTERFACE {
			get {return m_Impl;}
		}
	
	
		internal ReportParameterRangeValue(AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue impl) : base((AlraLios.Enterprise.Desktop.Internal.ISReportParameterValue)impl) {
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				// Balances the reference added by GetIUnknownForObject, leaving only the one held
				// by the typed object.
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		/// <summary>
		/// The finalizer runs the same cleanup; Dispose suppresses finalization, so the release
		/// does not run twice through this path.
		/// </summary>
		~ReportParameterRangeValue() { Dispose(); }
		public override void Dispose() { 
			if (m_Impl != null)	
			{
				// Managed implementations are not COM objects and are simply dropped rather than
				// released.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); 
				// Clearing the field makes a repeated Dispose skip the release and makes every
				// later property access throw.
				m_Impl = null;
			}
			// The base then releases the reference it kept for the same object.
			base.Dispose();
			System.GC.SuppressFinalize(this);
		}
	
	
		public bool IncludesUpperBound {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				// KeepAlive stops the finalizer from releasing the object while the call into it
				// is still running.
				bool val = m_Impl.IncludesUpperBound;System.GC.KeepAlive(m_Impl);return val;
			}
			set {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.IncludesUpperBound = value;System.GC.KeepAlive(m_Impl);
			}
		}
	
	
		public bool IncludesLowerBound {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool val = m_Impl.IncludesLowerBound;System.GC.KeepAlive(m_Impl);return val;
			}
			set {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.IncludesLowerBound = value;System.GC.KeepAlive(m_Impl);
			}
		}
	
	
		public bool HasNoUpperBound {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool val = m_Impl.HasNoUpperBound;System.GC.KeepAlive(m_Impl);return val;
			}
			set {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.HasNoUpperBound = value;System.GC.KeepAlive(m_Impl);
			}
		}
	
	
		public bool HasNoLowerBound {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				bool val = m_Impl.HasNoLowerBound;System.GC.KeepAlive(m_Impl);return val;
			}
			set {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				m_Impl.HasNoLowerBound = value;System.GC.KeepAlive(m_Impl);
			}
		}
	
	
		public AlraLios.Enterprise.Desktop.ReportParameterSingleValue FromValue {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue val = m_Impl.FromValue;System.GC.KeepAlive(m_Impl);
				// A null bound from the wrapped object is returned as null; otherwise every read
				// builds a new wrapper rather than reusing one.
				if (val == null) return null; else return new AlraLios.Enterprise.Desktop.ReportParameterSingleValue(val);
			}
		}
	
	
		public AlraLios.Enterprise.Desktop.ReportParameterSingleValue ToValue {
			get {
				if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue val = m_Impl.ToValue;System.GC.KeepAlive(m_Impl);
				if (val == null) return null; else return new AlraLios.Enterprise.Desktop.ReportParameterSingleValue(val);
			}
		}
	}
}
