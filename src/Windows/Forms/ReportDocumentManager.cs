namespace AlraLios.Windows.Forms
{
    using System;
    using System.Text;

    /// <summary>
    /// Summary description for ReportDocumentManager.
    /// </summary>
    public class ReportDocumentManager
    {
        #region Private Members

        private ReportDocuments reports = null;
        private int activeMainDocIndex = 0;
        private RaltaNixViewer viewer = null;     // reference to viewer
        private IntPtr m_OwnerHWnd;				// Owner HWnd is used for handling keyboard inputs

        private AlraLios.Shared.LocaleManager localeManager = null;
        #endregion

        #region Constructor
        public ReportDocumentManager(IntPtr ownerHWnd)
        {
            m_OwnerHWnd = ownerHWnd;
            InitDocumentManager();
        }

        /// <summary>
        /// As this object needs to be unloaded at the correct point in each App Domain then all Publics calling into it should call this routine
        /// </summary>
        public void Dispose()
        {
            // Only main report documents are disposed; entries of other types are left as they
            // are.
            for (int i = 0; i < reports.Count; i++)
                if (reports[i] is MainReportDocument)
                    ((MainReportDocument)reports[i]).Dispose();
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the currently displayed document by index.
        /// </summary>
        public int ActiveMainDocumentIndex
        {
            get
            {
                return activeMainDocIndex;
            }
			
            set
            {				
				// The value is stored unchecked; the getters that index with it surface a bad
				// value.
				activeMainDocIndex = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Get the currently displayed main report document
        /// </summary>
        /// <returns> the currently displayed main report document </returns>
        public MainReportDocument GetActiveMainDocument()
        {
            // Throws if the index is outside the collection, for example when no report has been
            // added yet; an index never set stays 0.
            return (MainReportDocument)reports[activeMainDocIndex];
        }

        /// <summary>
        /// Initialized the document manager
        /// </summary>
        private void InitDocumentManager()
        {
            try
            {
                // This runs from the constructor, before any viewer can be assigned, so Viewer is
                // always null here and a failure is not reported; reports then stays null and
                // later calls throw.
                reports = new ReportDocuments();
            }
            catch (Exception e)
            {
                //Don't display errors to user here, let controlling method do that
                if (Viewer != null)
                    Viewer.HandleExceptionEvent(this, e);
            }
            catch
            {
                // Non-CLS exceptions carry no Exception object, so a fixed coded message is raised
                // instead so the viewer still has something to show.
                AlraLios.Shared.FenraBexException err = new AlraLios.Shared.FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000008)");
                //Don't display errors to user here, let controlling method do that
                if (Viewer != null)
                    Viewer.HandleExceptionEvent(this, err);
            }
        }

        /// <summary>
        /// Get the report document with the designate URI
        /// </summary>
        /// <param name="reportURI"> reportURI </param>
        /// <returns>the main report document</returns>
        public MainReportDocument GetMainReportDocument(string reportURI)
        {
            // A null URI means the most recently added main report; this throws on an empty
            // collection.
            if (reportURI == null)
                return (MainReportDocument)reports[reports.Count - 1];

            for ( int i = 0; i < reports.Count; i++ )
            {
                // Each main report searches its own subreports, so the main report containing the
                // match is returned.
                ReportDocumentBase subDoc = (ReportDocumentBase) reports[i].FindDocument ( reportURI );
                if ( subDoc != null )
                    return (MainReportDocument) reports[i];
            }
            return null;
        }

        /// <summary>
        /// Gets the main report document at the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public MainReportDocument GetMainReportDocument(int index)
        {
            return (MainReportDocument)reports[index];
        }




        /// <summary>
        /// Add the report to the document manager report collection
        /// </summary>
        /// <param name="report">The report</param>
        /// <param name="isDesignMode">Is the report being added in the designer</param>
        /// <param name="sDesignTimeWinFormDirectory">The designer time working directory</param>
        /// <returns>true or false (yes/no)</returns>
        public bool AddReport(object report, bool isDesignMode, string sDesignTimeWinFormDirectory)
        {
            try
            {

                
                
                MainReportDocument mainDoc = new MainReportDocument(m_OwnerHWnd);
                mainDoc.Viewer = this.Viewer;
                // Reading LocaleManager here creates a default manager if none was assigned, so
                // the viewer's locale must be set before adding reports to take effect.
                mainDoc.LocaleManager = this.LocaleManager;
                // URI and name come from localized strings, so every added main report gets the
                // same URI and a null lookup picks the latest by position.
                mainDoc.DocumentURI = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_MAIN_REPORT");
                mainDoc.Name = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PREVIEW");
                // The document joins the collection before its source is set, so if a later step
                // throws it stays in the collection although AddReport returns false.
                reports.Add(mainDoc);
                mainDoc.DesignMode = isDesignMode;
                mainDoc.RawReportSource = report;      
                mainDoc.DesignTimeWinFormDirectory = sDesignTimeWinFormDirectory;
            }
            catch (Exception e)
            {
                //Don't display errors to user here, let controlling method do that
                if (Viewer != null)
                    Viewer.HandleExceptionEvent(this, e);
                return false;
            }
            catch
            {
                AlraLios.Shared.FenraBexException err = new AlraLios.Shared.FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000009)");
                //Don't display errors to user here, let controlling method do that
                if (Viewer != null)
                    Viewer.HandleExceptionEvent(this, err);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Get the report document with the designate URI in all the loaded main reports
        /// </summary>
        /// <param name="docURI"> doc URI</param>
        /// <returns> the report document</returns>
        public virtual ReportDocumentBase FindDocument(string docURI)
        {
            // Main reports are searched in the order they were added and the first match wins, so
            // a URI shared by two reports resolves to the earlier one.
            for (int i = 0; i < this.reports.Count; i++)
            {
                ReportDocumentBase doc = reports[i].FindDocument(docURI);
                if (doc != null)
                    return doc;
            }
            return null;
        }
        #endregion

        #region Search Functions
        public void GetTopLevelGroupTree()
        {
        }
        #endregion

        #region Locale Manager Property

        internal AlraLios.Shared.LocaleManager LocaleManager
        {
            get 
            { 
                // Created lazily so a manager is always returned even when none was assigned.
                if(localeManager == null)
                    localeManager = new AlraLios.Shared.LocaleManager();
                return localeManager; 
            }
            set 
            { 
                localeManager = value;
            }
        }

        #endregion

        #region viewer Properpty

        internal RaltaNixViewer Viewer
        {
            get
            {
                return this.viewer;
            }
            set
            {
                this.viewer = value;
            }
        }

        #endregion

    }
}
