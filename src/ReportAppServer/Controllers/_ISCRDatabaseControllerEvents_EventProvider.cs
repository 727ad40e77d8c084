/*
 * Connects a COM object's connection-point events to .NET delegates for eleven events, from
 * OnChanged through OnDataSourceChanged. Each add_ method connects on first use through Init. It
 * then advises a new sink helper that carries only the given delegate and records that helper
 * together with its cookie. Each remove_ method finds the first helper whose field for that event
 * equals the delegate and unadvises it by cookie. When that helper was the last one, the
 * connection point is released. The connection point and helper list are shared by all event kinds
 * and are guarded by locking on the instance. The source object is reached only through a weak
 * reference set in the constructor.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace AlraLios.ReportAppServer.Controllers
{
	internal sealed partial class _ISCRDatabaseControllerEvents_EventProvider : _ISCRDatabaseControllerEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak reference to the event source, so subscribing through this provider does not keep
		/// the source alive. Init reads its Target to look up the connection point.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per add_ call, mixing all event kinds. It is null before the first
		/// subscription and again after the last one is removed. Its count decides when the
		/// connection point is released.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Connection point for the event interface named in Init. A null value means not
		/// connected, which every add_ method checks before calling Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs under the instance lock and only while m_ConnectionPoint is null. It sets the
		/// connection point and a fresh empty helper list together, so the two are created as a
		/// pair.
		/// </summary>
		private void Init()
		{
			IConnectionPoint    pCP;
			Guid                GUID;
			IConnectionPointContainer     pCPC;
			// These sixteen bytes form the interface ID handed to FindConnectionPoint. The Guid
			// byte-array constructor accepts exactly sixteen bytes.
			GUID = new Guid(new Byte[] { 112, 114, 92, 73, 103, 239, 228, 77, 189, 233, 201, 183, 202, 58, 99, 168 });
			pCPC = ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target));
			// FindConnectionPoint takes the interface ID by ref and returns the matching
			// connection point through its out parameter.
			pCPC.FindConnectionPoint(ref GUID, out pCP);
			m_ConnectionPoint = ((IConnectionPoint)(pCP));
			// A new list is safe to create here because the list is null whenever the connection
			// point is null.
			m_aEventSinkHelpers = new ArrayList();
		}


		/// <summary>
		/// Subscribes A_1 to OnChanged by giving it its own advised sink helper. Every other add_
		/// method in this class follows the same steps.
		/// </summary>
		public   void add_OnChanged(_ISCRDatabaseControllerEvents_OnChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				// The ref flag becomes true only once the lock is held, so the finally block exits
				// the monitor only if Enter actually succeeded.
				Monitor.Enter(this, ref TempLockTaken);
				// Only the first subscription, or the first one after the last removal, connects.
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				// Advise registers the helper as a sink and returns a cookie. That cookie is the
				// only handle remove_ methods use to detach this exact helper.
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				// Only this one delegate field is set on the helper, which is the field
				// remove_OnChanged later compares against.
				SinkHelper.m_OnChangedDelegate = A_1;
				// Adding the same delegate twice creates two helpers and two advises, so it must
				// also be removed twice.
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Detaches one OnChanged subscription equal to A_1. The other remove_ methods work the
		/// same way on their own delegate field.
		/// </summary>
		public   void remove_OnChanged(_ISCRDatabaseControllerEvents_OnChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				// A null list means nothing is subscribed, so removing is then a no-op, as is
				// passing a delegate that was never added.
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					// limit is the count before removal. The loop breaks right after RemoveAt, so
					// the stale count is never used for indexing.
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						// Helpers made for other events leave this field null and are skipped.
						// Delegate Equals compares target and method, so an equal but separately
						// created delegate still matches.
						if ( (( SinkHelper.m_OnChangedDelegate != null) && ( SinkHelper.m_OnChangedDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// Uses the cookie saved at Advise time to detach this helper only.
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							// A limit of one or less means the removed helper was the last of any
							// event kind. For example, with OnChanged and OnAdded subscribed,
							// limit is 2 and the connection stays; removing OnAdded later sees
							// limit 1 and releases.
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Both fields return to null, so the next add_ call runs Init
								// again.
								m_aEventSinkHelpers = null;
							} 
							// Only the first matching helper is removed per call.
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				// Released even if Unadvise or ReleaseComObject throws.
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnAdded through a helper whose only set delegate is m_OnAddedDelegate.
		/// </summary>
		public   void add_OnAdded(_ISCRDatabaseControllerEvents_OnAddedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				// Stored after Advise succeeds. If Advise throws, nothing is added to the list.
				SinkHelper.m_OnAddedDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Removes the first OnAdded helper equal to A_1. Only the last helper across all events
		/// triggers release.
		/// </summary>
		public   void remove_OnAdded(_ISCRDatabaseControllerEvents_OnAddedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnAddedDelegate != null) && ( SinkHelper.m_OnAddedDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnRemoved, connecting first if no helper exists yet.
		/// </summary>
		public   void add_OnRemoved(_ISCRDatabaseControllerEvents_OnRemovedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnRemovedDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Removes one OnRemoved subscription. Helpers of other kinds are not touched, though they
		/// count toward limit.
		/// </summary>
		public   void remove_OnRemoved(_ISCRDatabaseControllerEvents_OnRemovedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnRemovedDelegate != null) && ( SinkHelper.m_OnRemovedDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnChanging. Each call costs one Advise and one list entry.
		/// </summary>
		public   void add_OnChanging(_ISCRDatabaseControllerEvents_OnChangingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnChangingDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnChanging. If several equal delegates were added, each call
		/// removes only the earliest one.
		/// </summary>
		public   void remove_OnChanging(_ISCRDatabaseControllerEvents_OnChangingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnChangingDelegate != null) && ( SinkHelper.m_OnChangingDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnAdding with its own cookie.
		/// </summary>
		public   void add_OnAdding(_ISCRDatabaseControllerEvents_OnAddingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnAddingDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnAdding. The connection point is released when this was the only
		/// remaining helper.
		/// </summary>
		public   void remove_OnAdding(_ISCRDatabaseControllerEvents_OnAddingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnAddingDelegate != null) && ( SinkHelper.m_OnAddingDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnRemoving under the same instance lock as every other subscription.
		/// </summary>
		public   void add_OnRemoving(_ISCRDatabaseControllerEvents_OnRemovingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnRemovingDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnRemoving. A null list or no match leaves all state unchanged.
		/// </summary>
		public   void remove_OnRemoving(_ISCRDatabaseControllerEvents_OnRemovingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnRemovingDelegate != null) && ( SinkHelper.m_OnRemovingDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnBeginTransaction through a newly advised helper.
		/// </summary>
		public   void add_OnBeginTransaction(_ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnBeginTransactionDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnBeginTransaction by the cookie stored on its helper.
		/// </summary>
		public   void remove_OnBeginTransaction(_ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnBeginTransactionDelegate != null) && ( SinkHelper.m_OnBeginTransactionDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnEndTransaction. This call may run Init if it is the first
		/// subscription.
		/// </summary>
		public   void add_OnEndTransaction(_ISCRDatabaseControllerEvents_OnEndTransactionEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnEndTransactionDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnEndTransaction. It releases the connection point when limit was
		/// 1.
		/// </summary>
		public   void remove_OnEndTransaction(_ISCRDatabaseControllerEvents_OnEndTransactionEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnEndTransactionDelegate != null) && ( SinkHelper.m_OnEndTransactionDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnAliasChanged, one helper per call.
		/// </summary>
		public   void add_OnAliasChanged(_ISCRDatabaseControllerEvents_OnAliasChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnAliasChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnAliasChanged, matching by delegate equality on
		/// m_OnAliasChangedDelegate.
		/// </summary>
		public   void remove_OnAliasChanged(_ISCRDatabaseControllerEvents_OnAliasChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnAliasChangedDelegate != null) && ( SinkHelper.m_OnAliasChangedDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnDataSourceChanging.
		/// </summary>
		public   void add_OnDataSourceChanging(_ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnDataSourceChangingDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnDataSourceChanging. Removing the final helper of any kind nulls
		/// both shared fields.
		/// </summary>
		public   void remove_OnDataSourceChanging(_ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnDataSourceChangingDelegate != null) && ( SinkHelper.m_OnDataSourceChangingDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Subscribes A_1 to OnDataSourceChanged.
		/// </summary>
		public   void add_OnDataSourceChanged(_ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_ConnectionPoint == null) )
				{
					Init();
				} 
				_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
				SinkHelper = new _ISCRDatabaseControllerEvents_SinkHelper();
				int    cookie;
				m_ConnectionPoint.Advise(SinkHelper, out cookie);
				SinkHelper.m_dwCookie = cookie;
				SinkHelper.m_OnDataSourceChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(SinkHelper);
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Unsubscribes A_1 from OnDataSourceChanged, removing at most one helper.
		/// </summary>
		public   void remove_OnDataSourceChanged(_ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler  A_1)
		{
			bool TempLockTaken = false;
			try
			{
				Monitor.Enter(this, ref TempLockTaken);
				if ( (m_aEventSinkHelpers != null) )
				{
					int    limit;
					limit = m_aEventSinkHelpers.Count;
					int    i;
					i = 0;
					while( (i < limit) ) {
						_ISCRDatabaseControllerEvents_SinkHelper  SinkHelper;
						SinkHelper = ((_ISCRDatabaseControllerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
						if ( (( SinkHelper.m_OnDataSourceChangedDelegate != null) && ( SinkHelper.m_OnDataSourceChangedDelegate.Equals(A_1) )) )
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
							if ( (limit <= 1) )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							} 
							break;
						} 
						 i++;
					} 
				} 
			}
			finally 
			{
				if (TempLockTaken) Monitor.Exit(this);
			} 
		}


		/// <summary>
		/// Takes the event source and stores it only weakly. No connection is made until the first
		/// add_ call.
		/// </summary>
		public  _ISCRDatabaseControllerEvents_EventProvider(object  A_1)
		{
			// A_1 is cast to IConnectionPointContainer, which Init relies on. Passing false means
			// the reference is not tracked after finalization.
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)(A_1), false);
		}


		public   void Dispose()
		{
			// Leaves sink cleanup to ReleaseEventSinks.
			ReleaseEventSinks();
			// Tells the garbage collector not to run this object's finalizer, since Dispose has
			// already run.
			System.GC.SuppressFinalize(this);
		}
	}
}
