/*
 * Adapts report-definition controller event interfaces to .NET delegates: each of the two sealed
 * sink classes implements one event interface, and every event method checks its matching public
 * delegate field and forwards the arguments to it. When that field is null, the method returns and
 * does nothing. The fields are public, so whoever creates a sink assigns handlers directly and can
 * swap or clear them between events. The second sink also has three events that return two values
 * to the caller through ref parameters, and two events that take no arguments.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
namespace AlraLios.ReportAppServer.Controllers
{
    /// <summary>
    /// Sink helper is a helper object that subscribes to events from Report Definition Model
    ///	Controller.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISCRReportDefControllerEvents_SinkHelper : _ISCRReportDefControllerEvents
    {
        /// <summary>
        /// Each delegate field may stay null, which makes its event a no-op. A multicast delegate
        /// runs every attached handler in order, and any exception a handler throws passes back to
        /// the event's caller.
        /// </summary>
        public _ISCRReportDefControllerEvents_OnChangedEventHandler m_OnChangedDelegate;
        public _ISCRReportDefControllerEvents_OnAddedEventHandler m_OnAddedDelegate;
        public _ISCRReportDefControllerEvents_OnRemovedEventHandler m_OnRemovedDelegate;
        public _ISCRReportDefControllerEvents_OnObjectBoundChangedEventHandler m_OnObjectBoundChangedDelegate;

        /// <summary>
        /// Starts at zero; neither sink reads or changes it after construction.
        /// </summary>
        public int m_dwCookie;

        public void OnChanged(CaReportDefTypeEnum A_1, object A_2)
        {
            if(m_OnChangedDelegate!=null)
            {
                // The cast is to the parameter's own type, so the value passes through unchanged.
                m_OnChangedDelegate((CaReportDefTypeEnum)A_1,A_2);
            }
        }

        public void OnAdded(CaReportDefTypeEnum A_1, object A_2)
        {
            if(m_OnAddedDelegate!=null)
            {
                m_OnAddedDelegate((CaReportDefTypeEnum)A_1,A_2);
            }
        }

        public void OnRemoved(CaReportDefTypeEnum A_1, object A_2, Boolean A_3)
        {
            if(m_OnRemovedDelegate!=null)
            {
                // The flag in A_3 goes to the handler as it arrives, with no defaulting.
                m_OnRemovedDelegate((CaReportDefTypeEnum)A_1,A_2,A_3);
            }
        }

        public void OnObjectBoundChanged(CaReportDefTypeEnum A_1, object A_2, int A_3, int A_4, int A_5, int A_6)
        {
            if(m_OnObjectBoundChangedDelegate!=null)
            {
                // The four integers reach the handler in the same order they arrive.
                m_OnObjectBoundChangedDelegate((CaReportDefTypeEnum)A_1,A_2,A_3,A_4,A_5,A_6);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can build a sink, and every handler starts null.
        /// </summary>
        internal _ISCRReportDefControllerEvents_SinkHelper()
        {
            m_dwCookie=0;
            m_OnChangedDelegate=null;
            m_OnAddedDelegate=null;
            m_OnRemovedDelegate=null;
            m_OnObjectBoundChangedDelegate=null;
        }
    }

    /// <summary>
    /// Sink helper is a helper object that subscribes to events from Report Definition Model
    ///	Controller.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISCRReportDefController2Events_SinkHelper : _ISCRReportDefController2Events
    {
        public _ISCRReportDefController2Events_OnChangedEventHandler m_OnChangedDelegate;
        public _ISCRReportDefController2Events_OnAddedEventHandler m_OnAddedDelegate;
        public _ISCRReportDefController2Events_OnRemovedEventHandler m_OnRemovedDelegate;
        public _ISCRReportDefController2Events_OnChangingEventHandler m_OnChangingDelegate;
        public _ISCRReportDefController2Events_OnAddingEventHandler m_OnAddingDelegate;
        public _ISCRReportDefController2Events_OnRemovingEventHandler m_OnRemovingDelegate;
        public _ISCRReportDefController2Events_OnBeginTransactionEventHandler m_OnBeginTransactionDelegate;
        public _ISCRReportDefController2Events_OnEndTransactionEventHandler m_OnEndTransactionDelegate;

        public int m_dwCookie;

        public void OnChanged(CrReportDefTypeEnum A_1, object A_2)
        {
            if(m_OnChangedDelegate!=null)
            {
                m_OnChangedDelegate((CrReportDefTypeEnum)A_1,A_2);
            }
        }

        public void OnAdded(CrReportDefTypeEnum A_1, object A_2)
        {
            if(m_OnAddedDelegate!=null)
            {
                m_OnAddedDelegate((CrReportDefTypeEnum)A_1,A_2);
            }
        }

        public void OnRemoved(CrReportDefTypeEnum A_1, object A_2)
        {
            if(m_OnRemovedDelegate!=null)
            {
                m_OnRemovedDelegate((CrReportDefTypeEnum)A_1,A_2);
            }
        }

        /// <summary>
        /// A_3 and A_4 are handed to the handler as out, so the handler cannot read their incoming
        /// values and must assign both before returning. Those assignments flow back to the caller
        /// through the ref parameters. With no handler set, the caller gets its own values back
        /// untouched.
        /// </summary>
        public void OnChanging(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4)
        {
            if(m_OnChangingDelegate!=null)
            {
                m_OnChangingDelegate((CrReportDefTypeEnum)A_1,A_2,out A_3,out A_4);
            }
        }

        public void OnAdding(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4)
        {
            if(m_OnAddingDelegate!=null)
            {
                // Same out hand-off as OnChanging: the handler's assigned values replace the
                // caller's.
                m_OnAddingDelegate((CrReportDefTypeEnum)A_1,A_2,out A_3,out A_4);
            }
        }

        public void OnRemoving(CrReportDefTypeEnum A_1, object A_2, ref int A_3, ref object A_4)
        {
            if(m_OnRemovingDelegate!=null)
            {
                m_OnRemovingDelegate((CrReportDefTypeEnum)A_1,A_2,out A_3,out A_4);
            }
        }

        /// <summary>
        /// Takes no arguments. The two argument-less events have separate fields, so either can be
        /// set without the other.
        /// </summary>
        public void OnBeginTransaction()
        {
            if(m_OnBeginTransactionDelegate!=null)
            {
                m_OnBeginTransactionDelegate();
            }
        }

        public void OnEndTransaction()
        {
            if(m_OnEndTransactionDelegate!=null)
            {
                m_OnEndTransactionDelegate();
            }
        }

        /// <summary>
        /// Every field, including the cookie, is reset, so a new sink raises nothing until handlers
        /// are assigned.
        /// </summary>
        internal _ISCRReportDefController2Events_SinkHelper()
        {
            m_dwCookie=0;
            m_OnChangedDelegate=null;
            m_OnAddedDelegate=null;
            m_OnRemovedDelegate=null;
            m_OnChangingDelegate=null;
            m_OnAddingDelegate=null;
            m_OnRemovingDelegate=null;
            m_OnBeginTransactionDelegate=null;
            m_OnEndTransactionDelegate=null;
        }
    }
}
