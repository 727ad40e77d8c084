/*
 * Connects .NET event handlers for six remote-agent events to a COM connection point. The
 * connection point is looked up lazily on the first add. Each add advises a new sink helper that
 * carries exactly one delegate, and stores that helper in a list shared by all six events. Each
 * remove unadvises the first helper whose delegate matches. When the last helper is removed, the
 * connection point is released and both fields are nulled, so a later add looks it up again. All
 * add, remove and Dispose calls lock the same monitor (this), so they never run at the same time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace AlraLios.ReportAppServer.CommLayer
{
	internal sealed partial class _ISARemoteAgentEvents_EventProvider : _ISARemoteAgentEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept after Dispose, so Init can look up the connection
		/// point again at any time.
		/// </summary>
		IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds the helpers for all six events together, so its count is the total number of live
		/// subscriptions, not the count for one event. It is null before the first add and after
		/// the last remove.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value means not yet initialised, or already released. Each add tests this field
		/// to decide whether to call Init.
		/// </summary>
		IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast throws InvalidCastException if the container does not implement
		/// IConnectionPointContainer. No connection is made until a handler is added.
		/// </summary>
		public _ISARemoteAgentEvents_EventProvider(Object container)
		{
			m_ConnectionPointContainer = ((IConnectionPointContainer)container);
		}
		private void Init()
		{
			IConnectionPoint tempConnectionPoint = null;
			// The Guid built from these bytes identifies the outgoing event interface that is
			// looked up in the container.
			Guid tempGuid = new System.Guid(new byte[] { 0x64, 0x47, 0x1F, 0xE5, 0x43, 0x44, 0xD3, 0x11, 0x9D, 0x7F, 0x00, 0x90, 0x27, 0x41, 0xEE, 0x80 });

			// If this throws, both fields stay null and the add that called Init fails, so the
			// next add tries the lookup again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
			m_ConnectionPoint = ((IConnectionPoint)tempConnectionPoint);
			// A fresh list is created each time, because the last remove nulls it together with
			// the connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each add follows the same pattern. Advise returns a cookie, the cookie is stored on the
		/// helper so remove can unadvise it later, and the helper is added to the list. If Advise
		/// throws, nothing is added and the lock is still released in finally.
		/// </summary>
		public void add_OnRollbackStarting(_ISARemoteAgentEvents_OnRollbackStartingEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				// Adding the same handler twice advises two separate helpers, so it must be
				// removed twice.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnRollbackStartingDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Each remove does a linear scan and stops at the first helper whose delegate for this
		/// event equals the handler. Helpers for other events have null here and are skipped. If
		/// the list is null or the handler is not found, nothing happens.
		/// </summary>
		public void remove_OnRollbackStarting(_ISARemoteAgentEvents_OnRollbackStartingEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before RemoveAt, so count > 1 below means other
					// subscriptions remain.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnRollbackStartingDelegate != null && helper.m_OnRollbackStartingDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Example: with two helpers, removing one sees count 2 and keeps the
							// connection point. Removing the other then sees count 1 and falls
							// through to release it.
							if (count > 1)
								break;
							// This is the last subscription, so the COM reference is released and
							// both fields are nulled, which makes the next add call Init again.
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add pattern as above, storing the handler in the helper's OnRollbackEnded slot.
		/// </summary>
		public void add_OnRollbackEnded(_ISARemoteAgentEvents_OnRollbackEndedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnRollbackEndedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same remove pattern, matching on the OnRollbackEnded slot.
		/// </summary>
		public void remove_OnRollbackEnded(_ISARemoteAgentEvents_OnRollbackEndedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnRollbackEndedDelegate != null && helper.m_OnRollbackEndedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
								break;
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add pattern, for OnActionsFlushing.
		/// </summary>
		public void add_OnActionsFlushing(_ISARemoteAgentEvents_OnActionsFlushingEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnActionsFlushingDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same remove pattern, for OnActionsFlushing.
		/// </summary>
		public void remove_OnActionsFlushing(_ISARemoteAgentEvents_OnActionsFlushingEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnActionsFlushingDelegate != null && helper.m_OnActionsFlushingDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
								break;
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add pattern, for OnActionsFlushed.
		/// </summary>
		public void add_OnActionsFlushed(_ISARemoteAgentEvents_OnActionsFlushedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnActionsFlushedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same remove pattern, for OnActionsFlushed.
		/// </summary>
		public void remove_OnActionsFlushed(_ISARemoteAgentEvents_OnActionsFlushedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnActionsFlushedDelegate != null && helper.m_OnActionsFlushedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
								break;
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add pattern, for OnTransactionBeginning.
		/// </summary>
		public void add_OnTransactionBeginning(_ISARemoteAgentEvents_OnTransactionBeginningEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnTransactionBeginningDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same remove pattern, for OnTransactionBeginning.
		/// </summary>
		public void remove_OnTransactionBeginning(_ISARemoteAgentEvents_OnTransactionBeginningEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnTransactionBeginningDelegate != null && helper.m_OnTransactionBeginningDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
								break;
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same add pattern, for OnTransactionEnded.
		/// </summary>
		public void add_OnTransactionEnded(_ISARemoteAgentEvents_OnTransactionEndedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				_ISARemoteAgentEvents_SinkHelper helper = new _ISARemoteAgentEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_OnTransactionEndedDelegate = handler;
				m_aEventSinkHelpers.Add(helper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Same remove pattern, for OnTransactionEnded.
		/// </summary>
		public void remove_OnTransactionEnded(_ISARemoteAgentEvents_OnTransactionEndedEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					do
					{
						_ISARemoteAgentEvents_SinkHelper helper = (_ISARemoteAgentEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (helper.m_OnTransactionEndedDelegate != null && helper.m_OnTransactionEndedDelegate.Equals(handler))
						{
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count > 1)
								break;
							if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						index++;
					}
					while (index < count);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unadvises every remaining helper, whatever its event, then releases the connection point
		/// and clears both fields under the same lock as add and remove. If nothing was ever added,
		/// the connection point is null and this step is skipped.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// The cookies saved at Advise time are what make each subscription undoable
					// here.
					foreach (_ISARemoteAgentEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_ConnectionPoint)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Finalize is invoked through reflection, and then SuppressFinalize stops the runtime
			// from finalizing this object again.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this);
		}
	}
}
