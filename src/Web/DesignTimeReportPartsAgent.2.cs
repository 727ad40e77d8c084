/*
 * Wraps the base report parts agent for design-time rendering: DesignMode always reports true, and
 * the first Render keeps its HtmlContent in m_PageContent so later renders reuse it. Assigning a
 * new ReportSource or calling ResetCachedPage clears that cache, so the next Render runs
 * base.Render again. The SelectionFormula accessors log a failure of the base accessor and fall
 * back to the record selection formula in the request context's report state, creating the context
 * first when none is set.
 */
using System;

using AlraLios.Web.Components;
using AlraLios.ReportAppServer.RequestContext;
using AlraLios.ReportSource;
using System.Web;
using AlraLios.ReportAppServer.Common;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.ReportAppServer.ObjectModel;
using AlraLios.Shared;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.Web
{
    /// <summary>
    /// Summary description for DesignTimeReportPartsAgent.
    /// </summary>
    public class DesignTimeReportPartsAgent : ReportPartsAgent
    {
        /// <summary>
        /// The cached rendered page.
        /// It is reset to null when the report source changes or the cached page is reset,
        /// and rebuilt on the next render.
        /// </summary>
        protected HtmlContent m_PageContent = null;
        /// <summary>
        /// Receives the exceptions that the ReportSource setter and both SelectionFormula accessors
        /// catch and do not rethrow.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DesignTimeReportPartsAgent)); 

        /// <summary>
        /// Default constructor.
        /// </summary> 
        public DesignTimeReportPartsAgent():base()
        {
        }

        /// <summary>
        /// Constructor with another object.  The state of the target object will be copied to this.
        /// </summary>
        /// <param name="agent"></param>
        public DesignTimeReportPartsAgent(ReportPartsAgent agent):base(agent)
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
                try
                {
                    base.ReportSource = value;
                    // An exception from the base assignment skips this line, so a failed
                    // assignment keeps the old cached page.
                    m_PageContent = null;
                }
                catch (Exception e)
                {
                    log.Error("Unable to set report source",e);
                }
            }
        }

        internal override bool DesignMode
        {
            get { 
                return true;
            }
        }

        #region Prepare
        
        internal override void ResetCachedPage()
        {
            m_PageContent = null;
        }
        #endregion

        #region Render
        /// <summary>
        /// Passes null for the sort, graph drilldown and hyperlink prefixes.
        /// </summary>
        internal HtmlContent Render(string sDrilldownPostBackPrefix, string controlID, 
            bool hasPageNavigationButtons)
        {
            return Render(sDrilldownPostBackPrefix, null, null, null,
                controlID, hasPageNavigationButtons);
        }

        internal override HtmlContent Render(string sDrilldownPostBackPrefix, string sSortPostBackPrefix, string sGraphDrilldownPostBackPrefix,
            string sHyperlinkClickedPrefix, string controlID, bool hasPageNavigationButtons)
        {
            // Only the first call after a reset reaches base.Render; later calls return the cached
            // object even if they pass different prefixes or control id.
            if (m_PageContent == null)
            {
                base.Render(sDrilldownPostBackPrefix, sSortPostBackPrefix, sGraphDrilldownPostBackPrefix, sHyperlinkClickedPrefix, controlID,
                    hasPageNavigationButtons);

                // base.Render fills m_HtmlContent, which is wrapped here as the cached page.
                m_PageContent = new HtmlContent(m_HtmlContent);
            }

            return m_PageContent;
        }
        #endregion

        public override string SelectionFormula
        {
            get {
                try
                {
                    return base.SelectionFormula;
                }
                catch (Exception e)
                {
                    log.Error("Unable to get selection formula",e);
                    // When the base getter throws, a request context is created if none is set,
                    // and the formula is read from its report state.
                    if (m_RequestContext == null) RequestContext = CreateRequestContext();
                    if (m_RequestContext != null) return m_RequestContext.ReportState.RecordSelectionFormula;
                }
                // Reached only when the base getter threw and no request context could be
                // obtained.
                return string.Empty;
            }
            set
            {
                try
                {
                    base.SelectionFormula = value;
                }
                catch (Exception e)
                {
                    log.Error("Unable to set selection formula",e);
                    if (m_RequestContext == null) RequestContext = CreateRequestContext();
                    // Stores the value in the request context's report state when the base setter
                    // throws.
                    if (m_RequestContext != null) m_RequestContext.ReportState.RecordSelectionFormula = value;
                }
            }
        }
        
    }
}
