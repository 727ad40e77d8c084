/*
 * Receives remote-agent notifications about rollback, action flushing and transactions through the
 * _ISARemoteAgentEvents interface and forwards each one to the delegate stored for it. The
 * starting and beginning events carry at most an integer. The ended and flushed events carry an
 * integer or an ISAResultInfo, and each argument reaches the handler untouched. A callback whose
 * delegate is null returns without doing anything.
 */
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonObjectModel;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
    /// <summary>
    /// These are the same COM attributes as on the channel sink: no generated class interface, and
    /// the type is hidden from type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ISARemoteAgentEvents_SinkHelper : _ISARemoteAgentEvents
    {
        /// <summary>
        /// Public slots that any holder of the helper can set; each one starts as null.
        /// </summary>
        public _ISARemoteAgentEvents_OnRollbackStartingEventHandler m_OnRollbackStartingDelegate;
        public _ISARemoteAgentEvents_OnRollbackEndedEventHandler m_OnRollbackEndedDelegate;
        public _ISARemoteAgentEvents_OnActionsFlushingEventHandler m_OnActionsFlushingDelegate;
        public _ISARemoteAgentEvents_OnActionsFlushedEventHandler m_OnActionsFlushedDelegate;
        public _ISARemoteAgentEvents_OnTransactionBeginningEventHandler m_OnTransactionBeginningDelegate;
        public _ISARemoteAgentEvents_OnTransactionEndedEventHandler m_OnTransactionEndedDelegate;
        /// <summary>
        /// Zeroed by the constructor and not used by any method here.
        /// </summary>
        public int m_dwCookie;

        public void OnRollbackStarting()
        {
            // Copying the field to a local before testing it means a concurrent reset to null
            // cannot cause a NullReferenceException between the check and the call.
            _ISARemoteAgentEvents_OnRollbackStartingEventHandler OnRollbackStartingDelegate = this.m_OnRollbackStartingDelegate;
            if (OnRollbackStartingDelegate != null)
            {
                OnRollbackStartingDelegate();
            }
        }

        public void OnRollbackEnded(ISAResultInfo A_1)
        {
            _ISARemoteAgentEvents_OnRollbackEndedEventHandler OnRollbackEndedDelegate = this.m_OnRollbackEndedDelegate;
            if (OnRollbackEndedDelegate != null)
            {
                OnRollbackEndedDelegate(A_1);
            }
        }

        public void OnActionsFlushing()
        {
            _ISARemoteAgentEvents_OnActionsFlushingEventHandler OnActionsFlushingDelegate = this.m_OnActionsFlushingDelegate;
            if (OnActionsFlushingDelegate != null)
            {
                OnActionsFlushingDelegate();
            }
        }

        public void OnActionsFlushed(ISAResultInfo A_1)
        {
            _ISARemoteAgentEvents_OnActionsFlushedEventHandler OnActionsFlushedDelegate = this.m_OnActionsFlushedDelegate;
            if (OnActionsFlushedDelegate != null)
            {
                OnActionsFlushedDelegate(A_1);
            }
        }

        public void OnTransactionBeginning(int A_1)
        {
            _ISARemoteAgentEvents_OnTransactionBeginningEventHandler OnTransactionBeginningDelegate = this.m_OnTransactionBeginningDelegate;
            if (OnTransactionBeginningDelegate != null)
            {
                // The integer argument is handed on unchanged; no check is made on its value.
                OnTransactionBeginningDelegate(A_1);
            }
        }

        public void OnTransactionEnded(int A_1)
        {
            _ISARemoteAgentEvents_OnTransactionEndedEventHandler OnTransactionEndedDelegate = this.m_OnTransactionEndedDelegate;
            if (OnTransactionEndedDelegate != null)
            {
                OnTransactionEndedDelegate(A_1);
            }
        }

        /// <summary>
        /// Only code in this assembly can construct it, and every handler slot begins null, so no
        /// event reaches other code until a delegate is set.
        /// </summary>
        internal _ISARemoteAgentEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnRollbackStartingDelegate = null;
            this.m_OnRollbackEndedDelegate = null;
            this.m_OnActionsFlushingDelegate = null;
            this.m_OnActionsFlushedDelegate = null;
            this.m_OnTransactionBeginningDelegate = null;
            this.m_OnTransactionEndedDelegate = null;
        }
    }
}
