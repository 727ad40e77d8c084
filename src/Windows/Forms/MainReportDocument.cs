/*
 * Wraps a lazily created report source for the viewer's main report and serves pages, group trees,
 * searches, exports and printing from it, recovering from missing database logon or parameter
 * values by prompting the user and retrying. The ReportSource getter builds the source on first
 * use from the raw source set through RawReportSource, the factory class name, the session and the
 * design-mode flag, and ReportInfo is in turn fetched lazily from that source. GetPage catches
 * LogOnException and ParameterFieldException, shows a dialog, folds the answers into reportInfo,
 * LogOnInfo and ParameterFieldInfo, stores them on the request context's ReportState and calls
 * itself again. The hasDatabaseLogonPrompted and hasParameterFieldPrompted flags make a repeated
 * failure show an error message first, and ResetPrompting clears them before a refresh.
 * m_PromptingDlg holds the open dialog, so a prompt requested while one is showing only activates
 * that dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.FenraBex.Engine;
using AlraLios.FenraBex.ETFTotallerTreeFactory;
using AlraLios.FenraBex.EPFPageObjectFactory;
using AlraLios.ReportSource;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
    /// <summary>
    /// Document for the main report: IsMainReportDocument is overridden to return true, and the
    /// owner window handle given to the constructor becomes the parent of the modal logon and
    /// parameter dialogs.
    /// </summary>
    public class MainReportDocument : ViewerDocument
    {
        /// <summary>
        /// Native handle of the owner window; Control.FromHandle turns it into the parent of the
        /// classic prompting dialogs, and ReportOwner reads or replaces it.
        /// </summary>
        private IntPtr m_OwnerHWnd;

        /////////////////////////////////////////////////////////////////////////////////

        public PromptingRequestInfo PromptingRequestInfo
        {
            get
            {
                return m_PromptingRequestInfo;
            }
            set
            {
                m_PromptingRequestInfo = value;
            }
        }

        /// <summary>
        /// Created on the first read of ReportSource, and only when rawReportSource is set; cleared
        /// when InitReportInfo fails and disposed by Dispose, so a later read rebuilds it if a raw
        /// source is still present.
        /// </summary>
        private IReportSource                 reportSource           = null;

        /// <summary>
        /// Page count per cached document, read and written through CachedPageNumberPerDoc in this
        /// class; it defaults to 10.
        /// </summary>
        private int                           cachedPageNumberPerDoc = 10;

        /// <summary>
        /// Backing field of ReportInfo; null means not fetched yet, so the ReportInfo getter calls
        /// InitReportInfo. Several methods write it directly and so skip the setter's
        /// selection-formula copying, for example PromptForParameterFieldInfo sets it to null
        /// before refetching.
        /// </summary>
        private ReportInfo                    reportInfo             = null;

        /// <summary>
        /// When true, the logon dialog and the classic parameter dialog are not shown and those
        /// prompt methods return true without asking; the flag is also passed to the report source
        /// factory.
        /// </summary>
        private bool                          m_DesignMode            = false;

        /// <summary>
        /// Factory class name handed to ReportSourceFactoryBase.CreateFactory; it only matters
        /// before the first read of ReportSource that builds the source, since the built source is
        /// cached afterwards.
        /// </summary>
        string m_sReportSourceClassFactoryName =
            ReportSourceFactory.DEFAULT_REPORTSOURCEFACTORYCLASSNAME;

        private object m_EnterpriseLogon           = null;

        /// <summary>
        /// Passed as the session argument when the report source is created.
        /// </summary>
        private object m_EnterpriseSession         = null;

        /// <summary>
        /// Document-side parameter values; null means not modified since the last refresh (see
        /// IsParameterFieldInfoModified), in which case ParameterFieldInfo falls back to
        /// ReportInfo's collection and caches that reference here.
        /// </summary>
        private ParameterFields               parameterFieldInfo     = null;

        /// <summary>
        /// Document-side table logon values; null means not modified since the last refresh (see
        /// IsLogOnInfoModified), in which case LogOnInfo falls back to ReportInfo's collection and
        /// caches that reference here.
        /// </summary>
        private TableLogOnInfos               logOnInfo              = null;


        // keep Raw report source here
        private object                        rawReportSource        = null;

        /// <summary>
        /// Set after a successful logon prompt in GetPage; if a LogOnException arrives again while
        /// it is set, an error message box is shown before prompting anew. Cleared by
        /// ResetPrompting.
        /// </summary>
        private bool hasDatabaseLogonPrompted  = false;
        /// <summary>
        /// Set after a successful parameter prompt in GetPage; a later ParameterFieldException then
        /// shows the missing-value message before prompting again. Cleared by ResetPrompting.
        /// </summary>
        private bool hasParameterFieldPrompted = false;
        /// <summary>
        /// Dialog currently shown by a classic prompt method; non-null means a prompt is in
        /// progress, so another prompt request only activates it and returns false.
        /// </summary>
        private System.Windows.Forms.Form     m_PromptingDlg         = null;
        /// <summary>
        /// Carries parameter values into every GetPage request; Refresh fills its
        /// ReportStateInfo.ParameterFieldInfo from ParameterFieldInfo.
        /// </summary>
        private PromptingRequestInfo          m_PromptingRequestInfo = null;
        /// <summary>
        /// Copied to the report source's ProjectDirectory when the source is created.
        /// </summary>
        private string                        m_sDesignTimeWinFormDirectory = String.Empty;

        /////////////////////////////////////////////////////////////////////////////
        #region Constructors

        public MainReportDocument(IntPtr ownerHWnd)
        {
            m_OwnerHWnd = ownerHWnd;
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////////

        #region "FOR INTERNAL USE" Properties

        internal IntPtr ReportOwner
        {
            get
            {
                return m_OwnerHWnd;
            }
            set
            {
                m_OwnerHWnd = value;
            }

        }

        #endregion

        /////////////////////////////////////////////////////////////////////////////

        #region public Methods

        public void Dispose()
        {
            // The raw source is dropped first so that a later ReportSource read cannot rebuild a
            // source from it; the built source is then disposed and cleared.
            rawReportSource = null;
            if (reportSource != null)
            {
                reportSource.Dispose();
                reportSource = null;
            }
        }

        /// <summary>
        /// Write-only input for the lazy ReportSource getter; setting it after the source has been
        /// built has no effect until reportSource is cleared, as a failed InitReportInfo does.
        /// </summary>
        internal object RawReportSource
        {
            set
            {
                rawReportSource = value;
            }
        }


        /// <summary>
        /// get ReportInfo from DrawSev.dll through Proxy
        /// </summary>
        /// <returns></returns>
        internal bool InitReportInfo()
        {
            // Uses a fresh context with no document state, unlike RegetReportInfo, and stores the
            // result through the ReportInfo setter so blank selection formulas are filled in. On
            // any exception the cached source is dropped, so the next ReportSource read recreates
            // it from rawReportSource, and the viewer is notified. Returns false then, or when no
            // source exists.
            try
            {
                if (this.ReportSource != null)
                {
                    ReportPageRequestContext context = new ReportPageRequestContext();
                    ReportInfo = ReportSource.GetReportInfo(context);
                    return true;
                }
            }
            catch (System.Exception e)
            {
                
                reportSource  = null;
				if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            catch
            {
                // Catches throws that do not derive from System.Exception and wraps them so the
                // viewer's handler still receives an Exception.
                reportSource  = null;
                if (Viewer != null) Viewer.HandleExceptionEvent(this, new System.Exception("Non-CLS Exception"));
            }
            return false;
        }


        /// <summary>
        /// reset prompting variable before Viewer refresh
        /// </summary>
        internal void ResetPrompting()
        {
            // After this, the next logon or parameter failure in GetPage prompts without first
            // showing the retry error message.
            hasDatabaseLogonPrompted  = false;
            hasParameterFieldPrompted = false;
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////////

        # region private methods


        /// <summary>
        /// regenerate ReportInfo to refresh db logon and parameter-fileld prompting
        /// </summary>
        /// <returns>success or not</returns>
        private bool RegetReportInfo()
        {
            // Unlike InitReportInfo, fills the context from the document's current state through
            // GetRequestContext, so the refetched info reflects the values already entered; on
            // failure the source is kept and only the viewer is notified.
            try
            {
                ReportPageRequestContext context = new ReportPageRequestContext();
                GetRequestContext(context);
                ReportInfo reportInfo = ReportSource.GetReportInfo(context);
                // Assigned through the property so the record and view-time selection formulas are
                // copied if the document's are still null.
                ReportInfo = reportInfo;
                return true;
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            return false;
        }



        /// <summary>
        /// prompt for db logon infomation
        /// </summary>
        /// <returns>success or not</returns>
        private bool PromptForLogonInfo(TableLogOnInfos promptingLogonInfo)
        {
            // Returns true without a dialog in design mode or when no table needs a logon, and
            // false when the user cancels or another prompt is already open. On success the
            // dialog's edited entries are merged by connection into reportInfo.LogOnInfo, where
            // GetPage reads them back.
            if (m_PromptingDlg == null)
            {
                if (!m_DesignMode && promptingLogonInfo.Count > 0)
                {
                    DBLoginDlg DatabaseLogonDlg = new DBLoginDlg(promptingLogonInfo);

					DatabaseLogonDlg.LocaleManager = LocaleManager;
                   
                    DatabaseLogonDlg.RightToLeft = Viewer.RightToLeft;

                    DatabaseLogonDlg.RefreshStrings();
                    m_PromptingDlg = DatabaseLogonDlg;
                    
                    // DoModal blocks until the dialog closes; -1 is treated as cancel, and
                    // m_PromptingDlg is cleared so that later prompts are not blocked.
                    if (DatabaseLogonDlg.DoModal(System.Windows.Forms.Control.FromHandle(m_OwnerHWnd)) == -1)
                    {
                        m_PromptingDlg = null;
                        return false;
                    }

                    reportInfo.LogOnInfo.MergeByConnection(promptingLogonInfo);
                }
                m_PromptingDlg = null;
                return true;
            }
            else
            {
                // A prompt is already showing; it is brought to the front and false is returned,
                // so the caller gives up on this request.
                m_PromptingDlg.Activate();
                return false;
            }

        }


        /// <summary>
        /// get the full section name of subreport from RequestContext
        /// </summary>
        /// <returns>section name or null if report owns the prompt info</returns>
        private String GetSubreportName(RequestContext reqContext)
        {
            // Returns null both for contexts that are not page contexts and for page contexts
            // without a SubreportContext; callers read null or an empty name as the main report.
            String sectionName = null;
            if (reqContext is ReportPageRequestContext)
            {
                ReportPageRequestContext pgReqContext = (ReportPageRequestContext)reqContext;
                SubreportContext rs = pgReqContext.SubreportContext;
                if (rs != null)
                {
                    sectionName = rs.SubreportName;
                }
            }
            return sectionName;
        }


        /// <summary>
        /// request parameterfields for prompting
        /// </summary>
        /// <returns>parameterfields for prompting</returns>
        internal ParameterFields GetParameterFieldsForPrompting()
        {
            try
            {
                // Asks the source only for parameter fields, using the current document state; the
                // fetched ReportInfo is not stored, so reportInfo stays as it was. Returns null
                // after reporting an error to the viewer.
                ReportPageRequestContext reqContext = new ReportPageRequestContext();
                GetRequestContext(reqContext);
                PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
                promptingRequestInfo.FetchFlags = PromptingRequestInfo.EnumFetchFlags.FetchParameterFields;
                reqContext.PromptingRequestInfo = promptingRequestInfo;
                ReportInfo reportInfo = this.ReportSource.GetReportInfo(reqContext);
                return reportInfo.ParameterFieldInfo;
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            return null;
        }


        /// <summary>
        /// request db login infomation for prompting
        /// </summary>
        /// <returns>db logon info for prompting</returns>
        private TableLogOnInfos GetDatabaseLogonInfosForPrompting(RequestContext context)
        {
            try
            {
                // Works on a clone so the prompting flags set below do not end up on the caller's
                // context, which GetPage reuses for its retry.
                RequestContext reqContextToUse = (RequestContext)context.Clone();
                PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
                promptingRequestInfo.FetchFlags = PromptingRequestInfo.EnumFetchFlags.FetchDatabaseInfo;
                String sectionName = GetSubreportName(reqContextToUse);
                // With a subreport name the request is narrowed to that report by name and
                // IncludeOnDemandSubreport is turned on; otherwise only the main report is asked
                // for, without on-demand subreports. All is false in both branches.
                if (sectionName == null || sectionName.Length == 0)
                {
                    promptingRequestInfo.All = false;
                    promptingRequestInfo.IncludeOnDemandSubreport = false;
                }
                else
                {
                    promptingRequestInfo.All = false;
                    promptingRequestInfo.IncludeOnDemandSubreport = true;
                    promptingRequestInfo.ReportName = sectionName;
                }
                reqContextToUse.PromptingRequestInfo = promptingRequestInfo;
                ReportInfo reportInfo = this.ReportSource.GetReportInfo(reqContextToUse);
                return reportInfo.LogOnInfo;
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            catch
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, new System.Exception("Non-CLS Exception"));
            }
            return null;
        }

        /// <summary>
        /// prompt for parameter field infomation (currently in ReportInfo)
        /// </summary>
        /// <returns>success or not</returns>
        private bool PromptForParameterFieldInfo()
        {
            // Classic-dialog path, used by GetPage when the exception reports no prompt engine.
            return PromptForParameterFieldInfo(false, null);
        }

        /// <summary>
        /// prompt for parameter field infomation (currently in ReportInfo)
        /// this version can pass in context for Design time scenarios used by DC prompting
        /// </summary>
        /// <returns>success or not</returns>
        private bool PromptForParameterFieldInfo(bool UsePromptEngine, RequestContext context)
        {
            // With the prompt engine, the fields returned by the DC dialog replace
            // reportInfo.ParameterFieldInfo outright, and null from the dialog means failure. The
            // classic branch instead refetches ReportInfo and lets the dialog edit its fields in
            // place.
            if (UsePromptEngine)
            {
                ParameterFields promptFields = PromptForParameterersUsingDCPromptingDlg(context);
                if (promptFields != null)
                {
                    reportInfo.ParameterFieldInfo = promptFields;
                    return true;
                }
                else
                    return false;

            }
            else
            {
                if (m_PromptingDlg == null)
                {
                    // save config to use it after re-getReportInfo
                    TableLogOnInfos userConfigLogOnInfo = reportInfo.LogOnInfo;
                    ParameterFields userConfigParameterFieldInfo = reportInfo.ParameterFieldInfo;
                    // release reportinfo and recreate it to refresh prompting
                    reportInfo = null;
                    // reportInfo is cleared first so the only copy comes from the fresh fetch; if
                    // the fetch fails the field stays null and the next ReportInfo read runs
                    // InitReportInfo again.
                    if (!RegetReportInfo())
                        return false;
                    // use saved info
                    ReportInfo.LogOnInfo = userConfigLogOnInfo;
                    // Design mode, or a report with no parameters, skips the dialog and still
                    // returns true.
                    if (!m_DesignMode && reportInfo.ParameterFieldInfo.Count > 0)
                    {
                        PromptingDialog PromptingDlg = new PromptingDialog();
						PromptingDlg.LocaleManager = LocaleManager;
                        
                        PromptingDlg.RightToLeft = Viewer.RightToLeft;

                        PromptingDlg.RefreshStrings();
                        m_PromptingDlg = PromptingDlg;
                        
                        ParameterFields parameterfields = reportInfo.ParameterFieldInfo;
                        // the parameterfields references to reportInfo.ParameterFieldInfo

                        if (PromptingDlg.DoModal(System.Windows.Forms.Control.FromHandle(m_OwnerHWnd), parameterfields) == -1)
                        {
                            // Cancel clears the open-dialog marker so later prompts can open;
                            // GetPage then returns null for this page.
                            m_PromptingDlg = null;
                            return false;
                        }
                    }
                    m_PromptingDlg = null;
                    return true;
                }
                else
                {
                    m_PromptingDlg.Activate();
                    return false;
                }

            }
        }


        /// <summary>
        /// Shows the DC prompting dialog modally, seeded with the source, the request context and
        /// an optional subset of fields. On OK any logon values it collected are merged into
        /// ReportInfo.LogOnInfo, which also becomes this document's LogOnInfo, and its parameter
        /// fields are returned. On cancel it returns null, unless the dialog holds an exception,
        /// which is rethrown to the caller. The using block disposes the dialog on every path.
        /// </summary>
        internal ParameterFields PromptForParameterersUsingDCPromptingDlg(RequestContext context, ParameterFields fieldsToPrompt)
        {
            using (DCPromptingDlg promptingDlg = new DCPromptingDlg(LocaleManager))
            {
                promptingDlg.Name = "promptingDlg";
                promptingDlg.ReportSource = this.ReportSource;
                promptingDlg.RequestContext = context;
                promptingDlg.ParameterFieldsToPrompt = fieldsToPrompt;
                promptingDlg.MaxParameterDefaultValues = SharedUtils.MaxParameterDefaultValues;

                if (promptingDlg.ShowDialog() == DialogResult.OK)
                {
                    TableLogOnInfos logOnInfo = promptingDlg.LogOnInfo;

                    if (logOnInfo != null)
                    {
                        ReportInfo.LogOnInfo.MergeByConnection(logOnInfo);
                        // Assigning LogOnInfo marks the logon as modified, so the LogOnInfo getter
                        // keeps returning these merged values even after ReportInfo is refetched.
                        this.LogOnInfo = ReportInfo.LogOnInfo;
                    }

                    return promptingDlg.ParameterFields;
                }
                else
                {
                    if (promptingDlg.Exception != null) // something went wrong, so throw
                        throw promptingDlg.Exception;
                }
            }
            return null;
        }


        /// <summary>
        /// prompt for parameter field infomation (currently in ReportInfo)
        /// </summary>
        /// <returns>success or not</returns>
        private ParameterFields PromptForParameterersUsingDCPromptingDlg(RequestContext context)
        {
            // No field subset is passed to the dialog.
            return PromptForParameterersUsingDCPromptingDlg(context, null);
        }

        #endregion

        /////////////////////////////////////////////////////////////////////////////

        #region Public Properties
        /// <summary>
        /// Get/Sets the number of pages inside the cached doc
        /// </summary>
        public int CachedPageNumberPerDoc
        {
            get
            {
                return cachedPageNumberPerDoc;
            }
            set
            {
                cachedPageNumberPerDoc = value;
            }
        }

        internal bool DesignMode
        {
            get
            {
                return m_DesignMode;
            }
            set
            {
                m_DesignMode = value;
            }
        }

        /// ///////////////////// DesignTimeWinFormDirectory ///////////////////////////////

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.DesignOnly(true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string DesignTimeWinFormDirectory
        {
            get
            {
                return m_sDesignTimeWinFormDirectory;
            }
            set
            {
                m_sDesignTimeWinFormDirectory = value;
            }
        }

        ///////////////////////// EnterpriseLogon //////////////////////////////////////

        /// <summary>
        /// this property is reserved for report document saved in enterprise
        /// </summary>
        public object EnterpriseLogon
        {
            get
            {
                // EnterpriseLogon not used in this version
                return null;
            }
            set
            {
                m_EnterpriseLogon = null;
            }
        }

        //////////////////////// ReportSourceClassFactoryName //////////////////////////

        /// <summary>
        /// the class factory name of report source service.
        /// use DrawSev as default report source if this property is not set
        /// expptional: set this property after ReportSource is accessed
        /// </summary>
        public string ReportSourceClassFactoryName
        {
            get
            {
                return m_sReportSourceClassFactoryName;
            }
            set
            {
                m_sReportSourceClassFactoryName = value;
            }
        }


        /// <summary>
        /// Returns if the ParameterFields have been modified at least once since last Viewer refresh
        /// even though the new report may not have a parameter field to match.
        /// </summary>
        internal bool IsParameterFieldInfoModified
        {
            // True as soon as parameterFieldInfo is non-null, which also happens by merely reading
            // ParameterFieldInfo while a ReportInfo is available, since that getter caches
            // ReportInfo's collection.
            get
            {
                return (parameterFieldInfo != null);
            }
        }


        /////////////////////// ParameterFieldInfo /////////////////////////////////////

        /// <summary>
        /// get all data definition parameter fields
        /// </summary>
        public ParameterFields ParameterFieldInfo
        {
            // The first read with a ReportInfo available stores that ReportInfo's collection by
            // reference, so edits through either path affect the same object; null comes back only
            // while no ReportInfo can be obtained, and that read also triggers InitReportInfo.
            get
            {
                if (parameterFieldInfo == null)
                {
                    if (ReportInfo != null)
                    {
                        parameterFieldInfo = ReportInfo.ParameterFieldInfo;
                        return ReportInfo.ParameterFieldInfo;
                    }
                    else
                        return null;
                }
                else
                    return parameterFieldInfo;
            }

            set
            {
                // Setting null restores the fallback to ReportInfo's fields; Refresh does this
                // when parameter values are not reused.
                parameterFieldInfo = value;
            }
        } // end of 'ParameterFieldInfo' Property

        /// <summary>
        /// Checks the document's own logon info if set, otherwise ReportInfo's, which may trigger
        /// InitReportInfo; returns true as soon as any table's connection uses integrated security,
        /// and false for a null or empty collection. Unlike the LogOnInfo getter, this does not
        /// cache ReportInfo's collection in logOnInfo.
        /// </summary>
        internal bool IsLogOnInfoUsingIntegratedSecurity
        {
            get
            {
                TableLogOnInfos localLogOnInfo = null;
                if (logOnInfo != null)
                {
                    localLogOnInfo = logOnInfo;
                }
                else if (ReportInfo != null)
                {
                    localLogOnInfo = ReportInfo.LogOnInfo;
                }

                if (localLogOnInfo != null)
                {
                    foreach (TableLogOnInfo tableLogOnInfo in localLogOnInfo)
                    {
                        if (tableLogOnInfo.ConnectionInfo != null && tableLogOnInfo.ConnectionInfo.IntegratedSecurity)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Returns if the Logon has been modified at least once since last Viewer refresh
        /// even though the new report may not have a logon to match.
        /// </summary>
        internal bool IsLogOnInfoModified
        {
            get
            {
                return (logOnInfo != null);
            }
        }

        /////////////////////////// LogOnInfo //////////////////////////////////////////

        /// <summary>
        /// get all table log on infos (user name, pwd, ODBC DSN, server name, DB name, ...)
        /// </summary>
        public TableLogOnInfos LogOnInfo
        {
            // The first read with a ReportInfo available stores that ReportInfo's collection by
            // reference, which also makes IsLogOnInfoModified true; null comes back only while no
            // ReportInfo can be obtained.
            get
            {
                if (logOnInfo == null)
                {
                    if (ReportInfo != null)
                    {
                        logOnInfo = ReportInfo.LogOnInfo;
                        return ReportInfo.LogOnInfo;
                    }
                    else
                        return null;
                }
                else
                    return logOnInfo;
            }

            set
            {
                logOnInfo = value;
            }
        } // end of 'LogOnInfo' Property

        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// obtains the infomation of current report 
        /// </summary>
        public virtual ReportInfo ReportInfo
        {
            // Returns null if InitReportInfo fails or there is no source; each read while the
            // field is null retries the fetch.
            get
            {
                if (reportInfo == null)
                    InitReportInfo();
                return this.reportInfo;
            }
            // Copies the report's record and view-time selection formulas into the document only
            // where the document's are still null, so formulas already set survive a refetch.
            // Callers pass a non-null value, since it is dereferenced whenever either document
            // formula is null.
            set
            {
                reportInfo = value;
                if ( this.SelectionFormula == null) 
                    this.SelectionFormula = reportInfo.RecordSelectionFormula;
                if ( this.ViewTimeSelectionFormula == null)
                    this.ViewTimeSelectionFormula = reportInfo.ViewTimeSelectionFormula;
            }
        }


        /////////////////////////// ReportSource ////////////////////////////
        /// <summary>
        /// proxied ReportSource
        /// </summary>
        internal IReportSource ReportSource
        {
            [AlraLios.Shared.DummyPermissionAttribute(SecurityAction.Demand)]
            [SecuritySafeCritical]
            get
            {
                // Reads windir under an asserted environment permission and falls back to the root
                // of the current directory when it is unset; the GAC folder path below is built
                // under that directory.
                EnvironmentPermission envPermission = new EnvironmentPermission(EnvironmentPermissionAccess.Read, "windir");
                // Assert the environment permission checked out so we can read the variable programmatically
                envPermission.Assert();
                String winDirectory = Environment.GetEnvironmentVariable("windir") ?? Path.GetPathRoot(Environment.CurrentDirectory);
                // Only the environment assert is reverted; the file read and path-discovery assert
                // stays in effect for the rest of the getter, which includes creating the source.
                CodeAccessPermission.RevertAssert();

                String sAssemblyLocation = System.IO.Path.Combine(winDirectory, @"assembly\gac\alralios.fenrabex.engine\13.0.4000.0__692fbea5521e1304");
                FileIOPermission filePermission = new FileIOPermission(FileIOPermissionAccess.Read | FileIOPermissionAccess.PathDiscovery, sAssemblyLocation);
                filePermission.Assert();
                // The source is built once, and only when rawReportSource is set, then reused;
                // without a raw source this getter returns null.
                if (reportSource == null)
                {
                    if (rawReportSource != null)
                    {
                        IReportSourceFactory factory =
                            ReportSourceFactoryBase.CreateFactory(ReportSourceClassFactoryName);

                        reportSource =
                            factory.CreateReportSource(rawReportSource, m_EnterpriseSession,
                                m_DesignMode, false);

                        // The design-time folder is copied once, at creation; a later change to
                        // DesignTimeWinFormDirectory does not reach an existing source.
                        reportSource.ProjectDirectory = DesignTimeWinFormDirectory;
                    }
                }
                return reportSource;
            }
        }

        /// <summary>
        /// Each call replaces the context's prompting info with a fresh one that has All set to
        /// false. If m_PromptingRequestInfo holds parameter values, they are attached so the engine
        /// renders with them. On success the page stream is parsed into a PageObject and disposed.
        /// </summary>
        public PageObject GetPage(PageRequestContext context)
        {

            context.PromptingRequestInfo = new PromptingRequestInfo();
            context.PromptingRequestInfo.All = false;

            if ( m_PromptingRequestInfo != null &&
                 m_PromptingRequestInfo.ReportStateInfo != null &&
                 m_PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo != null)
            {
                // The fresh prompting info has no ReportStateInfo, so one is created; its
                // parameter fields then refer to the document's stored collection itself, not a
                // copy.
                if (context.PromptingRequestInfo.ReportStateInfo == null)
                {
                    context.PromptingRequestInfo.ReportStateInfo = new ReportStateInfo();
                }
                if (context.PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo == null)
                {
                    context.PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo = new ParameterFields();
                }
                context.PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo = m_PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo;
            }


            try
            {
                PageObjectFactory pageObjectFactory = new PageObjectFactory();
                Stream steam = this.ReportSource.GetPage(context);
                PageObject pageObj = pageObjectFactory.GetPage(steam);
                steam.Dispose();

                return pageObj;
            }
            catch (LogOnException)
            {
                // Asks which tables need a logon for the failing report or subreport. An empty
                // list, or a repeat failure after a previous prompt, shows the localized
                // logon-failed message; an empty list then ends with null, otherwise the logon
                // dialog opens.
                TableLogOnInfos promptingLogonInfo = GetDatabaseLogonInfosForPrompting(context);

                if (promptingLogonInfo.Count == 0 || hasDatabaseLogonPrompted)
                {
                    String errMsg;
                    errMsg = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_LOGON_FAILED") + " "
                             + CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_TRY_AGAIN");

                    MessageBox.Show(errMsg, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_MSG_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (promptingLogonInfo.Count == 0) return null;

                if (!PromptForLogonInfo(promptingLogonInfo)) return null;

                // Set before the retry, so a second LogOnException in the recursive call shows the
                // failure message before prompting again; the recursion continues until a page
                // comes back or the user cancels.
                hasDatabaseLogonPrompted = true;

                // The merged logon from reportInfo becomes the document's LogOnInfo and is put on
                // the context's ReportState so the retried request carries it.
                LogOnInfo = reportInfo.LogOnInfo;
                context.ReportState.LogOnInfo = LogOnInfo;
                return GetPage(context);
            }
            catch (AlraLios.FenraBex.Engine.ParameterFieldException e)
            {
                // Unlike the logon path there is no empty-list exit here: the message only shows
                // on a repeat failure, and prompting always follows.
                if (hasParameterFieldPrompted)
                {
                    String errMsg;
                    errMsg = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_MISSING_PARAMETERFIELD_CURRENTVALUE") + " "
                             + CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_TRY_AGAIN");

                    MessageBox.Show(errMsg, CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_MSG_TITLE"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The exception says whether the prompt engine is available; if so the DC dialog
                // is shown with this context, otherwise the classic dialog works on a refetched
                // ReportInfo.
                if (e.PromptEngineAvailable)
                {
                    if (!PromptForParameterFieldInfo(true, context)) return null;
                }
                else
                {
                    if (!PromptForParameterFieldInfo()) return null;
                }

                hasParameterFieldPrompted = true;


                // The answers in reportInfo are merged into the document's collection when one
                // exists, or become it; either way they go on the context's ReportState for the
                // retry.
                if (this.ParameterFieldInfo != null)
                {
                    this.ParameterFieldInfo.Merge(reportInfo.ParameterFieldInfo);
                }
                else
                {
                    ParameterFieldInfo = reportInfo.ParameterFieldInfo;
                }

                context.ReportState.ParameterFieldInfo = ParameterFieldInfo;
                return GetPage(context);
            }
        }


        /// <summary>
        /// obtains grouptree data mirror from crystaldraw.dll
        /// </summary>
        public TotallerTree GetGroupTreeFromEngine(TotallerRequestContext context)
        {

            try
            {
                TotallerTreeFactory totallerTreeFactory = new TotallerTreeFactory();
                Stream steam = ReportSource.GetTotaller(context);
                TotallerTree totallerTree = totallerTreeFactory.GetTotallerTree(steam);
                // When the view context names a group path, the subtree at that path is returned;
                // if findSubtree finds nothing, the whole tree is returned. Errors go to the
                // viewer and yield null.
                if ((context.ViewContext != null) && (context.ViewContext.GroupPath != null))
                {
                    TotallerTree viewTotallerTree = totallerTree.findSubtree(context.ViewContext.GroupPath);
                    if (viewTotallerTree != null)
                    {
                        return viewTotallerTree;
                    }
                }
                return totallerTree;
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            catch
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, new System.Exception("Non-CLS Exception"));
            }
            return null;
        }

        /// <summary>
        /// obtains last page number from crystaldraw.dll
        /// </summary>
        public int GetLastPageNumberFromEngine(ReportPageRequestContext context)
        {
            // Exceptions are rethrown to the caller, not routed to the viewer as in
            // GetGroupTreeFromEngine.
            try
            {
                return this.ReportSource.GetLastPageNumber(context);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            catch
            {
                throw;
            }
        }

        public int FindGroupFromEngine(FindGroupContext context)
        {
            // Exceptions from the source are rethrown to the caller.
            try
            {
                return this.ReportSource.FindGroup(context);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// returns page number that contains the first text around the criteria
        /// </summary>
        /// <returns>page number that contains the text, 0 if not found, -1 if error found</returns>
        public int FindText(FindTextRequestContext context)
        {
            // Errors surface as exceptions to the caller rather than being reported to the viewer
            // here.
            try
            {
                return this.ReportSource.FindText(context);
            }
            catch (System.Exception e)
            {
                throw e;
            }
            catch
            {
                throw;
            }
        }

        public TotallerNodeID GetGroupInfoForDrillOnGraph(DrillDownRequestContext context)
        {
            // Exceptions from the source are rethrown to the caller.
            try
            {
                return this.ReportSource.DrillGraph(context);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        #endregion

        /////////////////////////////////////////////////////////////////////////////

        #region public override Methods
        public override bool IsMainReportDocument()
        {
            return true;
        }
        #endregion 

        /////////////////////////////////////////////////////////////////////////////

        #region public Methods

        /// <summary>
        /// try to re-get report from datasource and re-get report infomation
        /// </summary>
        internal bool Refresh(bool reuseParameterValuesOnRefresh)
        {
            // Refreshes the source with the current document state and then calls Reset. If
            // parameter values exist, m_PromptingRequestInfo is made to hold them so later GetPage
            // calls pass them on, and ReportInfo is refetched with the same context. When values
            // are not reused, ParameterFieldInfo is cleared, so it falls back to the new
            // ReportInfo's fields, while m_PromptingRequestInfo keeps the collection assigned
            // above.
            try
            {
                ReportPageRequestContext context = new ReportPageRequestContext();
                GetRequestContext(context);
                this.ReportSource.Refresh(context);
                Reset();

                if (ParameterFieldInfo != null)
                {
                    if (m_PromptingRequestInfo == null)
                    {
                        m_PromptingRequestInfo = new PromptingRequestInfo();
                    }
                    if (m_PromptingRequestInfo.ReportStateInfo == null)
                    {
                        m_PromptingRequestInfo.ReportStateInfo = new ReportStateInfo();
                    }
                    if (m_PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo == null)
                    {
                        m_PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo = new ParameterFields();
                    }
                    m_PromptingRequestInfo.ReportStateInfo.ParameterFieldInfo = ParameterFieldInfo;
                }
                ReportInfo reportInfo = this.ReportSource.GetReportInfo(context);
                ReportInfo = reportInfo;
                if (!reuseParameterValuesOnRefresh)
                    ParameterFieldInfo = null;
                return true;
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            return false;
        }

        /// <summary>
        /// try to re-get report from datasource and re-get report infomation
        /// since ParameterField value has been reset, old PageObject is useless
        /// also since we want a different parameter setting, old cached page should be removed
        /// </summary>
        public bool Refresh()
        {
            // Parameter values are not reused, so the document's ParameterFieldInfo falls back to
            // the refreshed ReportInfo's fields.
            return Refresh(false);
        }

        /// <summary>
        /// Export the entire contents of the engine-side ReportDoc object identified by the request context to a file.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool Export(ExportRequestContext context, string filePath)
        {
            // Copies the exported stream to filePath in 4096-byte chunks, shrinking the last chunk
            // to the bytes left: a 10000-byte stream is written as 4096, 4096 and 1808 bytes. The
            // file is created or truncated. Returns false when the source gives no stream or any
            // step throws, after reporting to the viewer.
            try
            {
                Stream steam = this.ReportSource.ExportToStream(context);

                if (steam != null)
                {
                    FileStream fd = new FileStream(filePath, FileMode.Create);
                    // Copy Stream to the file

                    int bufferSize = 4096;
                    byte[] buffer = new byte[bufferSize];
                    int streamLength = (int)steam.Length;
                    int i = 0;
                    while (i < streamLength)
                    {
                        if (bufferSize + i > streamLength)
                            bufferSize = streamLength - i;

                        steam.Read(buffer, 0, bufferSize);
                        fd.Write(buffer, 0, bufferSize);
                        i += bufferSize;
                    }
                    fd.Flush();
                    fd.Close();
                    steam.Close();
                    return true;
                }
            }
            catch (System.Exception e)
            {
                if (Viewer != null) Viewer.HandleExceptionEvent(this, e);
            }
            return false;
        }

        /// <summary>
        /// PrintReport with a dialog box to select print options.
        /// </summary>
        /// <param name="context"></param>
        public void PrintReportWithDialog(PageRequestContext context)
        {
            // Errors are not caught here, so they reach the caller.
            ReportSource.PrintReportWithDialog(context);
        }

        #endregion
    }
}
