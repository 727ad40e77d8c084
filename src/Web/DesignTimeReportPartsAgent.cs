/*
 * Wraps a report-parts agent for design time so that it always reports design mode and renders the
 * page only once. Render stores its first result in m_PageContent and returns that same content
 * until ReportSource changes or ResetCachedPage clears it. Failures in setting the report source,
 * or in reading or writing the selection formula, are logged rather than thrown; the formula then
 * falls back to the request context's report state.
 */
namespace AlraLios.Web
{
    using AlraLios.Shared;
    using log4net;
    using System;

    public class DesignTimeReportPartsAgent : ReportPartsAgent
    {
        /// <summary>
        /// Cached page from the first Render call; null means the next Render calls the base again.
        /// </summary>
        protected HtmlContent m_PageContent = null;

        public DesignTimeReportPartsAgent()
        {
        }

        public DesignTimeReportPartsAgent(ReportPartsAgent agent)
            : base(agent)
        {
        }

        public override object ReportSource
        {
            get
            {
                return base.ReportSource;
            }
            set
            {
                // The cache is cleared only when the base setter succeeds; if the assignment
                // fails, the error is logged and the old page stays cached.
                try
                {
                    base.ReportSource = value;

                    //refresh the cached page
                    m_PageContent = null;
                }
                catch (Exception e)
                {
                    log.Error("Unable to set report source", e);
                }
            }
        }

        internal override bool DesignMode
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Clear the cache when user change report at design time
        /// </summary>
        internal override void ResetCachedPage()
        {
            m_PageContent = null;
        }

        /// <summary>
        /// Shorter form that passes null for the sort, graph drilldown and hyperlink prefixes.
        /// </summary>
        internal HtmlContent Render(string sDrilldownPostBackPrefix, string controlID, bool hasPageNavigationButtons)
        {
            return Render(sDrilldownPostBackPrefix, null, null, null, controlID, hasPageNavigationButtons);
        }

        internal override HtmlContent Render(string sDrilldownPostBackPrefix, string sSortPostBackPrefix, string sGraphDrilldownPostBackPrefix, string sHyperlinkClickedPrefix, string controlID, bool hasPageNavigationButtons)
        {

            // Once a page is cached, later calls return it whatever arguments they pass. The base
            // call's return value is ignored; m_HtmlContent is copied after that call instead.
            if (m_PageContent == null)
            {
                //call base class
                base.Render(sDrilldownPostBackPrefix, sSortPostBackPrefix, sGraphDrilldownPostBackPrefix, sHyperlinkClickedPrefix, controlID, hasPageNavigationButtons);

                //cache the page
                m_PageContent = new HtmlContent(m_HtmlContent);
            }

            return m_PageContent;
        }

        public override string SelectionFormula
        {
            get
            {
                try
                {
                    return base.SelectionFormula;
                }
                catch (Exception e)
                {
                    log.Error("Unable to get selection formula", e);

                    // Builds a request context only when none exists, then checks the field again;
                    // with still no context, the getter returns an empty string.
                    if (m_RequestContext == null)
                        RequestContext = CreateRequestContext();

                    if (m_RequestContext != null)
                        return m_RequestContext.ReportState.RecordSelectionFormula;
                    else
                        return string.Empty;
                }
            }

            set
            {
                try
                {
                    base.SelectionFormula = value;
                }
                catch (Exception e)
                {
                    log.Error("Unable to set selection formula", e);

                    if (m_RequestContext == null)
                        RequestContext = CreateRequestContext();

                    // Without a context, the new formula is dropped once the error is logged.
                    if (m_RequestContext != null)
                        m_RequestContext.ReportState.RecordSelectionFormula = value;
                }
            }
        }

        private static readonly ILog log = LogManager.GetLogger(typeof(DesignTimeReportPartsAgent));
    }
}
