/*
 * Defines two hidden event-sink classes for COM interop: the print-output sink forwards each
 * OnChanged and OnChanging callback to an optional delegate field, and the subreport sink holds
 * only a cookie.
 */
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISCRSubreportControllerEvents_SinkHelper : _ISCRSubreportControllerEvents
	{
		public int m_dwCookie;

		internal _ISCRSubreportControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISCRPrintOutputControllerEvents_SinkHelper : _ISCRPrintOutputControllerEvents
	{
		public _ISCRPrintOutputControllerEvents_OnChangedEventHandler m_OnChangedDelegate;

		public _ISCRPrintOutputControllerEvents_OnChangingEventHandler m_OnChangingDelegate;

		public int m_dwCookie;

		public void OnChanged(object A_1)
		{
			// A null delegate makes the callback a no-op.
			if (m_OnChangedDelegate != null)
			{
				m_OnChangedDelegate(A_1);
			}
		}

		public void OnChanging(object A_1, ref int A_2, ref object A_3)
		{
			if (m_OnChangingDelegate != null)
			{
				// When no delegate is set, A_2 and A_3 return unchanged; otherwise the handler's
				// out parameters overwrite them.
				m_OnChangingDelegate(A_1, out A_2, out A_3);
			}
		}

		internal _ISCRPrintOutputControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChangedDelegate = null;
			m_OnChangingDelegate = null;
		}
	}
}
