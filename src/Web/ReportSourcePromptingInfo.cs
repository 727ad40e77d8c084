/*
 * Collects the prompt units, meaning groups of prompts for report parameters, that the prompting
 * UI shows, taken either from a report agent or directly from a report source. The public
 * factories each fill a PromptingRequestInfo with one selection flag, the report state and
 * FetchFromServer set to the opposite of usePreviousResult. They then hand it to one of two
 * private Create overloads, which pick the constructor and so decide whether the agent or the
 * source fields are set. The logon and report-state methods then send work to the agent when there
 * is one, and otherwise to the stored source and report state.
 */
using System.Collections.Generic;

using AlraLios.Shared;
using AlraLios.FenraBex.Clients.CRPrompting;
using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
namespace AlraLios.Web
{
    /// <summary>
    /// An instance is backed either by an agent or by a source with its report state; which
    /// constructor ran decides which fields are non-null.
    /// </summary>
    public class ReportSourcePromptingInfo : IFlexPromptingInfo
    {
        private IList<IPromptInfo_Constants.IPromptUnit> promptUnits;
        private ReportAgentBase agent;
        private IReportSource rptSrc;
        private ReportStateInfo rptStateInfo;

        /// <summary>
        /// Returns null when either argument is null, so callers of the public factories must
        /// handle a null result.
        /// </summary>
        private static ReportSourcePromptingInfo Create(ReportAgentBase reportAgent, PromptingRequestInfo promptingRequestInfo)
        {
            if (reportAgent == null || promptingRequestInfo == null) return null;
            IList<IPromptInfo_Constants.IPromptUnit> promptUnits = reportAgent.GetPromptUnits(promptingRequestInfo);
            return new ReportSourcePromptingInfo(promptUnits, reportAgent);
        }

        /// <summary>
        /// Keeps the report state from the request so that later logon calls can use it without an
        /// agent.
        /// </summary>
        private static ReportSourcePromptingInfo Create(IReportSource reportSource, PromptingRequestInfo promptingRequestInfo)
        {
            if (reportSource == null || promptingRequestInfo == null) return null;
            IList<IPromptInfo_Constants.IPromptUnit> promptUnits = AlraLios.FenraBex.Clients.CRPrompting.PromptingUtils.GetPromptUnits(reportSource, promptingRequestInfo);
            return new ReportSourcePromptingInfo(promptUnits, reportSource, promptingRequestInfo.ReportStateInfo);
        }

        /// <summary>
        /// Selects only prompts that have no current value.
        /// </summary>
        public static ReportSourcePromptingInfo CreateWithoutCurrentValues(ReportAgentBase reportAgent, ReportStateInfo reportStateInfo, bool usePreviousResult)
        {
            PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
            promptingRequestInfo.WithoutCurrentValueOnly = true;
            promptingRequestInfo.ReportStateInfo = reportStateInfo;
            promptingRequestInfo.FetchFromServer = !usePreviousResult;
            return Create(reportAgent, promptingRequestInfo);
        }

        /// <summary>
        /// Selects only prompts that are shown on the panel.
        /// </summary>
        public static ReportSourcePromptingInfo CreateEditableOnPanel(ReportAgentBase reportAgent, ReportStateInfo reportStateInfo, bool usePreviousResult)
        {
            PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
            promptingRequestInfo.ShowOnPanelOnly = true;
            promptingRequestInfo.ReportStateInfo = reportStateInfo;
            promptingRequestInfo.FetchFromServer = !usePreviousResult;
            return Create(reportAgent, promptingRequestInfo);
        }

        public static ReportSourcePromptingInfo CreateAll(ReportAgentBase reportAgent, ReportStateInfo reportStateInfo, bool usePreviousResult)
        {
            PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
            promptingRequestInfo.All = true;
            promptingRequestInfo.ReportStateInfo = reportStateInfo;
            promptingRequestInfo.FetchFromServer = !usePreviousResult;
            return Create(reportAgent, promptingRequestInfo);
        }

        /// <summary>
        /// Converts the server-side report source to an IReportSource first and then follows the
        /// source-backed path, so the result has no agent.
        /// </summary>
        public static ReportSourcePromptingInfo CreateAll(AlraLios.ReportAppServer.Controllers.ReportSource eromReportSource, ReportStateInfo reportStateInfo, bool usePreviousResult)
        {
            IReportSource reportSource = AlraLios.FenraBex.Clients.CRPrompting.PromptingUtils.EromReportSourceToDotNetReportSource(eromReportSource);
            PromptingRequestInfo promptingRequestInfo = new PromptingRequestInfo();
            promptingRequestInfo.All = true;
            promptingRequestInfo.ReportStateInfo = reportStateInfo;
            promptingRequestInfo.FetchFromServer = !usePreviousResult;
            return Create(reportSource, promptingRequestInfo);
        }


        /// <summary>
        /// Narrows promptUnits in place to the first unit that holds a parameter prompt matching
        /// both names. When nothing matches, or a name is null, the list is left unchanged. Each
        /// prompt is cast to the parameter-prompt interface during the loop.
        /// </summary>
        public void Filter(string reportName, string parameterName)
        {
            if (reportName == null || parameterName == null) return;
            foreach (IPromptInfo_Constants.IPromptUnit unit in promptUnits) {
                IList<IPromptInfo> prompts = unit.Prompts;
                foreach (IPromptInfo_Constants.IParameterPromptInfo prompt in prompts) {
                    if (prompt != null && parameterName.Equals(prompt.ParameterName) && reportName.Equals(prompt.ReportName)) {
                        // Clearing and refilling the list that is being looped over is safe here
                        // only because the method returns at once, before the loop moves to the
                        // next item.
                        promptUnits.Clear();
                        promptUnits.Add(unit);
                        return;
                    }
                }
            }
        }

        private ReportSourcePromptingInfo(IList<IPromptInfo_Constants.IPromptUnit> promptUnits, ReportAgentBase reportAgent)
        {

            this.promptUnits = promptUnits;
            this.agent = reportAgent;
        }

        private ReportSourcePromptingInfo(IList<IPromptInfo_Constants.IPromptUnit> promptUnits, IReportSource reportSource, ReportStateInfo reportStateInfo)
        {
            this.promptUnits = promptUnits;
            this.rptSrc = reportSource;
            this.rptStateInfo = reportStateInfo;
        }

        public IList<IPromptInfo_Constants.IPromptUnit> PromptUnits
        {
            get
            {
                return this.promptUnits;
            }
        }

        /// <summary>
        /// The agent takes priority. Without one, a page request context carrying the saved report
        /// state is built, so the static method sees the same state the agent would supply. It
        /// returns null when neither is set.
        /// </summary>
        public TableLogOnInfos GetDatabaseLogonInfosForPrompting(bool usePreviousResult)
        {
            if (agent != null) 
                return agent.GetDatabaseLogonInfosForPrompting(usePreviousResult);
            else if (rptSrc != null) {
                RequestContext rc = new ReportPageRequestContext();
                rc.ReportState = rptStateInfo;
                return ReportAgentBase.GetDatabaseLogonInfosForPrompting(rc,rptSrc,usePreviousResult);
            }
            else
                return null;
        }

        /// <summary>
        /// The two branches are independent ifs. Agent-built instances leave rptStateInfo null, so
        /// in practice only one branch runs. New logons are merged by connection into the existing
        /// logon info, or become it when there is none.
        /// </summary>
        public void SetDatabaseLogonInfosAfterPrompting(TableLogOnInfos promptLogons)
        {
            if (agent != null)
                agent.SetDatabaseLogonInfosAfterPrompting(promptLogons);
            if (rptStateInfo != null) {
                TableLogOnInfos existingLogON = rptStateInfo.LogOnInfo;
                if (existingLogON != null)
                    existingLogON.MergeByConnection(promptLogons);
                else 
                    rptStateInfo.LogOnInfo = promptLogons;
            }
         }

        /// <summary>
        /// For agent-built instances the report state comes from the agent's request context, not
        /// from a stored field.
        /// </summary>
        public ReportStateInfo GetReportStateInfo()
        {
            if (agent != null) return agent.RequestContext.ReportState;
            return rptStateInfo;
        }
    }
}
