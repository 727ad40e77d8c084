/*
 * Serves as the COM sink advised on the document's connection point: the source calls its
 * event-interface methods, and each method reads its own delegate slot and invokes the handler if
 * one is set. The provider creates one helper per added handler, fills one slot and records the
 * cookie it later uses to unadvise. Slots hold delegates through WeakReference, so a getter
 * returns null when never set or once the delegate is collected, and that event is then ignored.
 * Methods taking a ClientDocument pass it to SharedUtils.ReleaseComObject after the handler
 * returns or throws, and also when no handler is set.
 */
namespace AlraLios.ReportAppServer
{
    using System.ComponentModel.Design;
    using System.Security.Permissions;
    using System.Web;
    using System;
    using System.Runtime.InteropServices;
    using AlraLios.Shared;

    /// ----------------------------------------------------------------------------- 
    /// <summary>
    ///     Provides the "handler"(SinkHelper) implementation that fires the event. </summary> 
    /// ----------------------------------------------------------------------------- 
    [ClassInterface(ClassInterfaceType.None)]
    [AspNetHostingPermission(SecurityAction.LinkDemand)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand)]
    internal class ISCDClientDocumentEvents_SinkHelper : AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents
    {
        /// <summary>
        /// Null until the first assignment; the getter then returns null, as it also does once the
        /// referenced delegate has been collected.
        /// </summary>
        private System.WeakReference m_OnPropertyChangedDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate
        {
            get
            {
                if (m_OnPropertyChangedDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler) (m_OnPropertyChangedDelegate_internal.Target);
            }
            // The first set wraps value in a new WeakReference; later sets, null included,
            // retarget that same object instead of allocating another.
            set
            {
                if (m_OnPropertyChangedDelegate_internal == null) m_OnPropertyChangedDelegate_internal = new System.WeakReference(value);
                else this.m_OnPropertyChangedDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the OnPropertyChanging slot, read by the provider when matching a
        /// handler to remove.
        /// </summary>
        private System.WeakReference m_OnPropertyChangingDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler m_OnPropertyChangingDelegate
        {
            get
            {
                if (m_OnPropertyChangingDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler) (m_OnPropertyChangingDelegate_internal.Target);
            }
            set
            {
                if (m_OnPropertyChangingDelegate_internal == null) m_OnPropertyChangingDelegate_internal = new System.WeakReference(value);
                else this.m_OnPropertyChangingDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the OnSaved slot.
        /// </summary>
        private System.WeakReference m_OnSavedDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler m_OnSavedDelegate
        {
            get
            {
                if (m_OnSavedDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler) (m_OnSavedDelegate_internal.Target);
            }
            set
            {
                if (m_OnSavedDelegate_internal == null) m_OnSavedDelegate_internal = new System.WeakReference(value);
                else this.m_OnSavedDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the OnSaving slot.
        /// </summary>
        private System.WeakReference m_OnSavingDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler m_OnSavingDelegate
        {
            get
            {
                if (m_OnSavingDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler) (m_OnSavingDelegate_internal.Target);
            }
            set
            {
                if (m_OnSavingDelegate_internal == null) m_OnSavingDelegate_internal = new System.WeakReference(value);
                else this.m_OnSavingDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the OnClosed slot.
        /// </summary>
        private System.WeakReference m_OnClosedDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler m_OnClosedDelegate
        {
            get
            {
                if (m_OnClosedDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler) (m_OnClosedDelegate_internal.Target);
            }
            set
            {
                if (m_OnClosedDelegate_internal == null) m_OnClosedDelegate_internal = new System.WeakReference(value);
                else this.m_OnClosedDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the OnClosing slot.
        /// </summary>
        private System.WeakReference m_OnClosingDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler m_OnClosingDelegate
        {
            get
            {
                if (m_OnClosingDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler) (m_OnClosingDelegate_internal.Target);
            }
            set
            {
                if (m_OnClosingDelegate_internal == null) m_OnClosingDelegate_internal = new System.WeakReference(value);
                else this.m_OnClosingDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the PreSaving slot.
        /// </summary>
        private System.WeakReference m_PreSavingDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler m_PreSavingDelegate
        {
            get
            {
                if (m_PreSavingDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler) (m_PreSavingDelegate_internal.Target);
            }
            set
            {
                if (m_PreSavingDelegate_internal == null) m_PreSavingDelegate_internal = new System.WeakReference(value);
                else this.m_PreSavingDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Same weak storage for the PreClosing slot.
        /// </summary>
        private System.WeakReference m_PreClosingDelegate_internal = null;        
        public AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler m_PreClosingDelegate
        {
            get
            {
                if (m_PreClosingDelegate_internal == null) return null;
                return (AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler) (m_PreClosingDelegate_internal.Target);
            }
            set
            {
                if (m_PreClosingDelegate_internal == null) m_PreClosingDelegate_internal = new System.WeakReference(value);
                else this.m_PreClosingDelegate_internal.Target = value;
            }
        }

        /// <summary>
        /// Cookie returned by Advise for this helper, zero until the provider sets it; the provider
        /// passes it to Unadvise on removal or Dispose.
        /// </summary>
        private int m_dwCookie_internal = 0;
        public int m_dwCookie
        {
            get { return m_dwCookie_internal; }
            set { m_dwCookie_internal = value; }
    }

    /// <summary>
    /// Slots and cookie are filled by the provider after Advise.
    /// </summary>
    public ISCDClientDocumentEvents_SinkHelper() {}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnPropertyChanged(int    dispID
    
	, string sPropertyName
    	)
		{
			// The slot is read once into a local, so the null check and the call use the same
			// delegate even if the weak target is collected in between. The finally is empty
			// because both arguments are plain values with nothing to release.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangedEventHandler delegateHandler = m_OnPropertyChangedDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(dispID
    
			, sPropertyName
    	);
			}
			finally
			{
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnPropertyChanging(int    dispID
    
	, string sPropertyName
    	)
		{
			// Same single read and null check as OnPropertyChanged.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnPropertyChangingEventHandler delegateHandler = m_OnPropertyChangingDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(dispID
    
			, sPropertyName
    	);
			}
			finally
			{
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnSaved(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	)
		{
			// The handler gets clientDoc only for the call; handlers that need the document
			// afterwards should not rely on this reference, because the finally block passes it to
			// ReleaseComObject.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavedEventHandler delegateHandler = m_OnSavedDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(clientDoc
    	);
			}
			finally
			{
       			// Also runs on the early return with no handler, so each call hands the argument
       			// on exactly once.
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			// Nulling the parameter drops only this method's own reference.
       			clientDoc = null;
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	)
		{
			// Same pattern as OnSaved for the OnSaving slot.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnSavingEventHandler delegateHandler = m_OnSavingDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(clientDoc
    	);
			}
			finally
			{
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			clientDoc = null;
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnClosed(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	)
		{
			// Same pattern as OnSaved for the OnClosed slot.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosedEventHandler delegateHandler = m_OnClosedDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(clientDoc
    	);
			}
			finally
			{
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			clientDoc = null;
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void OnClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	)
		{
			// Same pattern as OnSaved for the OnClosing slot.
			try
			{
				AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_OnClosingEventHandler delegateHandler = m_OnClosingDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(clientDoc
    	);
			}
			finally
			{
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			clientDoc = null;
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void PreSaving(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	,out bool   bCancel

    	)
		{
			try
			{
				// Assigned first so the out parameter has a value on the early return; with no
				// handler set, the caller receives false.
				bCancel = false;
    			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreSavingEventHandler delegateHandler = m_PreSavingDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			// The handler writes bCancel through the out argument, and that value is what the
    			// COM caller receives.
    			delegateHandler(clientDoc
    	,out bCancel
    		);
			}
			finally
			{
       			// As in the other document events, the argument is passed on after the handler
       			// runs, with or without a handler.
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			clientDoc = null;
    		}
		}

		/// ------------------------------------------------------------------------- 
		/// <summary>
		///     Event </summary> 
		/// ------------------------------------------------------------------------- 
		virtual public void PreClosing(AlraLios.ReportAppServer.ClientDoc.ClientDocument clientDoc
    	,out bool   bCancel

    	)
		{
			try
			{
				// As in PreSaving, false is assigned before any early return.
				bCancel = false;
    			AlraLios.ReportAppServer.ClientDoc._ISCDClientDocumentEvents_PreClosingEventHandler delegateHandler = m_PreClosingDelegate;
    			if (delegateHandler == null)
    			{
    				return;
    			}
    			delegateHandler(clientDoc
    	,out bCancel
    		);
			}
			finally
			{
       			// Runs whatever the handler did with bCancel, including when it threw.
       			AlraLios.Shared.SharedUtils.ReleaseComObject(clientDoc);
       			clientDoc = null;
    		}
		}
	}
}
