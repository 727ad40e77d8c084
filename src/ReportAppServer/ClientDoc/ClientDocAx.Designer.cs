namespace AlraLios.ReportAppServer.ClientDoc {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ISCDClientDocumentEvents_SinkHelper : _ISCDClientDocumentEvents {
        
        public _ISCDClientDocumentEvents_PreClosingEventHandler m_PreClosingDelegate;
        
        public _ISCDClientDocumentEvents_OnClosingEventHandler m_OnClosingDelegate;
        
        public _ISCDClientDocumentEvents_OnClosedEventHandler m_OnClosedDelegate;
        
        public _ISCDClientDocumentEvents_PreSavingEventHandler m_PreSavingDelegate;
        
        public _ISCDClientDocumentEvents_OnSavingEventHandler m_OnSavingDelegate;
        
        public _ISCDClientDocumentEvents_OnSavedEventHandler m_OnSavedDelegate;
        
        public _ISCDClientDocumentEvents_OnPropertyChangingEventHandler m_OnPropertyChangingDelegate;
        
        public _ISCDClientDocumentEvents_OnPropertyChangedEventHandler m_OnPropertyChangedDelegate;
        
        public int m_dwCookie;
        
        internal _ISCDClientDocumentEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_PreClosingDelegate = null;
            this.m_OnClosingDelegate = null;
            this.m_OnClosedDelegate = null;
            this.m_PreSavingDelegate = null;
            this.m_OnSavingDelegate = null;
            this.m_OnSavedDelegate = null;
            this.m_OnPropertyChangingDelegate = null;
            this.m_OnPropertyChangedDelegate = null;
        }
        
        public void PreClosing(ClientDocument A_1, ref bool A_2) {
            if ((this.m_PreClosingDelegate != null)) {
                this.m_PreClosingDelegate(A_1, out A_2);
            }
        }
        
        public void OnClosing(ClientDocument A_1) {
            if ((this.m_OnClosingDelegate != null)) {
                this.m_OnClosingDelegate(A_1);
            }
        }
        
        public void OnClosed(ClientDocument A_1) {
            if ((this.m_OnClosedDelegate != null)) {
                this.m_OnClosedDelegate(A_1);
            }
        }
        
        public void PreSaving(ClientDocument A_1, ref bool A_2) {
            if ((this.m_PreSavingDelegate != null)) {
                this.m_PreSavingDelegate(A_1, out A_2);
            }
        }
        
        public void OnSaving(ClientDocument A_1) {
            if ((this.m_OnSavingDelegate != null)) {
                this.m_OnSavingDelegate(A_1);
            }
        }
        
        public void OnSaved(ClientDocument A_1) {
            if ((this.m_OnSavedDelegate != null)) {
                this.m_OnSavedDelegate(A_1);
            }
        }
        
        public void OnPropertyChanging(int A_1, string A_2) {
            if ((this.m_OnPropertyChangingDelegate != null)) {
                this.m_OnPropertyChangingDelegate(A_1, A_2);
            }
        }
        
        public void OnPropertyChanged(int A_1, string A_2) {
            if ((this.m_OnPropertyChangedDelegate != null)) {
                this.m_OnPropertyChangedDelegate(A_1, A_2);
            }
        }
    }
    
    internal sealed class _ISCDClientDocumentEvents_EventProvider : _ISCDClientDocumentEvents_Event, System.IDisposable {
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tempGUID = new System.Guid(new byte[] { 10, 138, 221, 186, 77, 112, 211, 17, 157, 163, 0, 144, 39, 65, 238, 128 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_PreClosing(_ISCDClientDocumentEvents_PreClosingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_PreClosingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_PreClosing(_ISCDClientDocumentEvents_PreClosingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_PreClosingDelegate != null) 
                                        && tempSinkHelper.m_PreClosingDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnClosing(_ISCDClientDocumentEvents_OnClosingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnClosingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnClosing(_ISCDClientDocumentEvents_OnClosingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnClosingDelegate != null) 
                                        && tempSinkHelper.m_OnClosingDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnClosed(_ISCDClientDocumentEvents_OnClosedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnClosedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnClosed(_ISCDClientDocumentEvents_OnClosedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnClosedDelegate != null) 
                                        && tempSinkHelper.m_OnClosedDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_PreSaving(_ISCDClientDocumentEvents_PreSavingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_PreSavingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_PreSaving(_ISCDClientDocumentEvents_PreSavingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_PreSavingDelegate != null) 
                                        && tempSinkHelper.m_PreSavingDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnSaving(_ISCDClientDocumentEvents_OnSavingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnSavingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnSaving(_ISCDClientDocumentEvents_OnSavingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnSavingDelegate != null) 
                                        && tempSinkHelper.m_OnSavingDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnSaved(_ISCDClientDocumentEvents_OnSavedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnSavedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnSaved(_ISCDClientDocumentEvents_OnSavedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnSavedDelegate != null) 
                                        && tempSinkHelper.m_OnSavedDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnPropertyChanging(_ISCDClientDocumentEvents_OnPropertyChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnPropertyChangingDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnPropertyChanging(_ISCDClientDocumentEvents_OnPropertyChangingEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnPropertyChangingDelegate != null) 
                                        && tempSinkHelper.m_OnPropertyChangingDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public void add_OnPropertyChanged(_ISCDClientDocumentEvents_OnPropertyChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = new _ISCDClientDocumentEvents_SinkHelper();
                int tempCookie = 0;
                this.m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_OnPropertyChangedDelegate = A_1;
                this.m_aEventSinkHelpers.Add(tempSinkHelper);
            }
        }
        
        public void remove_OnPropertyChanged(_ISCDClientDocumentEvents_OnPropertyChangedEventHandler A_1) {
            lock (this) {
                if ((this.m_aEventSinkHelpers != null)) {
                    int tempki = 0;
                    int tempNumSinks = this.m_aEventSinkHelpers.Count;
                    if ((tempki < tempNumSinks)) {
                        do {
                            _ISCDClientDocumentEvents_SinkHelper tempSinkHelper = ((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki]));
                            if (((tempSinkHelper.m_OnPropertyChangedDelegate != null) 
                                        && tempSinkHelper.m_OnPropertyChangedDelegate.Equals(A_1))) {
                                this.m_aEventSinkHelpers.RemoveAt(tempki);
                                this.m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if ((tempNumSinks == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            tempki = (tempki + 1);
                        }
                        while ((tempki < tempNumSinks));
                    }
                }
            }
        }
        
        public _ISCDClientDocumentEvents_EventProvider(object A_1) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(A_1));
        }
        
        public void Dispose() {
            lock (this) {
                if ((this.m_ConnectionPoint != null)) {
                    for (int tempki = 0; (tempki < this.m_aEventSinkHelpers.Count); tempki = (tempki + 1)) {
                        this.m_ConnectionPoint.Unadvise(((_ISCDClientDocumentEvents_SinkHelper)(this.m_aEventSinkHelpers[tempki])).m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
