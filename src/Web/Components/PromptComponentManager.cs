/*
 * Creates one parameter component and one logon component per manager on first request, then
 * caches and reuses them. It chooses the Flex variants when the report agent reports a JRC report,
 * and the HTML variants otherwise. While the container has no report agent or report source, the
 * getters return null and try again on the next call. Reset drops both, so the next getter call
 * builds them anew.
 */
namespace AlraLios.Web.Components
{
    internal class PromptComponentManager
    {
        private ParamComponentBase paramComponent = null;
        private DatabaseLogonBase logonComponent = null;

        /// <summary>
        /// The container argument matters only on the first successful call. Later calls return the
        /// cached component whatever container they pass.
        /// </summary>
        public ParamComponentBase GetParamComponent(ViewerContainer viewerContainer)
        {
            if (paramComponent == null)
            {
                ReportAgentBase reportAgentBase = viewerContainer.ReportAgentBase;
                if (reportAgentBase == null) return null;
                if (reportAgentBase.ReportSource == null) return null;
                if (UseFlexPromptingComponents(reportAgentBase))
                    paramComponent = new FlexParamComponent(viewerContainer);
                else
                    paramComponent = new ParamComponent(viewerContainer);
            }
            return paramComponent;
        }

        public void Reset()
        {
            logonComponent = null;
            paramComponent = null;
        }

        public DatabaseLogonBase GetLogonComponent(ViewerContainer viewerContainer)
        {
            if (logonComponent == null)
            {
                ReportAgentBase reportAgentBase = viewerContainer.ReportAgentBase;
                if (reportAgentBase == null) return null;
                if (reportAgentBase.ReportSource == null) return null;
                if (UseFlexPromptingComponents(reportAgentBase))
                    logonComponent = new FlexLogonComponent(viewerContainer);
                else
                    logonComponent = new DatabaseLogon(viewerContainer);
            }
            return logonComponent;
        }

        /// <summary>
        /// This single test decides the Flex or HTML choice for both components.
        /// </summary>
        private bool UseFlexPromptingComponents(ReportAgentBase reportAgent)
        {
            return reportAgent.GetIsJRCReport();
        }
    }
}
