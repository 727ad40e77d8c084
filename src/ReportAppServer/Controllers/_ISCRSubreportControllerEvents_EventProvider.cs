/*
 * Holds a COM connection point container for the subreport controller events. Init looks up the
 * connection point for the event interface's ID and stores it with a fresh, empty list of sink
 * helpers. Dispose runs Finalize and then suppresses finalization.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.ReportAppServer.Controllers
{
  internal sealed partial class _ISCRSubreportControllerEvents_EventProvider : _ISCRSubreportControllerEvents_Event, IDisposable
  {
    private IConnectionPointContainer m_ConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
      IConnectionPoint ppCP = (IConnectionPoint) null;
      Guid guid = new Guid(new byte[16]{ (byte) 172, (byte) 228, (byte) 89, (byte) 35, (byte) 226, (byte) 28, (byte) 213, (byte) 17, (byte) 158, (byte) 88, (byte) 0, (byte) 144, (byte) 39, (byte) 65, (byte) 238, (byte) 128 });
      this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out ppCP);
      this.m_ConnectionPoint = (IConnectionPoint) ppCP;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Stores only the container; the cast throws if A_1 is not an IConnectionPointContainer.
    /// </summary>
    public _ISCRSubreportControllerEvents_EventProvider(object A_1)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) A_1;
    }

    public void Dispose()
    {
      this.Finalize();
      GC.SuppressFinalize((object) this);
    }
  }
}
