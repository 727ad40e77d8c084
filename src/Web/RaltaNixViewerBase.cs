using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// What every web viewer control shares: the report source and the agent that talks to it, the
    /// report state the page sets (parameters, logons, selection formula), the locale and the
    /// resolution of the output. RaltaNixViewer shows pages, RaltaNixPartsViewer report parts;
    /// the mobile parts viewer keeps one of these as its core.
    /// </summary>
    public abstract class RaltaNixViewerBase : WebControl, INamingContainer
    {
        private const string VS_REPORT_STATE = "rs";
        private const string VS_SELECTION_FORMULA = "sf";

        private ReportAgentBase m_ReportAgent = null;
        private string m_ReportSourceID = null;
        private string m_ReportSourceClassFactoryName = null;
        private object m_EnterpriseLogon = null;
        private ParameterFields m_ParameterFieldInfo = null;
        private TableLogOnInfos m_LogOnInfo = null;
        private string m_ViewTimeSelectionFormula = null;
        private CultureInfo m_ProductLocale = null;
        private int m_RenderingDPI = 96;
        private bool m_EnableDatabaseLogonPrompt = true;
        private bool m_EnableParameterPrompt = true;
        private bool m_ReuseParameterValuesOnRefresh = false;
        private bool m_DisplayIntegratedSecurityCheckBox = false;
        private bool m_IsReportSourceChangedByNavigation = false;
        private bool m_PropertiesInitialized = false;

        protected RaltaNixViewerBase()
        {
        }

        #region agent and report source
        /// <summary>The agent between this viewer and its report source.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportAgentBase ReportAgent
        {
            get { return m_ReportAgent; }
            set { m_ReportAgent = value; }
        }

        /// <summary>
        /// A report document, the path of a report file, a cached report, a report web service or
        /// an IReportSource.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_ReportSourceDescr)]
        public virtual object ReportSource
        {
            get { return ReportAgent == null ? null : ReportAgent.ReportSource; }
            set
            {
                InitProperties();
                ReportAgent.ReportSource = value;
                ApplyReportState();
            }
        }

        /// <summary>The ID of a FenraBexource control on the page that gives the report.</summary>
        [ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_ReportSourceIDDescr), DefaultValue(null)]
        public virtual string ReportSourceID
        {
            get { return m_ReportSourceID; }
            set { m_ReportSourceID = value; }
        }

        [Browsable(false), ViewerSysDescription(ViewerSys.ID_ReportSourceClassFactoryNameDescr)]
        public virtual string ReportSourceClassFactoryName
        {
            get { return m_ReportSourceClassFactoryName; }
            set
            {
                m_ReportSourceClassFactoryName = value;
                if (ReportAgent != null)
                    ReportAgent.ReportSourceClassFactoryName = value;
            }
        }

        /// <summary>The enterprise session that reports from the enterprise server are opened with.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         ViewerSysDescription(ViewerSys.ID_EnterpriseLogonDescr)]
        public virtual object EnterpriseLogon
        {
            get { return m_EnterpriseLogon; }
            set
            {
                m_EnterpriseLogon = value;
                if (ReportAgent != null)
                    ReportAgent.EnterpriseSession = value;
            }
        }

        /// <summary>True after a report part's link replaced the report source in this request.</summary>
        internal bool InternalIsReportSourceChangedByNavigation
        {
            get { return m_IsReportSourceChangedByNavigation; }
            set { m_IsReportSourceChangedByNavigation = value; }
        }

        /// <summary>Takes the report of the FenraBexource that ReportSourceID names.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_ReportSourceID == null || m_ReportSourceID.Length == 0)
                return;
            FenraBexource source = ViewerGlobal.FindControlInNamingContainers(this, m_ReportSourceID) as FenraBexource;
            if (source == null)
                throw new System.Web.HttpException(ViewerSys.GetString(ViewerSys.ID_NoReportSourceID));
            source.EnsureParameters(false);
            ReportSource = source.ReportDocument;
            if (source.BoundParameterFields != null && source.BoundParameterFields.Count > 0)
                ParameterFieldInfo = source.BoundParameterFields;
        }

        /// <summary>The agent a new viewer of this kind starts with.</summary>
        protected virtual ReportAgentBase CreateReportAgent()
        {
            return null;
        }

        /// <summary>Makes sure the viewer has its agent, with the factory, session and folder of this page.</summary>
        internal void InitProperties()
        {
            if (ReportAgent == null)
                ReportAgent = CreateReportAgent();
            if (ReportAgent == null || m_PropertiesInitialized)
                return;
            m_PropertiesInitialized = true;
            ReportAgent.ReportSourceClassFactoryName = m_ReportSourceClassFactoryName;
            ReportAgent.EnterpriseSession = m_EnterpriseLogon;
            if (Context != null && Context.Request != null)
                ReportAgent.WebFormPhysicalPath = System.IO.Path.GetDirectoryName(Context.Request.PhysicalPath);
        }
        #endregion

        #region report state
        /// <summary>Values for the report's parameters, applied to the report shown.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         ViewerSysDescription(ViewerSys.ID_ParameterFieldInfoDescr)]
        public virtual ParameterFields ParameterFieldInfo
        {
            get
            {
                if (ReportAgent != null && ReportAgent.ReportSource != null)
                    return ReportAgent.RequestContext.ReportState.ParameterFieldInfo;
                return m_ParameterFieldInfo;
            }
            set
            {
                m_ParameterFieldInfo = value;
                ApplyReportState();
            }
        }

        /// <summary>Database logons for the report's tables, applied to the report shown.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         ViewerSysDescription(ViewerSys.ID_LogOnInfoDescr)]
        public virtual TableLogOnInfos LogOnInfo
        {
            get
            {
                if (ReportAgent != null && ReportAgent.ReportSource != null)
                    return ReportAgent.RequestContext.ReportState.LogOnInfo;
                return m_LogOnInfo;
            }
            set
            {
                m_LogOnInfo = value;
                ApplyReportState();
            }
        }

        [ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_SelectionFormulaDescr), DefaultValue("")]
        public virtual string SelectionFormula
        {
            get
            {
                object value = ViewState[VS_SELECTION_FORMULA];
                return value == null ? String.Empty : (string)value;
            }
            set
            {
                ViewState[VS_SELECTION_FORMULA] = value;
                ApplyReportState();
            }
        }

        [ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_ViewTimeSelectionFormulaDescr), DefaultValue("")]
        public virtual string ViewTimeSelectionFormula
        {
            get { return m_ViewTimeSelectionFormula == null ? String.Empty : m_ViewTimeSelectionFormula; }
            set
            {
                m_ViewTimeSelectionFormula = value;
                ApplyReportState();
            }
        }

        [ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_ReuseParameterValuesOnRefreshDescr), DefaultValue(false)]
        public virtual bool ReuseParameterValuesOnRefresh
        {
            get { return m_ReuseParameterValuesOnRefresh; }
            set { m_ReuseParameterValuesOnRefresh = value; }
        }

        /// <summary>Puts what the page set into the report state of the agent's request context.</summary>
        private void ApplyReportState()
        {
            if (ReportAgent == null || ReportAgent.ReportSource == null)
                return;
            ReportStateInfo state = ReportAgent.RequestContext.ReportState;
            if (m_ParameterFieldInfo != null)
                state.ParameterFieldInfo = m_ParameterFieldInfo;
            if (m_LogOnInfo != null)
                state.LogOnInfo = m_LogOnInfo;
            object formula = ViewState[VS_SELECTION_FORMULA];
            if (formula != null)
                state.RecordSelectionFormula = (string)formula;
            if (m_ViewTimeSelectionFormula != null)
                state.ViewTimeSelectionFormula = m_ViewTimeSelectionFormula;
            ReportAgent.ResetCachedPage();
        }
        #endregion

        #region rendering settings
        /// <summary>The language of the viewer's own texts; the browser's language when not set.</summary>
        [Browsable(false)]
        public virtual CultureInfo ProductLocale
        {
            get { return m_ProductLocale == null ? SharedUtils.GetClientCulture() : m_ProductLocale; }
            set { m_ProductLocale = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_RenderingDPIDescr), DefaultValue(96)]
        public virtual int RenderingDPI
        {
            get { return m_RenderingDPI; }
            set { m_RenderingDPI = value; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_EnableDatabaseLogonPromptDescr), DefaultValue(true)]
        public virtual bool EnableDatabaseLogonPrompt
        {
            get { return m_EnableDatabaseLogonPrompt; }
            set { m_EnableDatabaseLogonPrompt = value; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_EnableParameterPromptDescr), DefaultValue(true)]
        public virtual bool EnableParameterPrompt
        {
            get { return m_EnableParameterPrompt; }
            set { m_EnableParameterPrompt = value; }
        }

        [Browsable(false), DefaultValue(false)]
        public virtual bool DisplayIntegratedSecurityCheckBox
        {
            get { return m_DisplayIntegratedSecurityCheckBox; }
            set { m_DisplayIntegratedSecurityCheckBox = value; }
        }

        /// <summary>The ID the client script knows this viewer by.</summary>
        [Browsable(false)]
        public virtual string UniqueUIID
        {
            get { return ClientID; }
        }

        /// <summary>True when the viewer's client script may send its requests asynchronously.</summary>
        internal virtual bool IsAjaxEnabled()
        {
            return false;
        }

        internal virtual bool IsUserAllowAsync()
        {
            return false;
        }

        /// <summary>How the client script lays out prompting pages: "fitReport" inside the viewer.</summary>
        internal virtual string GetViewerLayoutType()
        {
            return "fitReport";
        }
        #endregion

        #region design time
        private bool m_DesignTime = false;
        private string m_DesignTimeWebFormPhysicalPath = string.Empty;

        /// <summary>Set by the designer before anything renders: the viewer draws inside the designer.</summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DesignOnly(true)]
        public bool DesignTime
        {
            get { return m_DesignTime; }
            set
            {
                m_DesignTime = value;
                // An agent made before the designer said so is swapped for a design-time one.
                if (value && ReportAgent != null && !ReportAgent.DesignMode)
                    ReportAgent = CreateReportAgent();
            }
        }

        /// <summary>The folder of the web form being designed, so relative report paths resolve.</summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DesignOnly(true)]
        public string DesignTimeWebFormPhysicalPath
        {
            get { return m_DesignTimeWebFormPhysicalPath; }
            set
            {
                m_DesignTimeWebFormPhysicalPath = value;
                InitProperties();
                if (ReportAgent != null && DesignTime)
                    ReportAgent.WebFormPhysicalPath = value;
            }
        }

        /// <summary>The bindings of the control's properties, as the designer edits them.</summary>
        [Browsable(false)]
        public DataBindingCollection DataBindings
        {
            get { return ((IDataBindingsAccessor)this).DataBindings; }
        }
        #endregion

        #region view state
        /// <summary>The agent's report state, kept between requests.</summary>
        internal object SaveViewStateInternal()
        {
            if (ReportAgent == null || ReportAgent.ReportSource == null)
                return null;
            // A copy whose database passwords go into the page protected, as the logon prompt keeps them.
            ReportStateInfo state = (ReportStateInfo)ViewerGlobal.DeserializeObjectFromXML(
                ViewerGlobal.SerializeObjectToXML(ReportAgent.RequestContext.ReportState), typeof(ReportStateInfo));
            ProtectPasswords(state, true);
            return ViewerGlobal.SerializeObjectToXML(state);
        }

        internal void LoadViewStateInternal(object savedState)
        {
            string xml = savedState as string;
            if (xml == null)
                return;
            InitProperties();
            ReportAgent.RequestContext.ReportState = (ReportStateInfo)ViewerGlobal.DeserializeObjectFromXML(xml, typeof(ReportStateInfo));
            ProtectPasswords(ReportAgent.RequestContext.ReportState, false);
            // What the page set in this request goes over the state kept from the last one.
            ApplyReportState();
        }

        private static void ProtectPasswords(ReportStateInfo state, bool protect)
        {
            if (state == null || state.LogOnInfo == null)
                return;
            foreach (TableLogOnInfo logon in state.LogOnInfo)
            {
                ConnectionInfo connection = logon.ConnectionInfo;
                if (connection != null && connection.Password != null && connection.Password.Length > 0)
                    connection.Password = protect ? Components.DatabaseLogonBase.ProtectPassword(connection.Password) : Components.DatabaseLogonBase.UnprotectPassword(connection.Password);
            }
        }

        public override void Dispose()
        {
            if (ReportAgent != null)
                ReportAgent.Dispose();
            base.Dispose();
        }
        #endregion
    }
}
