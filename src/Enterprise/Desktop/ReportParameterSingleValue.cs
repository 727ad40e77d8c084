using System;
using AlraLios.Enterprise.Desktop;





namespace AlraLios.Enterprise.Desktop
{


	//************************************
	// ReportParameterSingleValue class
	//************************************
	public class ReportParameterSingleValue : ReportParameterValue, IDisposable
	{
		private Internal.ISReportParameterSingleValue m_Impl;
		/// <summary>
		/// Re-queries the same COM object for ISReportParameterSingleValue and returns a fresh
		/// runtime callable wrapper for it.
		/// </summary>
		internal Internal.ISReportParameterSingleValue Interface
		{
			get
			{
				System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,typeof(Internal.ISReportParameterSingleValue)) : m_Impl);
				// GetIUnknownForObject added a reference, so it is released here; the typed
				// wrapper keeps its own reference, so the returned object stays usable.
				System.Runtime.InteropServices.Marshal.Release(ptr);
				return (Internal.ISReportParameterSingleValue)impl;
			}
		}
		/// <summary>
		/// The base is handed the same COM object and this class takes a reference of its own, and
		/// base.Dispose runs after this class releases its own.
		/// </summary>
		internal ReportParameterSingleValue(Internal.ISReportParameterSingleValue impl) : base(impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (Internal.ISReportParameterSingleValue)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		/// <summary>
		/// The finalizer runs on the finalizer thread and goes through the same Dispose path as an
		/// explicit call.
		/// </summary>
		~ReportParameterSingleValue()
		{
			Dispose();
		}

		/// <summary>
		/// Safe to call more than once: the null check means ReleaseComObject runs at most once per
		/// wrapper, and later calls only repeat base.Dispose and SuppressFinalize.
		/// </summary>
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			}
			m_Impl = null;
			base.Dispose();
			System.GC.SuppressFinalize(this);
		}

		public string Value
		{
			get
			{
			// Every member checks for a released object first, so use after Dispose throws
			// ObjectDisposedException instead of calling into a released COM object.
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				string returnValue = m_Impl.Value;
				// KeepAlive holds m_Impl reachable until the COM call has returned, so the
				// finalizer cannot release it in the middle of the call.
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.Value = value;
			GC.KeepAlive(m_Impl);
			}
		}
		public string Description
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				string returnValue = m_Impl.Description;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.Description = value;
			GC.KeepAlive(m_Impl);
			}
		}
		public bool ShowDescriptionOnly
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				bool returnValue = m_Impl.ShowDescriptionOnly;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.ShowDescriptionOnly = value;
			GC.KeepAlive(m_Impl);
			}
		}
	}





#if REPEAT_BUILT_ELSEWHERE // repeat of ReportParameterRangeValue.cs (fuller); that copy is built
	//************************************
	// ReportParameterRangeValue class
	//************************************
	public class ReportParameterRangeValue : ReportParameterValue, IDisposable
	{
		/// <summary>
		/// Same pattern as the single-value wrapper: a new typed wrapper over the same COM object,
		/// with the extra IUnknown reference released at once.
		/// </summary>
		internal ISReportParameterRangeValue Interface
		{
			get
			{
				System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object impl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(ptr,typeof(ISReportParameterRangeValue)) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(ptr);
				return (ISReportParameterRangeValue)impl;
			}
		}
		internal ReportParameterRangeValue(ISReportParameterRangeValue impl) : base(impl)
		{
			// The base keeps impl itself; a COM object gets a reference of its own here, so each
			// Dispose releases only its own.
			if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
				impl = (ISReportParameterRangeValue)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = impl;
		}
		~ReportParameterRangeValue()
		{
			Dispose();
		}

		/// <summary>
		/// Idempotent for the same reason as in the single-value wrapper; the finalizer also lands
		/// here.
		/// </summary>
		public override void Dispose()
		{
			if (m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
			}
			m_Impl = null;
			base.Dispose();
			System.GC.SuppressFinalize(this);
		}

		public bool IncludesUpperBound
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				bool returnValue = m_Impl.IncludesUpperBound;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.IncludesUpperBound = value;
			GC.KeepAlive(m_Impl);
			}
		}
		public bool IncludesLowerBound
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				bool returnValue = m_Impl.IncludesLowerBound;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.IncludesLowerBound = value;
			GC.KeepAlive(m_Impl);
			}
		}
		/// <summary>
		/// The HasNo*Bound flags are stored apart from IncludesUpperBound and IncludesLowerBound;
		/// this wrapper neither checks nor keeps them consistent with each other.
		/// </summary>
		public bool HasNoUpperBound
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				bool returnValue = m_Impl.HasNoUpperBound;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.HasNoUpperBound = value;
			GC.KeepAlive(m_Impl);
			}
		}
		public bool HasNoLowerBound
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				bool returnValue = m_Impl.HasNoLowerBound;
				GC.KeepAlive(m_Impl);
				return returnValue;
			}
			set
			{
			   if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
			  m_Impl.HasNoLowerBound = value;
			GC.KeepAlive(m_Impl);
			}
		}
		/// <summary>
		/// Every read makes a new ReportParameterSingleValue that owns its own wrapper, so the
		/// caller should dispose each one it gets; a null COM result gives null.
		/// </summary>
		public ReportParameterSingleValue FromValue
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				ISReportParameterSingleValue returnValue = m_Impl.FromValue;
				GC.KeepAlive(m_Impl);
				return returnValue == null ? null : new ReportParameterSingleValue(returnValue);
			}
		}
		public ReportParameterSingleValue ToValue
		{
			get
			{
			if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
				ISReportParameterSingleValue returnValue = m_Impl.ToValue;
				GC.KeepAlive(m_Impl);
				return returnValue == null ? null : new ReportParameterSingleValue(returnValue);
			}
		}
	}
#endif
}
