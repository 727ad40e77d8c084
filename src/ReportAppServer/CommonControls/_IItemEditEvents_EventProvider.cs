/*
 * Connects .NET code to the events of a COM object through that object's connection point for
 * _IItemEditEvents. The constructor keeps only a weak reference to the object, cast to
 * IConnectionPointContainer. Init later uses that reference to look up the connection point by
 * interface id and starts an empty list of sink helpers. Dispose holds the instance lock while it
 * unadvises each stored helper's cookie, releases the connection point and clears both fields.
 */
#pragma warning disable 1591

namespace AlraLios.ReportAppServer.CommonControls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _IItemEditEvents_EventProvider : _IItemEditEvents_Event, IDisposable
    {
        #region Member Variables

        /// <summary>
        /// Weak, so this provider does not by itself keep the COM source alive; Init is the only
        /// code here that reads it.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Helper Methods

        void Init()
        {
            IConnectionPoint ConnectionPoint = null;
            Guid guid = new System.Guid(new byte[] { 0xBF, 0xED, 0xC5, 0x3D, 0x59, 0xA9, 0xC9, 0x4C, 0x90, 0x42, 0x72, 0x44, 0x9D, 0xCF, 0xC2, 0xDC });
            IConnectionPointContainer container = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;

            container.FindConnectionPoint(ref guid, out ConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint)ConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="A_1">An instance of _IItemEditEvents</param>
        public _IItemEditEvents_EventProvider(object A_1)
        {
            // The cast runs at construction, so an object that does not implement
            // IConnectionPointContainer throws InvalidCastException here.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)A_1, false);
        }

        /// <summary>
        /// implementation of IDisposable
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means Init never ran or the connection point was already
                // released, so there are no cookies left to unadvise.
                if (m_ConnectionPoint != null)
                {
                    foreach (_IItemEditEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
