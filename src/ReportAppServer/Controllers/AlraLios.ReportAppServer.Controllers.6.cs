/*
 * Connects COM connection-point events from report controller objects to .NET delegates. Each
 * provider keeps a weak reference to the object passed to its constructor. The first add_ call
 * runs Init, which asks that object's IConnectionPointContainer for one connection point and
 * creates an empty list of sink helpers. Every add_ call then advises a new sink helper holding
 * the delegate and its cookie, so each subscription is its own COM connection. A remove_ call
 * unadvises the first matching helper and releases the connection point when the list had only
 * that helper. All of this runs under lock(this).
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Collections;

namespace AlraLios.ReportAppServer.Controllers
{
	//================================
	// _ISCRCubeDefControllerEvents_EventProvider
	//================================

    [ComVisible(false)]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed partial class _ISCRCubeDefControllerEvents_EventProvider : _ISCRCubeDefControllerEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the event source alive; Target becomes null once the
		/// source is collected.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per add_ call, in subscription order; null until Init runs and
		/// again after the last helper is removed or Dispose runs.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null exactly when Init has run and the connection has not since been released; add_
		/// uses this to decide whether Init is needed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Must run while the container is still alive, because it casts the weak reference's
		/// Target and calls FindConnectionPoint on it directly.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// The byte array builds the interface id passed to FindConnectionPoint, selecting
			// which outgoing interface of the container this provider listens on.
			Guid guid = new System.Guid(new byte[] { 112, 146, 42, 123, 230, 183, 211, 17, 157, 207, 0, 144, 39, 65, 238, 128 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			// Starts a fresh list each time a connection point is obtained, so helpers from a
			// released connection never carry over.
			m_aEventSinkHelpers = new ArrayList();
		}

		
		/// <summary>
		/// Gives every call its own sink helper and cookie, so adding the same delegate twice
		/// creates two connections that must be removed with two remove_ calls.
		/// </summary>
		public void add_OnChanged(_ISCRCubeDefControllerEvents_OnChangedEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				// Re-runs Init after a remove_ or Dispose has released the connection point and
				// nulled the list, so later subscriptions reconnect.
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				// Advise registers the helper with the COM source and returns a cookie identifying
				// that connection; Unadvise later needs the same cookie.
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				// The helper is filled in only after Advise returns, and it is added to the list
				// only if Advise did not throw.
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removes at most one subscription per call: the first helper whose OnChanged delegate
		/// equals the argument. Example: with three helpers where the second matches, the second is
		/// unadvised and the other two stay connected.
		/// </summary>
		public void remove_OnChanged(_ISCRCubeDefControllerEvents_OnChangedEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				// A null list means nothing is subscribed, so the call does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// This is the count before removal; the checks below use it to tell whether
					// the helper being removed was the only one.
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Delegate Equals compares target and method, so a separately created
						// delegate for the same method and target still matches.
						if (sinkHelper.m_OnChangedDelegate != null && sinkHelper.m_OnChangedDelegate.Equals(A_1) == true)
						{
							// Removing inside the loop is possible only because the loop breaks
							// right after, so indexes are never used past the removal.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// If other helpers remain, the shared connection point must stay alive
							// for them.
							if (nConnections > 1)
								break;

							// Reached only when the list held one helper: the connection point is
							// released and both fields are nulled, so the next add_ runs Init
							// again.
							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnAdded slot of a new
		/// helper.
		/// </summary>
		public void add_OnAdded(_ISCRCubeDefControllerEvents_OnAddedEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnAddedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same search and release rules as remove_OnChanged, matching only helpers whose OnAdded
		/// delegate equals the argument.
		/// </summary>
		public void remove_OnAdded(_ISCRCubeDefControllerEvents_OnAddedEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnAddedDelegate != null && sinkHelper.m_OnAddedDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnRemoved slot.
		/// </summary>
		public void add_OnRemoved(_ISCRCubeDefControllerEvents_OnRemovedEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnRemovedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnRemoved delegate; helpers created for
		/// other events never match because that slot is null in them.
		/// </summary>
		public void remove_OnRemoved(_ISCRCubeDefControllerEvents_OnRemovedEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnRemovedDelegate != null && sinkHelper.m_OnRemovedDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnMoved slot.
		/// </summary>
		public void add_OnMoved(_ISCRCubeDefControllerEvents_OnMovedEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnMovedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnMoved delegate.
		/// </summary>
		public void remove_OnMoved(_ISCRCubeDefControllerEvents_OnMovedEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMovedDelegate != null && sinkHelper.m_OnMovedDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnChanging slot.
		/// </summary>
		public void add_OnChanging(_ISCRCubeDefControllerEvents_OnChangingEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnChangingDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnChanging delegate.
		/// </summary>
		public void remove_OnChanging(_ISCRCubeDefControllerEvents_OnChangingEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnChangingDelegate != null && sinkHelper.m_OnChangingDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnAdding slot.
		/// </summary>
		public void add_OnAdding(_ISCRCubeDefControllerEvents_OnAddingEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnAddingDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnAdding delegate.
		/// </summary>
		public void remove_OnAdding(_ISCRCubeDefControllerEvents_OnAddingEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnAddingDelegate != null && sinkHelper.m_OnAddingDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnRemoving slot.
		/// </summary>
		public void add_OnRemoving(_ISCRCubeDefControllerEvents_OnRemovingEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnRemovingDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnRemoving delegate.
		/// </summary>
		public void remove_OnRemoving(_ISCRCubeDefControllerEvents_OnRemovingEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnRemovingDelegate != null && sinkHelper.m_OnRemovingDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps as add_OnChanged, storing the delegate in the OnMoving slot.
		/// </summary>
		public void add_OnMoving(_ISCRCubeDefControllerEvents_OnMovingEventHandler A_1)
		{
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCubeDefControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnMovingDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same rules as remove_OnChanged, matching on the OnMoving delegate.
		/// </summary>
		public void remove_OnMoving(_ISCRCubeDefControllerEvents_OnMovingEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCubeDefControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCubeDefControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnMovingDelegate != null && sinkHelper.m_OnMovingDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}
		
		
        /// <summary>
        /// The cast makes construction fail at once if the argument does not implement
        /// IConnectionPointContainer. No connection point is requested until the first
        /// subscription.
        /// </summary>
        public _ISCRCubeDefControllerEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) A_1);
        }

        /// <summary>
        /// Unadvises every remaining helper and releases the connection point, then finalizes the
        /// provider. Calling it when nothing is subscribed skips straight to finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null here because Init sets it together with the connection
                    // point, and both are nulled together.
                    foreach (_ISCRCubeDefControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Finalize is protected on object, so it is reached through reflection with the
            // NonPublic and Instance flags and invoked on this instance.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running finalization for this object again after
            // Dispose has done it.
            System.GC.SuppressFinalize(this);
        }
    }


	//================================
	// _ISCRSubreportControllerEvents_EventProvider
	//================================
	
	[ComVisible(false)]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		internal sealed partial class _ISCRSubreportControllerEvents_EventProvider : _ISCRSubreportControllerEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Same roles as the fields of the cube-definition provider: weak source reference, helper
		/// list and lazily obtained connection point.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same steps as the cube-definition Init, with its own interface id bytes.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid guid = new System.Guid(new byte[] { 172, 228, 89, 35, 226, 28, 213, 17, 158, 88, 0, 144, 39, 65, 238, 128 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		
        /// <summary>
        /// Casts and stores the source weakly, as the other providers do.
        /// </summary>
        public _ISCRSubreportControllerEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) A_1);
        }

        /// <summary>
        /// Only runs the reflective Finalize call and suppresses finalization; unlike the other two
        /// providers, this Dispose does not unadvise helpers or release a connection point.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
	

	//================================
	// _ISCRCustomFunctionControllerEvents_EventProvider
	//================================

	
    [ComVisible(false)]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal sealed partial class _ISCRCustomFunctionControllerEvents_EventProvider : _ISCRCustomFunctionControllerEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Same roles as in the other providers; here the list holds custom-function sink helpers.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same steps as the other Init methods, with its own interface id bytes.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			Guid guid = new System.Guid(new byte[] { 60, 112, 104, 61, 113, 163, 242, 76, 129, 246, 181, 239, 230, 152, 37, 42 });
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			m_aEventSinkHelpers = new ArrayList();
		}

		
		/// <summary>
		/// Same advise steps as the cube-definition add_ methods, storing the delegate in the
		/// OnChanged slot of a new custom-function sink helper.
		/// </summary>
		public void add_OnChanged(_ISCRCustomFunctionControllerEvents_OnChangedEventHandler A_1)
		{
			_ISCRCustomFunctionControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCustomFunctionControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removes the first helper whose OnChanged delegate equals the argument and releases the
		/// connection point only if that helper was the last one, as in the cube-definition
		/// provider.
		/// </summary>
		public void remove_OnChanged(_ISCRCustomFunctionControllerEvents_OnChangedEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCustomFunctionControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCustomFunctionControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnChangedDelegate != null && sinkHelper.m_OnChangedDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same advise steps, storing the delegate in the OnChanging slot.
		/// </summary>
		public void add_OnChanging(_ISCRCustomFunctionControllerEvents_OnChangingEventHandler A_1)
		{
			_ISCRCustomFunctionControllerEvents_SinkHelper sinkHelper = null;
			int nCookie = 0;
				
			lock(this)
			{
				if (m_ConnectionPoint == null)
					Init();
						
				sinkHelper = new _ISCRCustomFunctionControllerEvents_SinkHelper();
				nCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie = nCookie;
				sinkHelper.m_OnChangingDelegate = A_1;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Same search and release rules, matching on the OnChanging delegate.
		/// </summary>
		public void remove_OnChanging(_ISCRCustomFunctionControllerEvents_OnChangingEventHandler A_1)
		{
			int nConnections = 0;
			int i = 0;
			_ISCRCustomFunctionControllerEvents_SinkHelper sinkHelper;

			lock(this)
			{
				if (m_aEventSinkHelpers != null)
				{
					nConnections = m_aEventSinkHelpers.Count;
					for (; i < nConnections; i++)
					{
						sinkHelper = (_ISCRCustomFunctionControllerEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (sinkHelper.m_OnChangingDelegate != null && sinkHelper.m_OnChangingDelegate.Equals(A_1) == true)
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (nConnections > 1)
								break;

							if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			}
		}
		
		
        /// <summary>
        /// Same constructor rules as the cube-definition provider: an argument that is not an
        /// IConnectionPointContainer throws here.
        /// </summary>
        public _ISCRCustomFunctionControllerEvents_EventProvider(object A_1)
        {
            m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) A_1);
        }

        /// <summary>
        /// Same cleanup order as the cube-definition Dispose: unadvise each cookie, release the
        /// connection point, null both fields, then finalize.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_ISCRCustomFunctionControllerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Finalize is protected on object and is reached through reflection, as in the other
            // providers.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
