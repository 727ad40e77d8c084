/*
 * Receives notifications through the _ISCRReportDefControllerEvents interface and hands each one
 * to the matching public delegate field, passing the arguments unchanged. Callers assign those
 * fields after construction. Any event whose delegate is still null is dropped, so a caller may
 * subscribe to only some of the events.
 */
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// FHidden keeps the type out of type-library browsing, and ClassInterfaceType.None means COM
	/// sees only the implemented event interface, not a generated class interface.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _ISCRReportDefControllerEvents_SinkHelper : _ISCRReportDefControllerEvents 
	{
		public _ISCRReportDefControllerEvents_OnChangedEventHandler m_OnChangedDelegate;
		public _ISCRReportDefControllerEvents_OnAddedEventHandler m_OnAddedDelegate;
		public _ISCRReportDefControllerEvents_OnRemovedEventHandler m_OnRemovedDelegate;
		public _ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler m_OnObjectBoundChangedDelegate;
		/// <summary>
		/// Set to zero on construction. No method in this class reads or changes it.
		/// </summary>
		public int m_dwCookie;

		internal _ISCRReportDefControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChangedDelegate = null;
			m_OnAddedDelegate = null;
			m_OnRemovedDelegate = null;
			m_OnObjectBoundChangedDelegate = null;
		}

		public void OnChanged(CaReportDefTypeEnum A_1, object A_2)
		{
			// The null check lets this event arrive before any handler is attached, or with none
			// attached, without throwing.
			if ((m_OnChangedDelegate != null))
			{
				m_OnChangedDelegate(A_1, A_2);
			}
		}

		public void OnAdded(CaReportDefTypeEnum A_1, object A_2)
		{
			if ((m_OnAddedDelegate != null))
			{
				m_OnAddedDelegate(A_1, A_2);
			}
		}

		public void OnRemoved(CaReportDefTypeEnum A_1, object A_2, bool A_3)
		{
			if ((m_OnRemovedDelegate != null))
			{
				m_OnRemovedDelegate(A_1, A_2, A_3);
			}
		}

		public void OnObjectBoundChanged(CaReportDefTypeEnum A_1, object A_2, int A_3, int A_4, int A_5, int A_6)
		{
			if ((m_OnObjectBoundChangedDelegate != null))
			{
				m_OnObjectBoundChangedDelegate(A_1, A_2, A_3, A_4, A_5, A_6);
			}
		}
	}
}
