/*
 * Bridges .NET event subscriptions to a COM connection point. Each add_ method advises a new sink
 * helper on the source's connection point and stores the returned cookie with the handler, and
 * each remove_ method finds the matching helper, unadvises it by cookie and drops it. Init looks
 * the connection point up lazily on the first subscription, and it is released when the last
 * helper is removed or when Dispose runs; a later subscription then looks it up again. The event
 * source is held only through a weak reference, and all subscription state changes under a lock on
 * the instance.
 */
namespace AlraLios.ReportAppServer.CommonControls
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	internal sealed partial class _CrystalGridEvents_EventProvider :
		_CrystalGridEvents_Event , IDisposable
	{
		/// <summary>
		/// Weak, so this provider does not keep the source alive; Init reads Target, so the source
		/// must still exist whenever a connection has to be (re)established.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// One sink helper per subscribed handler, in subscription order. It is null exactly when
		/// m_ConnectionPoint is null, because Init sets both and every teardown path clears both.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Obtained in Init and released through Marshal.ReleaseComObject when the last helper goes
		/// away or on Dispose; null means no connection is currently held.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for a fixed interface ID built from the 16 bytes below and
		/// starts an empty helper list. Only the add_ methods call it, inside the lock, and only
		/// while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
			Guid g = new Guid(new byte[]{(byte)0xE2,(byte)0x86,(byte)0x7F,(byte)0x85,
											(byte)0x4C,(byte)0x6D,(byte)0xD2,(byte)0x11,
											(byte)0xA0,(byte)0xE2,(byte)0x00,(byte)0xA0,
											(byte)0xC9,(byte)0xE7,(byte)0x14,(byte)0x19});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out cp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)cp;
			// The list is created here rather than in the constructor, so it exists only while a
			// connection point is held.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each subscription gets its own helper and its own Advise cookie. Adding the same handler
		/// twice therefore creates two independent connections, and each must be removed
		/// separately.
		/// </summary>
		public void add_RequestDeferredValue(_CrystalGridEvents_RequestDeferredValueEventHandler A_1)
		{
			lock (this)
			{
				// Connects on the first subscription, and again after a removal or Dispose has
				// released the connection point.
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				// Advise runs before the helper is stored. The cookie it returns is the only
				// handle remove_ and Dispose have for disconnecting this sink.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_RequestDeferredValueDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Scans helpers in order and removes only the first one whose RequestDeferredValue
		/// delegate equals A_1 (Delegate.Equals compares target and method). An unknown handler, or
		/// a call when nothing is subscribed, does nothing.
		/// </summary>
		public void remove_RequestDeferredValue(_CrystalGridEvents_RequestDeferredValueEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is the size before removal, and the loop breaks right after RemoveAt,
					// so the shifted indexes are never read.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						// Helpers created by the other add_ methods leave this field null, and the
						// null check skips them.
						if (helper.m_RequestDeferredValueDelegate != null && helper.m_RequestDeferredValueDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count == 1 means the removed helper was the last one, so the
							// connection point is released and both fields go back to null; the
							// next add_ then runs Init again. Example: with two helpers, the first
							// removal sees count 2 and releases nothing; the second sees count 1
							// and releases.
							if (count == 1)
							{
								// ReleaseComObject accepts only runtime callable wrappers and
								// throws ArgumentException for anything else, hence the
								// IsComObject guard.
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// On the new helper, only the DrawCell slot is set. The COM source gets one more advised
		/// sink for every handler added.
		/// </summary>
		public void add_DrawCell(_CrystalGridEvents_DrawCellEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DrawCellDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Matches on m_DrawCellDelegate only, so a helper created for a different event is never
		/// disconnected here, even if it wraps the same method.
		/// </summary>
		public void remove_DrawCell(_CrystalGridEvents_DrawCellEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_DrawCellDelegate != null && helper.m_DrawCellDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Like the other add_ methods, this needs the source behind the weak reference to still be
		/// alive if no connection is currently held.
		/// </summary>
		public void add_CellNotify(_CrystalGridEvents_CellNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CellNotifyDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// A CellNotify handler subscribed twice occupies two list entries; each call removes one,
		/// leftmost first.
		/// </summary>
		public void remove_CellNotify(_CrystalGridEvents_CellNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_CellNotifyDelegate != null && helper.m_CellNotifyDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							// The helper is already out of the list when Unadvise is called with
							// its cookie.
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The helper is appended at the end of the list, so removal order among equal handlers
		/// follows subscription order.
		/// </summary>
		public void add_PaintingNotify(_CrystalGridEvents_PaintingNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_PaintingNotifyDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// If the list is null because no handler was ever added, or all have been removed, the
		/// call returns without touching m_ConnectionPoint.
		/// </summary>
		public void remove_PaintingNotify(_CrystalGridEvents_PaintingNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_PaintingNotifyDelegate != null && helper.m_PaintingNotifyDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The lock makes Init, Advise and the list append one step relative to concurrent add_ and
		/// remove_ calls on this provider.
		/// </summary>
		public void add_SelectNotify(_CrystalGridEvents_SelectNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_SelectNotifyDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Example: handlers A, B, A are added for SelectNotify. Removing A removes index 0 and
		/// leaves B, A, with count 3, so no release.
		/// </summary>
		public void remove_SelectNotify(_CrystalGridEvents_SelectNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_SelectNotifyDelegate != null && helper.m_SelectNotifyDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Lazily initialising inside the lock ensures two threads subscribing at once cannot both
		/// run Init.
		/// </summary>
		public void add_FocusNotify(_CrystalGridEvents_FocusNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_FocusNotifyDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Only the FocusNotify slot is compared. Helpers for other events sit in the same list and
		/// also count toward the last-helper check.
		/// </summary>
		public void remove_FocusNotify(_CrystalGridEvents_FocusNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_FocusNotifyDelegate != null && helper.m_FocusNotifyDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								// Releasing drops this provider's reference to the connection
								// point; the list is nulled as well so the two fields stay in
								// step.
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cookie is stored on the helper before the helper is added to the list, so any helper
		/// in the list has a valid cookie to unadvise.
		/// </summary>
		public void add_ScrollNotify(_CrystalGridEvents_ScrollNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ScrollNotifyDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// The removal uses the cookie recorded at subscription, not the handler, to tell the
		/// source which sink to disconnect.
		/// </summary>
		public void remove_ScrollNotify(_CrystalGridEvents_ScrollNotifyEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_ScrollNotifyDelegate != null && helper.m_ScrollNotifyDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The source can reach this handler only through the helper advised here; the provider
		/// keeps the helper referenced in the list.
		/// </summary>
		public void add_CellDimensionChanged(_CrystalGridEvents_CellDimensionChangedEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CellDimensionChangedDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Equality is by delegate value, so a new delegate instance for the same target and method
		/// still matches the one that was added.
		/// </summary>
		public void remove_CellDimensionChanged(_CrystalGridEvents_CellDimensionChangedEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_CellDimensionChangedDelegate != null && helper.m_CellDimensionChangedDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// Example: with only this CellDimensionChanged helper subscribed,
							// count is 1, so after Unadvise the whole connection is torn down.
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Subscribing reconnects through Init if an earlier removal or Dispose left
		/// m_ConnectionPoint null.
		/// </summary>
		public void add_MouseDown(_CrystalGridEvents_MouseDownEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseDownDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// A null A_1 never matches, because Equals on a non-null delegate returns false for null.
		/// </summary>
		public void remove_MouseDown(_CrystalGridEvents_MouseDownEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_MouseDownDelegate != null && helper.m_MouseDownDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Every handler added here costs one Advise call on the connection point, with its own
		/// cookie.
		/// </summary>
		public void add_MouseMove(_CrystalGridEvents_MouseMoveEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseMoveDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// The break after a match keeps the loop from reading past the shrunken list.
		/// </summary>
		public void remove_MouseMove(_CrystalGridEvents_MouseMoveEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_MouseMoveDelegate != null && helper.m_MouseMoveDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The helper list may hold helpers for any mix of events; this one carries only the
		/// MouseUp delegate.
		/// </summary>
		public void add_MouseUp(_CrystalGridEvents_MouseUpEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_MouseUpDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Removing a MouseUp handler while other helpers remain keeps the connection point open
		/// for them.
		/// </summary>
		public void remove_MouseUp(_CrystalGridEvents_MouseUpEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_MouseUpDelegate != null && helper.m_MouseUpDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reconnecting after a full teardown looks the connection point up again, so the source
		/// must not have been collected meanwhile.
		/// </summary>
		public void add_KeyPress(_CrystalGridEvents_KeyPressEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_KeyPressDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// When no helper's KeyPress delegate matches, the loop ends without unadvising or changing
		/// any state.
		/// </summary>
		public void remove_KeyPress(_CrystalGridEvents_KeyPressEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_KeyPressDelegate != null && helper.m_KeyPressDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The lock is held across Advise, so the COM call runs while other subscription calls on
		/// this provider wait.
		/// </summary>
		public void add_KeyUp(_CrystalGridEvents_KeyUpEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_KeyUpDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// Only the first equal KeyUp handler is disconnected per call; any later duplicates stay
		/// advised.
		/// </summary>
		public void remove_KeyUp(_CrystalGridEvents_KeyUpEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_KeyUpDelegate != null && helper.m_KeyUpDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// As with every add_, the helper list and the cookies in it describe exactly the sinks
		/// currently advised on the connection point.
		/// </summary>
		public void add_KeyDown(_CrystalGridEvents_KeyDownEventHandler A_1)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null) Init();
				_CrystalGridEvents_SinkHelper helper = new _CrystalGridEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_KeyDownDelegate = A_1;
				m_aEventSinkHelpers.Add(helper);
			}
		}

		/// <summary>
		/// After the last KeyDown helper, or any other last helper, is removed, the provider
		/// returns to its unconnected state.
		/// </summary>
		public void remove_KeyDown(_CrystalGridEvents_KeyDownEventHandler A_1)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_CrystalGridEvents_SinkHelper helper = (_CrystalGridEvents_SinkHelper)(m_aEventSinkHelpers[i]);
						if (helper.m_KeyDownDelegate != null && helper.m_KeyDownDelegate.Equals(A_1))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1)
							{
								if (Marshal.IsComObject((object)m_ConnectionPoint)) Marshal.ReleaseComObject((object)m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if A_1 does not expose IConnectionPointContainer.
		/// With trackResurrection false, the reference clears once the source is collected. No
		/// connection is made here.
		/// </summary>
		public _CrystalGridEvents_EventProvider(Object A_1)
		{
			m_wkConnectionPointContainer = new WeakReference(
											(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1), false);
		}

		/// <summary>
		/// Unadvises every sink still connected and releases the connection point; SuppressFinalize
		/// then keeps the collector from finalizing this provider.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// Skipped when nothing is connected, so Dispose on an unused provider, or a second
				// Dispose, leaves the null list untouched.
				if (m_ConnectionPoint != null)
				{
					// Every remaining cookie is unadvised, in subscription order, before the
					// connection point itself is released.
					foreach (_CrystalGridEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// Clearing both fields means a later add_ would reconnect through Init,
					// provided the weak reference's target is still alive.
					m_aEventSinkHelpers = null;
				}
			}
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
