/*
 * Describes a report request as an XML-serializable object graph: RequestContext holds a
 * ReportStateInfo plus the report's URI, extra name-value data, optional prompting info and plain
 * attribute settings, and subclasses such as PromptingRequestContext extend it. Copies go through
 * the copy constructors. These build a new ReportStateInfo, but it shares the parameter, logon and
 * sort collections, and they share ExtraData and PromptingRequestInfo outright, so changing those
 * collections through a copy changes the source as well. Members marked XmlIgnore live only in
 * memory. SubreportContext round-trips through a compact JSON object with short keys.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// What every request to a report source carries: the report's state (parameters, logons,
    /// formulas, sorts), which report it is and how the source is to be made.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class RequestContext : ICloneable
    {
        /// <summary>
        /// Starts non-null so callers can fill the state's collections without a check; the
        /// serializer may still set it to null, since the element is nullable.
        /// </summary>
        private ReportStateInfo m_ReportState = new ReportStateInfo();
        private string m_ReportUri = null;
        /// <summary>
        /// Created empty for the same reason; the copy constructor replaces it with the source's
        /// instance, not with a copy of it.
        /// </summary>
        private NameValuePairs m_ExtraData = new NameValuePairs();
        private PromptingRequestInfo m_PromptingRequestInfo = null;

        public RequestContext()
        {
        }

        /// <summary>
        /// Copies the state and the plain settings; a null source gives an empty context.
        /// </summary>
        public RequestContext(RequestContext context)
        {
            // A null source leaves every field at its default, just as the parameterless
            // constructor does.
            if (context == null)
                return;
            // If the source's state was set to null, this context keeps its own fresh empty state
            // rather than copying the null.
            if (context.m_ReportState != null)
                m_ReportState = new ReportStateInfo(context.m_ReportState);
            m_ReportUri = context.m_ReportUri;
            // Shared by reference, like PromptingRequestInfo below: the copy and the source see
            // the same ExtraData collection.
            m_ExtraData = context.m_ExtraData;
            m_PromptingRequestInfo = context.m_PromptingRequestInfo;
            ClientCapability = context.ClientCapability;
            FetchFromServer = context.FetchFromServer;
            IsForDesignMode = context.IsForDesignMode;
            ReportSourceFactoryClassName = context.ReportSourceFactoryClassName;
            EnterpriseLogonToken = context.EnterpriseLogonToken;
            NavigateTargetReportUri = context.NavigateTargetReportUri;
        }

        /// <summary>
        /// Virtual so that subclasses can clone to their own type; a subclass without an override
        /// clones as a plain RequestContext.
        /// </summary>
        public virtual object Clone()
        {
            return new RequestContext(this);
        }

        /// <summary>
        /// Written as the element ReportStateItem; a null state is written as a nil element rather
        /// than left out.
        /// </summary>
        [XmlElement("ReportStateItem", typeof(ReportStateInfo), IsNullable = true)]
        public ReportStateInfo ReportState
        {
            get { return m_ReportState; }
            set { m_ReportState = value; }
        }

        [XmlAttribute]
        public string ReportUri
        {
            get { return m_ReportUri; }
            set { m_ReportUri = value; }
        }

        [XmlElement("ExtraDataItem", typeof(NameValuePair), IsNullable = true)]
        public NameValuePairs ExtraData
        {
            get { return m_ExtraData; }
            set { m_ExtraData = value; }
        }

        [XmlElement(IsNullable = true)]
        public PromptingRequestInfo PromptingRequestInfo
        {
            get { return m_PromptingRequestInfo; }
            set { m_PromptingRequestInfo = value; }
        }

        /// <summary>
        /// Plain settings serialized as XML attributes; the copy constructor copies all six one by
        /// one, so a new field here must be added there too.
        /// </summary>
        [XmlAttribute] public int ClientCapability;
        [XmlAttribute] public bool FetchFromServer;
        [XmlAttribute] public bool IsForDesignMode;
        [XmlAttribute] public string ReportSourceFactoryClassName;
        [XmlAttribute] public string EnterpriseLogonToken;
        [XmlAttribute] public string NavigateTargetReportUri;
    }

    /// <summary>
    /// The state a report is viewed in.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportStateInfo
    {
        private ParameterFields m_ParameterFieldInfo = new ParameterFields();
        private TableLogOnInfos m_LogOnInfo = new TableLogOnInfos();
        private SortInfos m_InteractiveSortInfo = new SortInfos();

        public ReportStateInfo()
        {
        }

        /// <summary>
        /// Copies the formulas and flags but shares the three collections with the source; state
        /// must not be null, because it is read without a check.
        /// </summary>
        public ReportStateInfo(ReportStateInfo state)
        {
            m_ParameterFieldInfo = state.m_ParameterFieldInfo;
            m_LogOnInfo = state.m_LogOnInfo;
            m_InteractiveSortInfo = state.m_InteractiveSortInfo;
            RecordSelectionFormula = state.RecordSelectionFormula;
            ViewTimeSelectionFormula = state.ViewTimeSelectionFormula;
            ClientSupportsCaching = state.ClientSupportsCaching;
            DataSource = state.DataSource;
        }

        [XmlElement("ParameterFieldInfoItem", typeof(ParameterFields), IsNullable = true)]
        public ParameterFields ParameterFieldInfo
        {
            get { return m_ParameterFieldInfo; }
            set { m_ParameterFieldInfo = value; }
        }

        [XmlElement("LogOnInfoItem", typeof(TableLogOnInfos), IsNullable = true)]
        public TableLogOnInfos LogOnInfo
        {
            get { return m_LogOnInfo; }
            set { m_LogOnInfo = value; }
        }

        [XmlElement("InteractiveSortInfoItem", typeof(SortInfos), IsNullable = true)]
        public SortInfos InteractiveSortInfo
        {
            get { return m_InteractiveSortInfo; }
            set { m_InteractiveSortInfo = value; }
        }

        [XmlAttribute] public string RecordSelectionFormula;
        [XmlAttribute] public string ViewTimeSelectionFormula;
        [XmlAttribute] public bool ClientSupportsCaching;

        /// <summary>
        /// A data source handed in process (a DataSet, for instance); it does not travel.
        /// </summary>
        [XmlIgnore] public object DataSource;
    }

    /// <summary>
    /// Names a subreport drilled into: its name, the page and position of its link, the group it
    /// stands in, and the text of the tab that shows it.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class SubreportContext
    {
        /// <summary>
        /// The short JSON keys that TOJSON writes and FromJSON reads; both methods must use the
        /// same set.
        /// </summary>
        private static readonly string SUBREPORT_NAME = "name";
        private static readonly string PAGE_NUMBER = "pn";
        private static readonly string POSITION_X = "x";
        private static readonly string POSITION_Y = "y";
        private static readonly string GROUP_INFO = "gi";
        private static readonly string TAB_TEXT = "tt";

        public SubreportContext()
        {
        }

        /// <summary>
        /// Makes its own TotallerNodeID for the group so the copy can change it independently; the
        /// other fields are value types or strings. The source must not be null.
        /// </summary>
        public SubreportContext(SubreportContext context)
        {
            SubreportName = context.SubreportName;
            PageNumber = context.PageNumber;
            Position = context.Position;
            TabText = context.TabText;
            if (context.ContainingGroupInfo != null)
                ContainingGroupInfo = new TotallerNodeID(context.ContainingGroupInfo);
        }

        [XmlAttribute] public string SubreportName;
        [XmlAttribute] public int PageNumber;
        /// <summary>
        /// Has no XmlAttribute, so the Point is written as a child element with its X and Y.
        /// </summary>
        public Point Position;
        /// <summary>
        /// Defaults to empty rather than null, and FromJSON restores that default when the tt key
        /// is absent.
        /// </summary>
        [XmlAttribute] public string TabText = string.Empty;

        [XmlElement(IsNullable = true)]
        public TotallerNodeID ContainingGroupInfo;

        /// <summary>
        /// The same subreport link: name, page and position agree.
        /// </summary>
        public bool MatchSubreport(SubreportContext context)
        {
            // TabText and ContainingGroupInfo are not compared, so two contexts for the same link
            // on the same page at the same point match even with different tabs or groups.
            return context != null && context.SubreportName == SubreportName
                && context.PageNumber == PageNumber && context.Position == Position;
        }

        public Json.JsonObject TOJSON()
        {
            Json.JsonObject json = new Json.JsonObject();
            json.Set(SUBREPORT_NAME, SubreportName);
            json.Set(PAGE_NUMBER, PageNumber);
            json.Set(POSITION_X, Position.X);
            json.Set(POSITION_Y, Position.Y);
            // Tab text is written only when non-empty, and the group only when present; FromJSON
            // falls back to empty text and a null group, so the round trip holds. For example,
            // name Sub1 on page 2 at (10, 40) with no tab gives only the keys name, pn, x and y.
            if (!SharedUtils.StringIsEmpty(TabText))
                json.Set(TAB_TEXT, TabText);
            if (ContainingGroupInfo != null)
                json.Set(GROUP_INFO, ContainingGroupInfo.TOJSON());
            return json;
        }

        public static SubreportContext FromJSON(Json.JsonObject json)
        {
            SubreportContext context = new SubreportContext();
            // Every key is optional: a missing name gives null and missing numbers give 0, so an
            // empty object yields an unnamed context on page 0 at point (0, 0).
            context.SubreportName = json.GetStringOptional(SUBREPORT_NAME, null);
            context.PageNumber = json.GetIntOptional(PAGE_NUMBER, 0);
            context.Position = new Point(json.GetIntOptional(POSITION_X, 0), json.GetIntOptional(POSITION_Y, 0));
            context.TabText = json.GetStringOptional(TAB_TEXT, string.Empty);
            Json.JsonObject groupInfo = json.GetJsonObjectOptional(GROUP_INFO);
            if (groupInfo != null)
                context.ContainingGroupInfo = TotallerNodeID.FromJSON(groupInfo);
            return context;
        }
    }

    /// <summary>
    /// What a prompting request asks the engine for.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class PromptingRequestInfo
    {
        /// <summary>
        /// The values are the powers of two 1 and 2, so both fetches can be asked for at once as 3
        /// by a bitwise or.
        /// </summary>
        public enum EnumFetchFlags
        {
            FetchParameterFields = 1,
            FetchDatabaseInfo = 2,
        }

        /// <summary>
        /// By default only parameter fields are asked for and All is set; the other switches start
        /// false and the state is null.
        /// </summary>
        [XmlAttribute] public EnumFetchFlags FetchFlags = EnumFetchFlags.FetchParameterFields;
        [XmlAttribute] public bool All = true;
        [XmlAttribute] public bool IncludeOnDemandSubreport;
        [XmlAttribute] public string ReportName;
        [XmlAttribute] public bool FetchFromServer;
        [XmlElement(IsNullable = true)] public ReportStateInfo ReportStateInfo;
        /// <summary>
        /// Kept in process only: the options are not serialized, and neither are the Feedback and
        /// PromptingOption fields of PromptingRequestContext.
        /// </summary>
        [XmlIgnore] public Hashtable RequestOptions;
        [XmlAttribute] public bool WithoutCurrentValueOnly;
        [XmlAttribute] public bool ShowOnPanelOnly;
    }

    /// <summary>
    /// A request that answers or fetches parameter prompts.
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class PromptingRequestContext : RequestContext
    {
        public PromptingRequestContext()
        {
        }

        public PromptingRequestContext(RequestContext context) : base(context)
        {
        }

        /// <summary>
        /// The base copy constructor copies neither field, so the converting constructor and Clone
        /// both leave them null.
        /// </summary>
        [XmlIgnore] public PromptingFeedback Feedback;
        [XmlIgnore] public PromptingOption PromptingOption;

        public override object Clone()
        {
            // Keeps the clone a PromptingRequestContext, though only the base fields are carried
            // over.
            return new PromptingRequestContext(this);
        }
    }
}
