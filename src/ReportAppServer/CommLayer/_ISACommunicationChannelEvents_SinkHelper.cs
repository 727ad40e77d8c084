/*
 * Receives channel lifecycle and request notifications through the _ISACommunicationChannelEvents
 * interface and hands each one to a matching delegate field. When that field is null, the callback
 * does nothing. Each delegate field is public and starts as null, so other code fills in whichever
 * handlers it wants after creating the helper. The channel argument is passed through unchanged,
 * and so are the integer and result object on the request events.
 */
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.CommonObjectModel;
using System.Runtime.InteropServices;

namespace AlraLios.ReportAppServer.CommLayer
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interface to COM instead of a generated
    /// class interface, and FHidden keeps the type out of type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _ISACommunicationChannelEvents_SinkHelper : _ISACommunicationChannelEvents
    {
        /// <summary>
        /// Handler slots, one per interface method; a null slot makes that callback return with no
        /// effect.
        /// </summary>
        public _ISACommunicationChannelEvents_OnStartingEventHandler m_OnStartingDelegate;
        public _ISACommunicationChannelEvents_OnStartedEventHandler m_OnStartedDelegate;
        public _ISACommunicationChannelEvents_OnStoppingEventHandler m_OnStoppingDelegate;
        public _ISACommunicationChannelEvents_OnStoppedEventHandler m_OnStoppedDelegate;
        public _ISACommunicationChannelEvents_OnAbortingEventHandler m_OnAbortingDelegate;
        public _ISACommunicationChannelEvents_OnAbortedEventHandler m_OnAbortedDelegate;
        public _ISACommunicationChannelEvents_OnSendingRequestEventHandler m_OnSendingRequestDelegate;
        public _ISACommunicationChannelEvents_OnSentRequestEventHandler m_OnSentRequestDelegate;
        /// <summary>
        /// Set to 0 by the constructor; no member of this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;

        public void OnStarting(ISACommunicationChannel A_1)
        {
            // The field is read once into a local, so the null check and the call use the same
            // delegate even if another thread clears the field in between.
            _ISACommunicationChannelEvents_OnStartingEventHandler OnStartingDelegate = this.m_OnStartingDelegate;
            if (OnStartingDelegate != null)
            {
                OnStartingDelegate(A_1);
            }
        }

        public void OnStarted(ISACommunicationChannel A_1)
        {
            _ISACommunicationChannelEvents_OnStartedEventHandler OnStartedDelegate = this.m_OnStartedDelegate;
            if (OnStartedDelegate != null)
            {
                OnStartedDelegate(A_1);
            }
        }

        public void OnStopping(ISACommunicationChannel A_1)
        {
            _ISACommunicationChannelEvents_OnStoppingEventHandler OnStoppingDelegate = this.m_OnStoppingDelegate;
            if (OnStoppingDelegate != null)
            {
                OnStoppingDelegate(A_1);
            }
        }

        public void OnStopped(ISACommunicationChannel A_1)
        {
            _ISACommunicationChannelEvents_OnStoppedEventHandler OnStoppedDelegate = this.m_OnStoppedDelegate;
            if (OnStoppedDelegate != null)
            {
                OnStoppedDelegate(A_1);
            }
        }

        public void OnAborting(ISACommunicationChannel A_1)
        {
            _ISACommunicationChannelEvents_OnAbortingEventHandler OnAbortingDelegate = this.m_OnAbortingDelegate;
            if (OnAbortingDelegate != null)
            {
                OnAbortingDelegate(A_1);
            }
        }

        public void OnAborted(ISACommunicationChannel A_1)
        {
            _ISACommunicationChannelEvents_OnAbortedEventHandler OnAbortedDelegate = this.m_OnAbortedDelegate;
            if (OnAbortedDelegate != null)
            {
                OnAbortedDelegate(A_1);
            }
        }

        public void OnSendingRequest(ISACommunicationChannel A_1, int A_2)
        {
            _ISACommunicationChannelEvents_OnSendingRequestEventHandler OnSendingRequestDelegate = this.m_OnSendingRequestDelegate;
            if (OnSendingRequestDelegate != null)
            {
                // The integer is forwarded exactly as received; this helper puts no range or
                // meaning on it.
                OnSendingRequestDelegate(A_1, A_2);
            }
        }

        public void OnSentRequest(ISACommunicationChannel A_1, int A_2, ISAResultInfo A_3)
        {
            // Nothing here catches exceptions, so anything the handler throws goes back to whoever
            // raised the event.
            _ISACommunicationChannelEvents_OnSentRequestEventHandler OnSentRequestDelegate = this.m_OnSentRequestDelegate;
            if (OnSentRequestDelegate != null)
            {
                OnSentRequestDelegate(A_1, A_2, A_3);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates the helper; the explicit nulls and zero
        /// match the defaults and leave every callback inactive until a delegate is assigned.
        /// </summary>
        internal _ISACommunicationChannelEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStartingDelegate = null;
            this.m_OnStartedDelegate = null;
            this.m_OnStoppingDelegate = null;
            this.m_OnStoppedDelegate = null;
            this.m_OnAbortingDelegate = null;
            this.m_OnAbortedDelegate = null;
            this.m_OnSendingRequestDelegate = null;
            this.m_OnSentRequestDelegate = null;
        }
    }
}
