/*
 * Renders chosen parts of a report through a ReportPartsAgent, and lets a click on a field drill
 * into further parts. CurrentParts decides which parts are shown: those set by NavigateTo or
 * restored from view state, else the ReportParts definition's parts, else the agent's initial
 * parts. A request runs in this order. LoadViewState restores the parts and the saved paging, and
 * OnLoad hands that paging to the agent. RaisePostBackEvent picks the next or previous batch, or
 * drills. OnPreRender has the agent read the parts, and SaveViewState keeps the parts and the
 * agent's paging for the next request.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Xml;
using System.Xml.Serialization;

using AlraLios.Shared;
using AlraLios.Web.HtmlReportRender;

namespace AlraLios.Web
{
    /// <summary>
    /// Shows named parts of a report (a chart, a field, a group's summary) instead of whole pages,
    /// RecordNumber records at a time; a click on a part's field shows the parts that the
    /// ReportParts definition lists for a drill-down on it.
    /// </summary>
    [ToolboxData("<{0}:RaltaNixPartsViewer runat=\"server\"></{0}:RaltaNixPartsViewer>"), Designer("AlraLios.Web.Design.ReportPartsViewerDesigner, AlraLios")]
    public class RaltaNixPartsViewer : RaltaNixViewerBase, IPostBackEventHandler
    {
        private const string VS_CURRENT_PARTS = "cp";

        /// <summary>
        /// Starts as an empty definition, so CurrentParts can read it before ReportParts is ever
        /// set.
        /// </summary>
        private ReportPartsDefinition m_Definition = new ReportPartsDefinition();
        /// <summary>
        /// Null or empty means no parts are chosen yet, and CurrentParts then rebuilds the list.
        /// NavigateTo and LoadViewState set it, and the ReportParts setter clears it.
        /// </summary>
        private ReportPartIDs m_CurrentParts = null;
        /// <summary>
        /// Not kept in view state, so each request starts at CurrentPage. Only a navnext or navprev
        /// postback in the same request makes OnPreRender read the next or previous batch.
        /// </summary>
        private EnumPagingState m_Paging = EnumPagingState.CurrentPage;
        private bool m_HasPageNavigationLinks = true;
        private object m_SavedPaging = null;

        /// <summary>
        /// At design time, an agent already present is passed to the design-time agent's
        /// constructor; otherwise a fresh design-time agent is made.
        /// </summary>
        protected override ReportAgentBase CreateReportAgent()
        {
            if (DesignTime)
                return ReportAgent is ReportPartsAgent ? new DesignTimeReportPartsAgent((ReportPartsAgent)ReportAgent) : new DesignTimeReportPartsAgent();
            return new ReportPartsAgent();
        }

        private ReportPartsAgent PartsAgent
        {
            // InitProperties runs before the cast so that the agent exists. The cast throws
            // InvalidCastException when the agent is not a ReportPartsAgent.
            get { InitProperties(); return (ReportPartsAgent)ReportAgent; }
        }

        /// <summary>The ReportParts definition: its XML text, the path of an XML file, or a ReportPartsDefinition.</summary>
        [ViewerSysCategory("ID_Category_Data"), ViewerSysDescription(ViewerSys.ID_ReportPartsDescr), DefaultValue(null)]
        public virtual object ReportParts
        {
            get { return m_Definition; }
            set
            {
                // A definition object is taken as it is. Any other type, null or an empty string
                // leaves the definition unchanged, but the current parts are still cleared.
                if (value is ReportPartsDefinition)
                    m_Definition = (ReportPartsDefinition)value;
                else if (value is string && ((string)value).Length > 0)
                {
                    string text = (string)value;
                    // Text whose first non-blank character is '<' is parsed as XML. Anything else
                    // is opened as a file path, so a missing file throws here.
                    TextReader reader = text.TrimStart().StartsWith("<") ? (TextReader)new StringReader(text) : new StreamReader(text);
                    using (XmlTextReader xml = new XmlTextReader(reader))
                    {
                        // With no resolver, references to external entities or DTDs in the XML are
                        // not fetched.
                        xml.XmlResolver = null;
                        m_Definition = (ReportPartsDefinition)new XmlSerializer(typeof(ReportPartsDefinition)).Deserialize(xml);
                    }
                }
                // The parts shown came from the old definition, so they are dropped and
                // CurrentParts picks them again from the new one.
                m_CurrentParts = null;
            }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_RecordNumberDescr), DefaultValue(0)]
        public virtual int RecordNumber
        {
            get { return PartsAgent.RecordNumber; }
            set { PartsAgent.RecordNumber = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_IsDisplayHeaderDescr), DefaultValue(true)]
        public virtual bool IsDisplayHeader
        {
            get { return PartsAgent.IsDisplayHeadings; }
            set { PartsAgent.IsDisplayHeadings = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_IsDisplayTitleDescr), DefaultValue(false)]
        public virtual bool IsDisplayTitle
        {
            get { return ViewState["dt"] != null && (bool)ViewState["dt"]; }
            set { ViewState["dt"] = value; }
        }

        [ViewerSysCategory("ID_Category_Render"), ViewerSysDescription(ViewerSys.ID_HasPageNavigationLinksDescr), DefaultValue(true)]
        public virtual bool HasPageNavigationLinks
        {
            get { return m_HasPageNavigationLinks; }
            set { m_HasPageNavigationLinks = value; }
        }

        [ViewerSysCategory("ID_Category_Misc"), ViewerSysDescription(ViewerSys.ID_EnableDrillDownDescr), DefaultValue(true)]
        public virtual bool EnableDrillDown
        {
            get { return ViewState["dd"] == null || (bool)ViewState["dd"]; }
            set { ViewState["dd"] = value; }
        }

        private static readonly object EventDrill = new object();

        [ViewerSysDescription(ViewerSys.ID_OnFieldDrillDescr)]
        public event DrillDownEventHandler Drill { add { Events.AddHandler(EventDrill, value); } remove { Events.RemoveHandler(EventDrill, value); } }

        /// <summary>Shows the drill-down parts of the named part in the given data context.</summary>
        public void NavigateTo(string dataContext, string reportPartName)
        {
            // When the definition lists no drill-down parts for the name, the named part itself is
            // shown. For example, NavigateTo("ctx", "Chart1") with no entry gives one part,
            // Chart1, in context ctx.
            ReportPartIDs parts = m_Definition.FindDrillDownParts(reportPartName);
            if (parts.Count == 0)
            {
                ReportPartID part = new ReportPartID();
                part.ObjectName = reportPartName;
                parts.Add(part);
            }
            foreach (ReportPartID part in parts)
                part.DataContext = dataContext;
            m_CurrentParts = parts;
            PartsAgent.ResetBookmark();
        }

        private ReportPartIDs CurrentParts
        {
            get
            {
                // The list is rebuilt only when nothing is chosen. The definition's parts come
                // first; the agent's initial parts are used only when the definition names none
                // and a report source is set.
                if (m_CurrentParts == null || m_CurrentParts.Count == 0)
                {
                    m_CurrentParts = m_Definition.GetReportPartIDs();
                    if (m_CurrentParts.Count == 0 && PartsAgent.ReportSource != null)
                        m_CurrentParts = PartsAgent.GetInitialReportParts();
                }
                return m_CurrentParts;
            }
        }

        protected override void LoadViewState(object savedState)
        {
            // Reads the four-entry array that SaveViewState builds, in the same order: base state,
            // internal state, parts as XML, paging. Any other shape is ignored.
            object[] state = savedState as object[];
            if (state == null)
                return;
            base.LoadViewState(state[0]);
            LoadViewStateInternal(state[1]);
            if (state[2] != null)
                m_CurrentParts = (ReportPartIDs)ViewerGlobal.DeserializeObjectFromXML((string)state[2], typeof(ReportPartIDs));
            m_SavedPaging = state[3];
        }

        protected override object SaveViewState()
        {
            // SaveViewState runs after OnPreRender has read the batch, so the paging saved here is
            // where the next request resumes.
            return new object[] { base.SaveViewState(), SaveViewStateInternal(),
                m_CurrentParts == null ? null : ViewerGlobal.SerializeObjectToXML(m_CurrentParts), PartsAgent.SavePaging() };
        }

        /// <summary>"navnext"/"navprev" from the page links, else the data context of a field clicked.</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            // The page links post back one of two fixed names. Any other non-empty argument is the
            // data context of a clicked field, and it is ignored while drill-down is off.
            if (eventArgument == PartsRender.PART_NAVIGATENEXT)
                m_Paging = EnumPagingState.NextPage;
            else if (eventArgument == PartsRender.PART_NAVIGATEPREV)
                m_Paging = EnumPagingState.PreviousPage;
            else if (EnableDrillDown && eventArgument != null && eventArgument.Length > 0)
            {
                string partName = CurrentParts.Count > 0 ? CurrentParts[0].ObjectName : null;
                DrillDownEventArgs e = new DrillDownEventArgs();
                e.ObjectName = partName;
                e.DataContext = eventArgument;
                e.DrillDownParts = m_Definition.FindDrillDownParts(partName);
                // Handlers see the parts the definition lists for the first part shown. A handler
                // that sets Handled stops NavigateTo from replacing the current parts.
                DrillDownEventHandler handler = (DrillDownEventHandler)Events[EventDrill];
                if (handler != null)
                    handler(this, e);
                if (!e.Handled)
                    NavigateTo(eventArgument, partName);
            }
        }

        /// <summary>The parts as the designer shows them, outside a page request.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void DesignTimeRender(HtmlTextWriter output)
        {
            OnPreRender(EventArgs.Empty);
            Render(output);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (PartsAgent.ReportSource == null)
            {
                writer.Write(HttpUtility.HtmlEncode(ViewerSys.GetString(ViewerSys.ID_NoReportSource)));
                return;
            }
            if (CurrentParts == null || CurrentParts.Count == 0)
            {
                writer.Write(HttpUtility.HtmlEncode(ViewerSys.GetString(ViewerSys.ID_NoReportParts)));
                return;
            }
            // Opens a __doPostBack call aimed at this control's UniqueID, so links the agent
            // builds on it post back to RaisePostBackEvent. With drill-down off, the agent gets
            // null instead.
            string prefix = "javascript:__doPostBack('" + UniqueID + "','";
            // A chart's drill-down passes a list of arguments that a post-back does not take, so
            // the parts' charts are not drillable here.
            HtmlContent content = PartsAgent.Render(EnableDrillDown ? prefix : null, null, null, null,
                UniqueID, m_HasPageNavigationLinks);
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.Write(content.Body);
            writer.RenderEndTag();
        }

        /// <summary>The batch kept in view state goes back to the agent after OnLoad set the report source, which starts at the first batch.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PartsAgent.LoadPaging(m_SavedPaging);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The batch is read before the view state keeps its number.
            if (PartsAgent.ReportSource != null && CurrentParts != null && CurrentParts.Count > 0)
                PartsAgent.GetParts(CurrentParts, m_Paging, null);
            // Registering a postback reference makes ASP.NET write the __doPostBack script that
            // the rendered links call.
            if (Page != null)
                Page.ClientScript.GetPostBackEventReference(this, String.Empty);
        }
    }
}
