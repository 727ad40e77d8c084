/*
 * Exposes three COM events of a link editor (context menu, selection change and double click) as
 * add/remove methods that share one COM connection point. Each add calls Init on first use,
 * advises a new sink helper that holds the cookie and the one delegate for its event, and stores
 * the helper in m_aEventSinkHelpers. Each remove finds the first helper with an equal delegate for
 * its event and unadvises its cookie. When that helper was the last one, remove releases the
 * connection point, so the next add runs Init again. Add, remove and Dispose all lock on this
 * instance, so none of them run at the same time.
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
    internal sealed partial class _ILinkEditorEvents_EventProvider : _ILinkEditorEvents_Event, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Held weakly and read only in Init, so the container is resolved each time the connection
        /// point is set up again, not at construction.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper for each successful add across all three events. It is null
        /// exactly when m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Helper Methods

        void Init()
        {
            IConnectionPoint ConnectionPoint = null;
            // Passed to FindConnectionPoint to choose which event interface's connection point is
            // returned.
            Guid guid = new System.Guid(new byte[] { 0x41, 0x58, 0x2E, 0xF8, 0xF1, 0x87, 0xD3, 0x11, 0x9D, 0xB1, 0x00, 0x90, 0x27, 0x41, 0xEE, 0x80 });
            IConnectionPointContainer container = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;

            container.FindConnectionPoint(ref guid, out ConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)ConnectionPoint;
            // Each Init creates a new list, so no helpers carry over from before a full release.
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region _ILinkEditorEvents_Event Members

 
        #region Methods for the event OnContextMenu

        ///	<summary>Adds to the Event 'OnContextMenu' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnContextMenuEventHandler: 
        /// </param>
        public void add_OnContextMenu(_ILinkEditorEvents_OnContextMenuEventHandler A_1)
        {
            // Uses the same monitor as the remove methods and Dispose. Monitor.Exit in the finally
            // block releases the lock even if Init or Advise throws.
            Monitor.Enter(this);
            try
            {
                // This runs on the first add after construction, and after the last remove or
                // Dispose has nulled the connection point.
                if (m_ConnectionPoint == null)
                    Init();
                // Each add gets its own helper and its own Advise call, so adding the same
                // delegate twice stores two helpers with two cookies.
                _ILinkEditorEvents_SinkHelper helper = new _ILinkEditorEvents_SinkHelper();

                int cookie = 0;
                // If Advise throws, the helper is never added to the list, so Dispose has nothing
                // extra to unadvise.
                m_ConnectionPoint.Advise(helper, out cookie);

                // The cookie is kept on the helper because it is the only handle that Unadvise
                // accepts later.
                helper.m_dwCookie = cookie;
                helper.m_OnContextMenuDelegate = A_1;
                m_aEventSinkHelpers.Add( helper );
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        ///	<summary>Removes from the Event 'OnContextMenu' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnContextMenuEventHandler: 
        /// </param>
        public void remove_OnContextMenu(_ILinkEditorEvents_OnContextMenuEventHandler A_1)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null when nothing is subscribed, and removing then does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before removal. The loop breaks right after RemoveAt, so the
                    // shrunken list is never indexed with the old count.
                    int count = m_aEventSinkHelpers.Count;
                    for(int i = 0; i < count; i++)
                    {
                        _ILinkEditorEvents_SinkHelper helper = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers for the other two events have this field null and are skipped.
                        // Delegates are compared by equality, so only the first matching
                        // subscription is removed per call.
                        if(helper.m_OnContextMenuDelegate != null && helper.m_OnContextMenuDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so count <= 1 means the list is
                            // now empty. With one helper, count is 1, the list drops to 0 and the
                            // connection point is released. With three, count is 3 and the
                            // connection point is kept.
                            if (count <= 1)
                            {
                                if (Marshal.IsComObject(m_ConnectionPoint)) Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling both fields makes the next add call Init again and makes
                                // Dispose skip its loop.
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

 
        #region Methods for the event OnSelectionChange

        ///	<summary>Adds to the Event 'OnSelectionChange' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnSelectionChangeEventHandler: 
        /// </param>
        public void add_OnSelectionChange(_ILinkEditorEvents_OnSelectionChangeEventHandler A_1)
        {
            // Same lazy-init, advise and store steps as add_OnContextMenu, but the delegate goes
            // into m_OnSelectionChangeDelegate.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILinkEditorEvents_SinkHelper helper = new _ILinkEditorEvents_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);

                helper.m_dwCookie = cookie;
                helper.m_OnSelectionChangeDelegate = A_1;
                m_aEventSinkHelpers.Add( helper );
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        ///	<summary>Removes from the Event 'OnSelectionChange' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnSelectionChangeEventHandler: 
        /// </param>
        public void remove_OnSelectionChange(_ILinkEditorEvents_OnSelectionChangeEventHandler A_1)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for(int i = 0; i < count; i++)
                    {
                        _ILinkEditorEvents_SinkHelper helper = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Matching only on m_OnSelectionChangeDelegate keeps this method away from
                        // context-menu or double-click helpers in the shared list.
                        if(helper.m_OnSelectionChangeDelegate != null && helper.m_OnSelectionChangeDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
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

 
        #region Methods for the event OnDoubleClick

        ///	<summary>Adds to the Event 'OnDoubleClick' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnDoubleClickEventHandler: 
        /// </param>
        public void add_OnDoubleClick(_ILinkEditorEvents_OnDoubleClickEventHandler A_1)
        {
            // Same steps as the other add methods. This helper stores only
            // m_OnDoubleClickDelegate.
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _ILinkEditorEvents_SinkHelper helper = new _ILinkEditorEvents_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);

                helper.m_dwCookie = cookie;
                helper.m_OnDoubleClickDelegate = A_1;
                m_aEventSinkHelpers.Add( helper );
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        ///	<summary>Removes from the Event 'OnDoubleClick' </summary>
        ///	<param name='A_1'>_ILinkEditorEvents_OnDoubleClickEventHandler: 
        /// </param>
        public void remove_OnDoubleClick(_ILinkEditorEvents_OnDoubleClickEventHandler A_1)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for(int i = 0; i < count; i++)
                    {
                        _ILinkEditorEvents_SinkHelper helper = (_ILinkEditorEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if(helper.m_OnDoubleClickDelegate != null && helper.m_OnDoubleClickDelegate.Equals(A_1))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The list is shared by all three events, so removing the last
                            // subscription of any kind releases the connection point.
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
        /// <param name="A_1">An instance of _ILinkEditorEvents</param>
        public _ILinkEditorEvents_EventProvider(object A_1)
        {
            // No COM call is made here. The connection point is not looked up until the first add.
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
                    // Every cookie still registered for any of the three events is unadvised
                    // before the connection point is released.
                    foreach (_ILinkEditorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
