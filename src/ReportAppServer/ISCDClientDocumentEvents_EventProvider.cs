/*
 * Bridges the client document's COM connection-point events to .NET events. The constructor keeps
 * the source as an IConnectionPointContainer, and the first add accessor calls Init to look up the
 * connection point and create the sink list. Each handler added gets its own sink helper, advised
 * separately, with the returned cookie stored on the helper, so three handlers mean three advises.
 * Remove accessors find the helper holding an equal delegate, unadvise it, and call Term when it
 * was the last one, so a later add runs Init again. All Add, Remove and Dispose work holds a lock
 * on this instance.
 */
namespace AlraLios.ReportAppServer
{
    using System.ComponentModel.Design;
    using System.Security.Permissions;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.Versioning;
    using System.Collections;
    using System.Web;
	using System;
	using System.Runtime.InteropServices;
    using AlraLios.Shared;
	using System.Runtime.InteropServices.ComTypes;

	/// ----------------------------------------------------------------------------- 
	/// <summary>
	///     Contains the event that allows connection of the event sink. </summary> 
	/// ----------------------------------------------------------------------------- 
	internal class ISCDClientDocumentEvents_EventProvider : AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_Event, IDisposable
	{
		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Connection point for the event interface and its container. </summary> 
		/// ------------------------------------------------------------------------- 
		private IConnectionPoint m_ConnectionPoint = null;
		/// <summary>
		/// m_ConnectionPoint above stays null until the first add. This container is set once by
		/// the constructor, queried by Init, and handed to ReleaseComObject only by Dispose(true);
		/// Term leaves it in place, so a later Init can query it again.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer = null;

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Array holding each event sink. </summary> 
		/// ------------------------------------------------------------------------- 
		private ArrayList m_aEventSinkHelpers = null;

		/// <summary>
		/// The cast throws InvalidCastException if source does not support
		/// IConnectionPointContainer; no Advise happens until a handler is added.
		/// </summary>
		public ISCDClientDocumentEvents_EventProvider(object source)
		{
            m_ConnectionPointContainer = (IConnectionPointContainer)source;
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Finalize that calls Dispose if not already done. </summary> 
		/// ------------------------------------------------------------------------- 
		~ISCDClientDocumentEvents_EventProvider()
		{
			// Dispose(false) only nulls the two references; catching everything keeps an exception
			// from escaping the finalizer thread, where an unhandled exception would end the
			// process.
			try
			{
				this.Dispose(false);
			}
			catch
			{    
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     A public API for cleaning up object resources. </summary> 
		/// ------------------------------------------------------------------------- 
		public virtual void Dispose()
		{
			// Passing true unadvises each sink, hands both COM references to ReleaseComObject, and
			// suppresses the finalizer.
			this.Dispose(true);
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Clears the connection point references; when <c>bDisposeManaged</c>
		///     is true, unadvises every sink and releases the COM objects first. </summary> 
		/// ------------------------------------------------------------------------- 
		protected virtual void Dispose(bool bDisposeManaged)
		{
			// Takes the same lock as the Add and Remove methods, so no sink can be advised or
			// removed while this loop unadvises.
			lock (this)
			{
				if (bDisposeManaged)
				{
					try
					{
						// With no connection point (no handler ever added, or Term ran after the
						// last removal) there is nothing to unadvise. The return still runs the
						// finally block, but it skips the field clearing after the if.
						if (m_ConnectionPoint == null)
						{
							return;
						}

						if (m_aEventSinkHelpers == null)
						{
							return;
						}

						// Helpers stay in the list; only their advises end here, each through its
						// own cookie. Example: three handlers added give three Unadvise calls.
						int nSinks = m_aEventSinkHelpers.Count;
						ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

						for (int i = 0; i < nSinks; i += 1)
						{
							eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
						}
					}
					finally
					{
					  // Runs even when Unadvise throws or an early return was taken, so every
					  // Dispose(true) call reaches ReleaseComObject.
					  AlraLios.Shared.SharedUtils.ReleaseComObject(m_ConnectionPoint);
					  AlraLios.Shared.SharedUtils.ReleaseComObject(m_ConnectionPointContainer);
						// Suppressed inside the managed branch, so the finalizer's Dispose(false)
						// runs only for instances never disposed explicitly.
						GC.SuppressFinalize(this);
					}
				}

				// Dispose(false) from the finalizer does only this clearing; Dispose(true) reaches
				// it unless an early return was taken.
				m_ConnectionPoint = null;
				m_ConnectionPointContainer = null;
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Initializes event interface information. </summary> 
		/// ------------------------------------------------------------------------- 
		private void Init()
		{
			// Interface id of the outgoing event interface whose connection point is requested;
			// Advise later needs a sink implementing that same interface.
			Guid tmpGuid = new Guid("BADD8A0A-704D-11D3-9DA3-00902741EE80");

			// The ComTypes signature turns a failing HRESULT into an exception, leaving
			// m_ConnectionPoint null and the list uncreated, so the calling add fails and the next
			// add tries Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out m_ConnectionPoint);
			// A new list on each Init, since Term sets it to null when the last sink is removed.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Cleans up event interface information. </summary> 
		/// ------------------------------------------------------------------------- 
		private void Term()
		{
			// Only the connection point is released; the container is kept so a later add can call
			// Init on it.
			AlraLios.Shared.SharedUtils.ReleaseComObject(m_ConnectionPoint);
			m_ConnectionPoint = null;

			if (m_aEventSinkHelpers != null)
			{
				// By the time Term runs, the removing method has already taken the last helper
				// out, so Clear normally finds the list empty.
				m_aEventSinkHelpers.Clear();
				m_aEventSinkHelpers = null;
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnClosed(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler handler)
		{
			// Every Add method follows these steps under the lock: Init on first use, create a
			// helper, Advise it, store cookie and handler, and append it. Adding the same handler
			// twice advises two helpers, and the source then reaches that handler once through
			// each.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					// Init creates both the connection point and the list, so both are non-null
					// below.
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				// The helper implements the whole event interface, so the source calls it for
				// every event, but it acts only on the one slot set below. If Advise throws, the
				// helper is never added to the list.
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				// The setter stores the handler through a WeakReference, so the helper itself does
				// not keep the delegate alive.
				eventSinkHelper.m_OnClosedDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler handler)
		{
			// Same sequence as AddOnClosed, filling the OnClosing slot of a new helper.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_OnClosingDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnPropertyChanged(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler handler)
		{
			// Same sequence, filling the OnPropertyChanged slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_OnPropertyChangedDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnPropertyChanging(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler handler)
		{
			// Same sequence, filling the OnPropertyChanging slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_OnPropertyChangingDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnSaved(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler handler)
		{
			// Same sequence, filling the OnSaved slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_OnSavedDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddOnSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler handler)
		{
			// Same sequence, filling the OnSaving slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_OnSavingDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddPreClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler handler)
		{
			// Same sequence, filling the PreClosing slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_PreClosingDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Advises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void AddPreSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler handler)
		{
			// Same sequence, filling the PreSaving slot.
			ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;
			int nDataCookie = 0;
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}

	
				eventSinkHelper = new ISCDClientDocumentEvents_SinkHelper();
				m_ConnectionPoint.Advise(eventSinkHelper, out nDataCookie);
				eventSinkHelper.m_dwCookie = nDataCookie;
				eventSinkHelper.m_PreSavingDelegate = handler;

				  m_aEventSinkHelpers.Add(eventSinkHelper);
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnClosed(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler handler)
		{
			// Walks the list, removes the first helper whose OnClosed slot equals handler,
			// unadvises its cookie and returns; an unmatched handler changes nothing. Delegate !=
			// compares target and method, so a new delegate built from the same method and object
			// still matches.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					// Helpers made for other events leave this slot unset and are skipped; a slot
					// whose weakly held delegate was collected also reads null.
					if (eventSinkHelper.m_OnClosedDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnClosedDelegate != handler)
					{
						continue;
					}
				
					// Called without a prior Add or after Term, the list is null and the count read
					// above is taken as zero, so the loop never runs.
					m_aEventSinkHelpers.RemoveAt(i);
					// The helper is already out of the list, but the local variable still holds it
					// for its cookie.
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					// nSinks is the count before removal, so 1 means the list is now empty.
					// Example: with two handlers, removing one sees nSinks 2 and keeps the
					// connection point; removing the other sees 1 and calls Term.
					if (nSinks <= 1)
					{
						Term();
					}

					// Only the first match goes, so one remove undoes one add.
					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler handler)
		{
			// Same search and unadvise as RemoveOnClosed, matching on the OnClosing slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_OnClosingDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnClosingDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnPropertyChanged(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler handler)
		{
			// Same search, matching on the OnPropertyChanged slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_OnPropertyChangedDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnPropertyChangedDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnPropertyChanging(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler handler)
		{
			// Same search, matching on the OnPropertyChanging slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_OnPropertyChangingDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnPropertyChangingDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnSaved(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler handler)
		{
			// Same search, matching on the OnSaved slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_OnSavedDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnSavedDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemoveOnSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler handler)
		{
			// Same search, matching on the OnSaving slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_OnSavingDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_OnSavingDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemovePreClosing(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler handler)
		{
			// Same search, matching on the PreClosing slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_PreClosingDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_PreClosingDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Unadvises the event. </summary> 
		/// ------------------------------------------------------------------------- 
		private void RemovePreSaving(AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler handler)
		{
			// Same search, matching on the PreSaving slot.
			lock (this)
			{
				int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
				ISCDClientDocumentEvents_SinkHelper eventSinkHelper = null;

				for (int i = 0; i < nSinks; i += 1)
				{
					eventSinkHelper = (ISCDClientDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];

					if (eventSinkHelper.m_PreSavingDelegate == null)
					{
						continue;
					}
					if (eventSinkHelper.m_PreSavingDelegate != handler)
					{
						continue;
					}
				
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
					if (nSinks <= 1)
					{
						Term();
					}

					return;
				}
			}
		}

		/// <summary>
		/// Each accessor only forwards to its private Add or Remove method, so += costs one Advise
		/// per handler and -= one Unadvise.
		/// </summary>
		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler OnClosed
		{
			add
			{
				AddOnClosed(value);
			}
			
			remove
			{
				RemoveOnClosed(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler OnClosing
		{
			add
			{
				AddOnClosing(value);
			}
			
			remove
			{
				RemoveOnClosing(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler OnPropertyChanged
		{
			add
			{
				AddOnPropertyChanged(value);
			}
			
			remove
			{
				RemoveOnPropertyChanged(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler OnPropertyChanging
		{
			add
			{
				AddOnPropertyChanging(value);
			}
			
			remove
			{
				RemoveOnPropertyChanging(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler OnSaved
		{
			add
			{
				AddOnSaved(value);
			}
			
			remove
			{
				RemoveOnSaved(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler OnSaving
		{
			add
			{
				AddOnSaving(value);
			}
			
			remove
			{
				RemoveOnSaving(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler PreClosing
		{
			add
			{
				AddPreClosing(value);
			}
			
			remove
			{
				RemovePreClosing(value);
			}
		}

		public virtual event AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler PreSaving
		{
			add
			{
				AddPreSaving(value);
			}
			
			remove
			{
				RemovePreSaving(value);
			}
		}    
	}
}
