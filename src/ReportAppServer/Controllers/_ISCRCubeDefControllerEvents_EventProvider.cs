/*
 * Connects .NET event handlers to a COM object's connection point for the
 * _ISCRCubeDefControllerEvents interface, which has eight events (OnChanged, OnAdded, OnRemoved,
 * OnMoved, OnChanging, OnAdding, OnRemoving, OnMoving). The connection point is looked up lazily
 * on the first add. Each handler gets its own sink helper, which is advised separately and holds
 * only that one delegate. Removing the last sink, or calling Dispose, unadvises what remains and
 * releases the connection point. A later add looks the connection point up again from the
 * container, which is kept for the object's lifetime. Each accessor and Dispose locks on this
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using AlraLios.ReportAppServer.CubeDefModel;

namespace AlraLios.ReportAppServer.Controllers
{
	/// <summary>
	/// All eight event accessors share the same state and locking, and differ only in which
	/// delegate field of the sink helper they set or compare.
	/// </summary>
	internal sealed class _ISCRCubeDefControllerEvents_EventProvider : _ISCRCubeDefControllerEvents_Event, IDisposable
	{

		/// <summary>
		/// Holds the container passed to the constructor; it is never cleared, so Init can run
		/// again after a cleanup.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Lists one sink helper per advised handler, in the order they were added. It is null
		/// before the first add and after the last remove or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Stays null until the first add, and is set back to null whenever the last sink is
		/// removed or Dispose runs.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		#region Construction
		/// <summary>
		/// The cast throws if the object does not implement IConnectionPointContainer. A null
		/// argument passes the cast, and the failure then shows up only at the first add.
		/// </summary>
		public _ISCRCubeDefControllerEvents_EventProvider (System.Object pContainer)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Called under the lock whenever m_ConnectionPoint is null. It finds the connection point
		/// and starts a new, empty sink list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pcp = null;
			// The interface identifier of the event source, built from its 16 raw bytes.
			Guid _ISCRCubeDefControllerEvents_Guid = new Guid(new byte[] { 112, 146, 42, 123, 230, 183, 211, 17, 157, 207, 0, 144, 39, 65, 238, 128 });
			// A failure here is raised as an exception before m_ConnectionPoint is assigned, so
			// the next add tries the lookup again.
			m_ConnectionPointContainer.FindConnectionPoint( ref _ISCRCubeDefControllerEvents_Guid, out pcp);
			m_ConnectionPoint = (IConnectionPoint)pcp;
			// The list is recreated here because earlier cleanup leaves it null, and the add
			// accessors need it non-null.
			m_aEventSinkHelpers = new ArrayList();
		}
		#endregion

		#region _ISCRCubeDefControllerEvents_Event Members

		/// <summary>
		/// Each add creates and advises a separate sink. Adding the same delegate twice therefore
		/// gives two sinks and two callbacks.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnChangedEventHandler OnChanged
		{
			add
			{
				// The same lock guards Init, the sink list and the connection point against
				// concurrent add, remove and Dispose calls.
				Monitor.Enter(this);
				try
				{
					// On the first subscription, or the first after full cleanup, the connection
					// point must be found before Advise can be called.
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					// If Advise throws, the sink is never added to the list, so no unadvise is
					// attempted for it later.
					m_ConnectionPoint.Advise(eventSink, out cookie);
					// The cookie is the only way to unadvise this particular sink later.
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnChangedDelegate = value;
					// The sink is recorded only after a successful Advise, which keeps the list
					// and the server's connections matched.
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					// Removing before any add, or after cleanup, finds a null list and does
					// nothing.
					if( null != m_aEventSinkHelpers )
					{
						// The count is taken before removal, so a value of 1 means the list will
						// be empty after this removal.
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Matches only sinks created for this event whose delegate equals
							// value. If nothing matches, the accessor returns without changes.
							if( null != eventSink.m_OnChangedDelegate && eventSink.m_OnChangedDelegate.Equals(value) )
							{
								// Only the first match is removed. For example, a handler added
								// twice must be removed twice to drop both sinks.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								// For example, with one OnChanged sink and one OnAdded sink,
								// removing the OnChanged handler sees count 2 and keeps the
								// connection. Removing the OnAdded handler then sees count 1 and
								// releases it.
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									// Releases the runtime's reference to the COM connection point
									// once no sinks depend on it.
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								// Stopping here avoids reading past the shortened list, since
								// count was captured before RemoveAt.
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnAddedDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnAddedEventHandler OnAdded
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnAddedDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnAddedDelegate && eventSink.m_OnAddedDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnRemovedDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnRemovedEventHandler OnRemoved
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnRemovedDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnRemovedDelegate && eventSink.m_OnRemovedDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnMovedDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnMovedEventHandler OnMoved
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnMovedDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnMovedDelegate && eventSink.m_OnMovedDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnChangingDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnChangingEventHandler OnChanging
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnChangingDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnChangingDelegate && eventSink.m_OnChangingDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnAddingDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnAddingEventHandler OnAdding
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnAddingDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnAddingDelegate && eventSink.m_OnAddingDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnRemovingDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnRemovingEventHandler OnRemoving
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnRemovingDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnRemovingDelegate && eventSink.m_OnRemovingDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Same add and remove pattern as OnChanged, using the sink's m_OnMovingDelegate.
		/// </summary>
		public event _ISCRCubeDefControllerEvents_OnMovingEventHandler OnMoving
		{
			add
			{
				Monitor.Enter(this);
				try
				{
					if( null == m_ConnectionPoint )
					{
						Init();
					}
					_ISCRCubeDefControllerEvents_SinkHelper eventSink = new _ISCRCubeDefControllerEvents_SinkHelper();
					int cookie;
					m_ConnectionPoint.Advise(eventSink, out cookie);
					eventSink.m_dwCookie = cookie;
					eventSink.m_OnMovingDelegate = value;
					m_aEventSinkHelpers.Add(eventSink);
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
			remove
			{
				Monitor.Enter(this);
				try
				{
					if( null != m_aEventSinkHelpers )
					{
						int count = m_aEventSinkHelpers.Count;
						for (int index = 0; index < count; ++index )
						{
							_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
							if( null != eventSink.m_OnMovingDelegate && eventSink.m_OnMovingDelegate.Equals(value) )
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
								if (count == 1 )
								{	// the last sink has unadviced, so clean up...
									Marshal.ReleaseComObject( m_ConnectionPoint );
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
						}	
					}
				}
				finally
				{
					Monitor.Exit(this);
				}
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Unadvises every remaining sink, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			Monitor.Enter(this);
			try
			{
				// A null connection point means nothing was ever advised or everything is already
				// cleaned up, so a second Dispose call does nothing here.
				if( null != m_ConnectionPoint )
				{
					// While the connection point is set, the list is non-null, because Init
					// creates both and cleanup clears both together.
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; ++index )
					{
						_ISCRCubeDefControllerEvents_SinkHelper eventSink = (_ISCRCubeDefControllerEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Every remaining sink is unadvised, whichever event it belongs to, using
						// the cookie recorded at add time.
						m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
					}
					Marshal.ReleaseComObject( m_ConnectionPoint );
					m_ConnectionPoint = null;
					// After this, an add calls Init again and reconnects through the stored
					// container.
					m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
			// Runs after the lock is released and whether or not there was anything to clean up.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
