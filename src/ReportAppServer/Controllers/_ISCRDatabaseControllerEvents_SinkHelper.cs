/*
 * Receives callbacks of the _ISCRDatabaseControllerEvents interface and forwards each one to a
 * matching public delegate field. Each callback method checks its own field and does nothing when
 * it is null. A caller therefore assigns only the delegates it wants, and the other callbacks stay
 * silent. The cookie field starts at zero and is kept next to the delegates, but nothing in this
 * class reads it. The constructor is internal, so only code in the same assembly can create an
 * instance.
 */
namespace AlraLios.ReportAppServer.Controllers
{

    /// <summary>
    /// FHidden marks the type as hidden in a type library. ClassInterfaceType.None stops a class
    /// interface from being generated, so COM sees only the implemented event interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISCRDatabaseControllerEvents_SinkHelper : _ISCRDatabaseControllerEvents
    {

        /// <summary>
        /// There is one delegate per callback. Each field is public so the creating code can assign
        /// or clear it directly, and a null field turns its callback into a no-op.
        /// </summary>
        public _ISCRDatabaseControllerEvents_OnChangedEventHandler m_OnChangedDelegate;

        public _ISCRDatabaseControllerEvents_OnAddedEventHandler m_OnAddedDelegate;

        public _ISCRDatabaseControllerEvents_OnRemovedEventHandler m_OnRemovedDelegate;

        public _ISCRDatabaseControllerEvents_OnChangingEventHandler m_OnChangingDelegate;

        public _ISCRDatabaseControllerEvents_OnAddingEventHandler m_OnAddingDelegate;

        public _ISCRDatabaseControllerEvents_OnRemovingEventHandler m_OnRemovingDelegate;

        public _ISCRDatabaseControllerEvents_OnBeginTransactionEventHandler m_OnBeginTransactionDelegate;

        public _ISCRDatabaseControllerEvents_OnEndTransactionEventHandler m_OnEndTransactionDelegate;

        public _ISCRDatabaseControllerEvents_OnAliasChangedEventHandler m_OnAliasChangedDelegate;

        public _ISCRDatabaseControllerEvents_OnDataSourceChangingEventHandler m_OnDataSourceChangingDelegate;

        public _ISCRDatabaseControllerEvents_OnDataSourceChangedEventHandler m_OnDataSourceChangedDelegate;

        /// <summary>
        /// Set to zero by the constructor; this class only stores the value.
        /// </summary>
        public int m_dwCookie;

        public void OnChanged(CrDatabaseTypeEnum A_1, int A_2, object A_3)
        {
            if ((this.m_OnChangedDelegate != null))
            {
                this.m_OnChangedDelegate(A_1, A_2, A_3);
            }
        }

        public void OnAdded(CrDatabaseTypeEnum A_1, int A_2, object A_3)
        {
            if ((this.m_OnAddedDelegate != null))
            {
                this.m_OnAddedDelegate(A_1, A_2, A_3);
            }
        }

        public void OnRemoved(CrDatabaseTypeEnum A_1, int A_2, object A_3)
        {
            if ((this.m_OnRemovedDelegate != null))
            {
                this.m_OnRemovedDelegate(A_1, A_2, A_3);
            }
        }

        /// <summary>
        /// In the -ing callbacks the two ref parameters are passed on as out, so a handler must
        /// assign both before it returns. When no handler is set they keep whatever the caller
        /// passed in; for example, a caller's 0 in A_4 comes back as 0.
        /// </summary>
        public void OnChanging(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5)
        {
            if ((this.m_OnChangingDelegate != null))
            {
                this.m_OnChangingDelegate(A_1, A_2, A_3, out A_4, out A_5);
            }
        }

        public void OnAdding(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5)
        {
            if ((this.m_OnAddingDelegate != null))
            {
                this.m_OnAddingDelegate(A_1, A_2, A_3, out A_4, out A_5);
            }
        }

        public void OnRemoving(CrDatabaseTypeEnum A_1, int A_2, object A_3, ref int A_4, ref object A_5)
        {
            if ((this.m_OnRemovingDelegate != null))
            {
                this.m_OnRemovingDelegate(A_1, A_2, A_3, out A_4, out A_5);
            }
        }

        public void OnBeginTransaction()
        {
            if ((this.m_OnBeginTransactionDelegate != null))
            {
                this.m_OnBeginTransactionDelegate();
            }
        }

        public void OnEndTransaction()
        {
            if ((this.m_OnEndTransactionDelegate != null))
            {
                this.m_OnEndTransactionDelegate();
            }
        }

        public void OnAliasChanged(CrDatabaseTypeEnum A_1, int A_2, object A_3, string A_4, string A_5)
        {
            if ((this.m_OnAliasChangedDelegate != null))
            {
                this.m_OnAliasChangedDelegate(A_1, A_2, A_3, A_4, A_5);
            }
        }

        /// <summary>
        /// Uses the same ref-to-out forwarding as OnChanging, but the first two arguments are
        /// strings instead of a type value and an int.
        /// </summary>
        public void OnDataSourceChanging(string A_1, string A_2, object A_3, ref int A_4, ref object A_5)
        {
            if ((this.m_OnDataSourceChangingDelegate != null))
            {
                this.m_OnDataSourceChangingDelegate(A_1, A_2, A_3, out A_4, out A_5);
            }
        }

        public void OnDataSourceChanged(string A_1, string A_2, object A_3)
        {
            if ((this.m_OnDataSourceChangedDelegate != null))
            {
                this.m_OnDataSourceChangedDelegate(A_1, A_2, A_3);
            }
        }

        /// <summary>
        /// Every delegate starts unset, so any callback that arrives before its field is assigned
        /// is ignored.
        /// </summary>
        internal _ISCRDatabaseControllerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnChangedDelegate = null;
            m_OnAddedDelegate = null;
            m_OnRemovedDelegate = null;
            m_OnChangingDelegate = null;
            m_OnAddingDelegate = null;
            m_OnRemovingDelegate = null;
            m_OnBeginTransactionDelegate = null;
            m_OnEndTransactionDelegate = null;
            m_OnAliasChangedDelegate = null;
            m_OnDataSourceChangingDelegate = null;
            m_OnDataSourceChangedDelegate = null;
        }
    }
}
