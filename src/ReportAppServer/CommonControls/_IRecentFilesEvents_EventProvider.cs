/*
 * Exposes the single OnListChanged COM event of a recent-files source as add/remove methods over a
 * connection point that is fetched on first use. add_OnListChanged calls Init when no connection
 * point is held, advises a new sink helper and records the helper with its cookie.
 * remove_OnListChanged unadvises the first helper with an equal delegate and releases the
 * connection point once the list is empty. Dispose unadvises whatever remains, and all three take
 * the lock on this instance.
 */
#pragma warning disable 1591

namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _IRecentFilesEvents_EventProvider : _IRecentFilesEvents_Event, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Weak reference to the event source, read only inside Init.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Helper Methods

        void Init()
        {
            IConnectionPoint ConnectionPoint = null;
            // Identifies the outgoing interface whose connection point FindConnectionPoint
            // returns.
            Guid guid = new System.Guid(new byte[] { 0x43, 0x1B, 0x65, 0xDC, 0x9A, 0x0E, 0xD4, 0x11, 0x8C, 0xF0, 0x00, 0xA0, 0xC9, 0xE7, 0x19, 0x19 });
            IConnectionPointContainer container = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;

            container.FindConnectionPoint(ref guid, out ConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)ConnectionPoint;
            // Created together with the connection point, so the two fields are either both set or
            // both null.
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region _IRecentFilesEvents_Event Members

 
        #region Methods for the event OnListChanged

        ///	<summary>Adds to the Event 'OnListChanged' </summary>
        ///	<param name='A_1'>_IRecentFilesEvents_OnListChangedEventHandler: 
        /// </param>
        public void add_OnListChanged(_IRecentFilesEvents_OnListChangedEventHandler A_1)
        {
            Monitor.Enter(this);
            try
            {
                // True on first use, and after the last subscriber was removed or Dispose ran,
                // since both of those null m_ConnectionPoint.
                if (m_ConnectionPoint == null)
                    Init();
                _IRecentFilesEvents_SinkHelper helper = new _IRecentFilesEvents_SinkHelper();

                int cookie = 0;
                // Advise runs before the helper is stored, so a failing Advise leaves the list
                // unchanged.
                m_ConnectionPoint.Advise(helper, out cookie);

                helper.m_dwCookie = cookie;
                helper.m_OnListChangedDelegate = A_1;
                m_aEventSinkHelpers.Add( helper );
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        ///	<summary>Removes from the Event 'OnListChanged' </summary>
        ///	<param name='A_1'>_IRecentFilesEvents_OnListChangedEventHandler: 
        /// </param>
        public void remove_OnListChanged(_IRecentFilesEvents_OnListChangedEventHandler A_1)
        {
            Monitor.Enter(this);
            try
            {
                // Removing when nothing is subscribed does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for(int i = 0; i < count; i++)
                    {
                        _IRecentFilesEvents_SinkHelper helper = (_IRecentFilesEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate equality picks the subscription. If two equal delegates were
                        // added, one remove call unadvises only the first and leaves the other
                        // active.
                        if(helper.m_OnListChangedDelegate != null && helper.m_OnListChangedDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with one subscriber count is 1, so after its removal
                            // the connection point is released. With two subscribers count is 2,
                            // and the connection point stays for the other one.
                            if (count <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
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


        #endregion

 

        #endregion

        #region Public Methods

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="A_1">An instance of _IRecentFilesEvents</param>
        public _IRecentFilesEvents_EventProvider(object A_1)
        {
            // Throws InvalidCastException right away if A_1 is not an IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// implementation of IDisposable
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each cookie still held is unadvised here, so subscribers that were never
                    // removed one by one are disconnected too.
                    foreach (_IRecentFilesEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        #endregion Public Methods

    }

}
#pragma warning restore 1591
