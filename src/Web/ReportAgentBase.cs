using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;

using AlraLios.FenraBex.Clients.CRPrompting;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.ReportSource;
using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// Stands between a viewer control and its report source. It turns the raw report source the
    /// page hands in (a report document, a file path, a cached report, a report service) into an
    /// IReportSource through the report source factory, keeps the request context that says which
    /// report state is shown, and does the prompting for parameters and database logons.
    /// ReportAgent adds pages and the group tree, ReportPartsAgent report parts.
    /// </summary>
    public abstract class ReportAgentBase : IDisposable
    {
        protected object m_RawReportSource = null;
        protected IReportSource m_ReportSource = null;
        protected RequestContext m_RequestContext = null;
        protected HtmlContent m_HtmlContent = null;

        private string m_ReportSourceClassFactoryName = null;
        private object m_EnterpriseSession = null;
        private string m_WebFormPhysicalPath = null;
        private HighlightContent m_Highlight = null;
        private ParameterFields m_PromptedParameterFields = null;
        private TableLogOnInfos m_PromptedLogOnInfos = null;

        protected ReportAgentBase()
        {
        }

        /// <summary>Takes over the report source and request context of another agent.</summary>
        protected ReportAgentBase(ReportAgentBase agent)
        {
            if (agent == null)
                return;
            m_RawReportSource = agent.m_RawReportSource;
            m_ReportSource = agent.m_ReportSource;
            m_RequestContext = agent.m_RequestContext;
            m_ReportSourceClassFactoryName = agent.m_ReportSourceClassFactoryName;
            m_EnterpriseSession = agent.m_EnterpriseSession;
            m_WebFormPhysicalPath = agent.m_WebFormPhysicalPath;
        }

        #region report source
        /// <summary>
        /// Set: any report source the factory takes. Get: the IReportSource it became, or null.
        /// </summary>
        public virtual object ReportSource
        {
            get { return m_ReportSource; }
            set
            {
                m_RawReportSource = value;
                if (value == null)
                {
                    m_ReportSource = null;
                }
                else if (value is IReportSource)
                {
                    m_ReportSource = (IReportSource)value;
                }
                else
                {
                    IReportSourceFactory factory = ReportSourceFactoryBase.CreateFactory(m_ReportSourceClassFactoryName);
                    m_ReportSource = factory.CreateReportSource(value, m_EnterpriseSession, DesignMode, false);
                }
                if (m_ReportSource != null && m_WebFormPhysicalPath != null)
                    m_ReportSource.ProjectDirectory = m_WebFormPhysicalPath;
                ResetContext();
            }
        }

        internal string ReportSourceClassFactoryName
        {
            get { return m_ReportSourceClassFactoryName; }
            set { m_ReportSourceClassFactoryName = value; }
        }

        internal object EnterpriseSession
        {
            get { return m_EnterpriseSession; }
            set { m_EnterpriseSession = value; }
        }

        /// <summary>Folder of the web form; relative report paths are found from it.</summary>
        internal string WebFormPhysicalPath
        {
            get { return m_WebFormPhysicalPath; }
            set
            {
                m_WebFormPhysicalPath = value;
                if (m_ReportSource != null && value != null)
                    m_ReportSource.ProjectDirectory = value;
            }
        }

        internal virtual bool DesignMode
        {
            get { return false; }
        }

        internal bool IsRPTR
        {
            get { return m_ReportSource != null && m_ReportSource.IsRPTR; }
        }

        internal CultureInfo PreferredViewingLocale
        {
            get
            {
                if (m_ReportSource != null && m_ReportSource.PreferredViewingLocale != null)
                    return m_ReportSource.PreferredViewingLocale;
                return SharedUtils.GetClientCulture();
            }
        }
        #endregion

        #region request context
        /// <summary>The state of the report shown: parameters, logons, selection formula.</summary>
        public virtual RequestContext RequestContext
        {
            get
            {
                if (m_RequestContext == null)
                    m_RequestContext = CreateRequestContext();
                return m_RequestContext;
            }
            set { m_RequestContext = value; }
        }

        protected internal virtual RequestContext CreateRequestContext()
        {
            RequestContext context = new RequestContext();
            context.ReportState = new ReportStateInfo();
            return context;
        }

        /// <summary>Fired before the request context starts again (the viewer's album drops its views).</summary>
        internal event ResetRequestContextEventHandler ResetRequestContextEventHandler;

        /// <summary>Fired after the request context started again.</summary>
        internal event AfterResetRequestContextEventHandler AfterResetRequestContextEventHandler;

        /// <summary>Fired when prompted parameter values were put into the request context.</summary>
        internal event ApplyParameterFieldsEventHandler ApplyParameterFieldsEventHandler;

        /// <summary>Starts again from a fresh request context (a new report, or a report refreshed).</summary>
        internal virtual void ResetContext()
        {
            if (ResetRequestContextEventHandler != null)
                ResetRequestContextEventHandler(this, new ViewerEventArgs());
            m_RequestContext = null;
            m_HtmlContent = null;
            ResetCachedPage();
            if (AfterResetRequestContextEventHandler != null)
                AfterResetRequestContextEventHandler(this, new ViewerEventArgs());
        }

        internal virtual void ResetCachedPage()
        {
        }

        public virtual string SelectionFormula
        {
            get { return RequestContext.ReportState.RecordSelectionFormula; }
            set { RequestContext.ReportState.RecordSelectionFormula = value; }
        }

        internal HighlightContent Highlight
        {
            get { return m_Highlight; }
            set { m_Highlight = value; }
        }
        #endregion

        #region parameters and logons
        /// <summary>The parameter values of the report state shown.</summary>
        internal ParameterFields ParameterFields
        {
            get { return RequestContext.ReportState.ParameterFieldInfo; }
        }

        /// <summary>
        /// The report's parameter fields with the values of the current state filled in. The
        /// caller may change their values; ApplyParameterFields then applies these same fields.
        /// </summary>
        internal ParameterFields FetchParameterFields()
        {
            if (m_ReportSource == null)
                return null;
            ParameterFields fields = m_ReportSource.GetPromptParameterFields(RequestContext);
            ParameterFields current = RequestContext.ReportState.ParameterFieldInfo;
            if (fields != null && current != null)
            {
                foreach (ParameterField field in current)
                {
                    ParameterField target = fields.Find(field.Name, field.ReportName);
                    if (target != null && field.CurrentValues != null && field.CurrentValues.Count > 0)
                        target.CurrentValues = field.CurrentValues;
                }
            }
            m_PromptedParameterFields = fields;
            return fields;
        }

        /// <summary>The parameters to ask for; with usePreviousResult the last answer is given again.</summary>
        internal ParameterFields GetParameterFieldsForPrompting(bool usePreviousResult)
        {
            if (!usePreviousResult || m_PromptedParameterFields == null)
                return FetchParameterFields();
            return m_PromptedParameterFields;
        }

        /// <summary>
        /// Puts the values of the fields fetched last into the request context and starts the
        /// report again.
        /// </summary>
        internal void ApplyParameterFields()
        {
            if (m_PromptedParameterFields == null)
                return;
            ParameterFields fields = RequestContext.ReportState.ParameterFieldInfo;
            if (fields == null)
            {
                RequestContext.ReportState.ParameterFieldInfo = m_PromptedParameterFields;
            }
            else
            {
                foreach (ParameterField field in m_PromptedParameterFields)
                {
                    ParameterField target = fields.Find(field.Name, field.ReportName);
                    if (target == null)
                        fields.Add(field);
                    else
                        target.CurrentValues = field.CurrentValues;
                }
            }
            m_PromptedParameterFields = null;
            m_HtmlContent = null;
            ResetCachedPage();
            if (ApplyParameterFieldsEventHandler != null)
                ApplyParameterFieldsEventHandler(this, new ViewerEventArgs());
        }

        /// <summary>The database logons to ask for; with usePreviousResult the last answer is given again.</summary>
        internal TableLogOnInfos GetDatabaseLogonInfosForPrompting(bool usePreviousResult)
        {
            if (!usePreviousResult || m_PromptedLogOnInfos == null)
                m_PromptedLogOnInfos = GetDatabaseLogonInfosForPrompting(RequestContext, m_ReportSource, usePreviousResult);
            return m_PromptedLogOnInfos;
        }

        internal TableLogOnInfos GetDatabaseLogonInfosForPrompting()
        {
            return GetDatabaseLogonInfosForPrompting(false);
        }

        internal static TableLogOnInfos GetDatabaseLogonInfosForPrompting(RequestContext requestContext, IReportSource reportSource, bool usePreviousResult)
        {
            if (reportSource == null)
                return null;
            ReportInfo info = reportSource.GetReportInfo(requestContext);
            return info == null ? null : info.LogOnInfo;
        }

        /// <summary>Merges the logons the user entered into the request context.</summary>
        internal void SetDatabaseLogonInfosAfterPrompting(TableLogOnInfos promptLogons)
        {
            if (promptLogons == null)
                return;
            TableLogOnInfos existing = RequestContext.ReportState.LogOnInfo;
            if (existing != null)
                existing.MergeByConnection(promptLogons);
            else
                RequestContext.ReportState.LogOnInfo = promptLogons;
            m_PromptedLogOnInfos = null;
            m_HtmlContent = null;
            ResetCachedPage();
        }

        /// <summary>The prompt units of the prompting request, through the report source.</summary>
        internal IList<IPromptInfo_Constants.IPromptUnit> GetPromptUnits(PromptingRequestInfo promptingRequestInfo)
        {
            if (m_ReportSource == null)
                return null;
            if (promptingRequestInfo.ReportStateInfo == null)
                promptingRequestInfo.ReportStateInfo = RequestContext.ReportState;
            return PromptingUtils.GetPromptUnits(m_ReportSource, promptingRequestInfo);
        }

        /// <summary>
        /// Sends the values of a prompting page back to the report source. The result is the
        /// parameter fields when prompting is done, or the HTML of the next prompting page.
        /// </summary>
        internal object ProcessPrompting(PromptingFeedback feedback)
        {
            PromptingRequestContext context = new PromptingRequestContext(RequestContext);
            context.Feedback = feedback;
            return AfterPrompting(m_ReportSource.DoParameterPrompting(context));
        }

        /// <summary>Asks the report source for a prompting page for all parameters.</summary>
        internal object DoPrompting(PromptingRenderOption options)
        {
            PromptingRequestContext context = new PromptingRequestContext(RequestContext);
            context.PromptingOption = new PromptingOption();
            context.PromptingOption.RenderOption = options;
            return AfterPrompting(m_ReportSource.DoParameterPrompting(context));
        }

        /// <summary>Asks the report source for a prompting page for the given parameters only.</summary>
        internal object DoSelectivePrompting(PromptingRenderOption options, ParameterFields fieldsToPrompt)
        {
            PromptingRequestContext context = new PromptingRequestContext(RequestContext);
            context.PromptingOption = new PromptingOption();
            context.PromptingOption.RenderOption = options;
            context.ReportState.ParameterFieldInfo = fieldsToPrompt;
            return AfterPrompting(m_ReportSource.DoParameterPrompting(context));
        }

        private object AfterPrompting(ResponseContext response)
        {
            return response == null ? null : response.ReturnedObject;
        }

        internal bool GetIsJRCReport()
        {
            return m_ReportSource != null && m_ReportSource.GetReportEngineType(RequestContext) == (int)ReportEngineType.ReportEngineTypeJRC;
        }
        #endregion

        public virtual void Dispose()
        {
            m_HtmlContent = null;
            if (m_ReportSource != null && !(m_RawReportSource is IReportSource))
                m_ReportSource.Dispose();
            m_ReportSource = null;
        }
    }
}
