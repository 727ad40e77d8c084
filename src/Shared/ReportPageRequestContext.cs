using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// <para>This class holds together all information we have about the report for
    /// the current request.</para>
    ///
    /// <para>QE clients provide us the report file name - which we have just one task;
    /// identifying the instance of the report they are referring to</para>
    ///
    /// <para>Whereas, in web scenarios, the file name is not enough to identify the instance;
    /// session state helps us do it. Hence we introduce a dependency here, which is carried
    /// forward into the classes based on the QE style assumption. So we can communicate
    /// meta information needed for session data retrieval. We provide enough interfaces
    /// for derived classes to meet this requirement by deriving a new class and overloading
    /// some of the functions provided here</para>
    /// </summary>

    [CLSCompliant(true)]
    [XmlRoot]
    public class ReportPageRequestContext : RequestContext
    {
        /// <summary>
        /// Both start null, meaning the request is for the main report with no drill-down view.
        /// </summary>
        private SubreportContext subreportContext = null;
        private TotallerNodeID viewContext = null;

        /// <summary>
        /// Default Constructor to allow for serialization
        /// </summary>
        public ReportPageRequestContext()
        {
        }

        public ReportPageRequestContext(RequestContext context) : base(context)
        {
        }

        public ReportPageRequestContext(ReportPageRequestContext requestContext) : base(requestContext)
        {
            // The base constructor has already run with the same argument. A null source yields an
            // empty context.
            if(requestContext == null)
                return;

            // New SubreportContext and TotallerNodeID objects are built, so the copy does not hold
            // the source's instances. Null parts stay null.
            if(requestContext.SubreportContext != null)
                subreportContext = new SubreportContext(requestContext.SubreportContext);

            if (requestContext.ViewContext != null)
                viewContext = new TotallerNodeID(requestContext.ViewContext);
        }

        /// <summary>
        /// Each subclass overrides Clone with its own copy constructor, so Clone returns the
        /// runtime type with all its fields.
        /// </summary>
        public override Object Clone()
        {
            return new ReportPageRequestContext(this);
        }
        /// <summary>
        /// IsNullable makes a null subreport context serialize as an explicit nil element instead
        /// of being omitted.
        /// </summary>
        [XmlElement("SubreportContextItem", typeof(SubreportContext), IsNullable=true)]
        public SubreportContext SubreportContext
        {
            get { return subreportContext; }
            set { subreportContext = value; }
        }

        /// <summary>
        /// Serialized the same way as SubreportContextItem: a null view context is written as a nil
        /// element.
        /// </summary>
        [XmlElement("ViewContextItem", typeof(TotallerNodeID), IsNullable=true)]
        public TotallerNodeID ViewContext
        {
            get { return viewContext; }
            set { viewContext = value; }
        }
    }

    /// <summary>
    /// Provides information about report page requests
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class PageRequestContext : ReportPageRequestContext
    {
        private int pageNumber = 0;

        /// <summary>
        /// Default Constructor to allow for serialization
        /// </summary>
        public PageRequestContext()
        {
        }

        public PageRequestContext(PageRequestContext pageRequestContext) : base(pageRequestContext)
        {
            if(pageRequestContext == null)
                return;

            // Only the page number is added here. The subreport and view contexts were copied by
            // the base constructor.
            pageNumber = pageRequestContext.PageNumber;
        }

        public override Object Clone()
        {
            return new PageRequestContext(this);
        }

        /// <summary>
        /// Returns the page number that needs to be fetched
        /// </summary>
        [XmlAttribute]
        public int PageNumber
        {
            get
            {
                return pageNumber;
            }

            set
            {
                pageNumber = value;
            }
        }

        /// <summary>
        /// These short keys are the JSON format shared by ToJSON and FromJSON. Renaming one on only
        /// one side breaks the round trip, and data written with the old key is then read as
        /// absent.
        /// </summary>
        private static readonly string PAGE_NUMBER = "pn";
        private static readonly string SUBREPORT_CONTEXT = "sc";
        private static readonly string VIEW_CONTEXT = "vc";

        /// <summary>
        /// The page number is always written, even when it is 0. The subreport and view contexts
        /// are written only when set, so a null context reads back as null, not as an empty object.
        /// </summary>
        public AlraLios.Shared.Json.JsonObject ToJSON()
        {
            AlraLios.Shared.Json.JsonObject json = new AlraLios.Shared.Json.JsonObject();
            if (this.SubreportContext != null)
                json.Set(SUBREPORT_CONTEXT, this.SubreportContext.TOJSON());
            if (this.ViewContext != null)
                json.Set(VIEW_CONTEXT, this.ViewContext.TOJSON());
            json.Set(PAGE_NUMBER, this.PageNumber);
            return json;
        }

        /// <summary>
        /// Reverses ToJSON. A null json gives a default context (page 0, no subreport or view
        /// context) rather than null, so callers never get null back. Entries that are missing fall
        /// back to the field defaults.
        /// </summary>
        public static PageRequestContext FromJSON(AlraLios.Shared.Json.JsonObject json)
        {
            PageRequestContext context = new PageRequestContext();
            if (json != null)
            {
                AlraLios.Shared.Json.JsonObject sub_ctx = json.GetJsonObjectOptional(SUBREPORT_CONTEXT);
                if (sub_ctx != null)
                {
                    // A missing or empty "sc" entry leaves SubreportContext null, so only a
                    // context the serializer actually wrote is rebuilt.
                    context.SubreportContext = SubreportContext.FromJSON(sub_ctx);
                }
                AlraLios.Shared.Json.JsonObject view_ctx = json.GetJsonObjectOptional(VIEW_CONTEXT);
                if (view_ctx != null)
                {
                    context.ViewContext = TotallerNodeID.FromJSON(view_ctx);
                }
                // The fallback 0 matches the field's own default, so a context sent without "pn"
                // reads back the same as a new PageRequestContext.
                context.PageNumber = json.GetIntOptional(PAGE_NUMBER, 0);
            }
            return context;
        }
    }

    /// <summary>
    /// This object is used to identify a drilldown tab , which stemmed from <seealso cref="PageRequestContext"/>
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class DrillDownRequestContext : PageRequestContext
    {
        //
        // Currently we have to track the X and Y because on some RTF reports
        // they may be needed.
        //
        private int    m_xOffset = 0;
        private int    m_yOffset = 0;

        /// <summary>
        /// Default Constructor to allow for serialization
        /// </summary>
        public DrillDownRequestContext()
        {
        }

        /// <summary>
        /// The page, subreport and view context come from pageRequestContext. Only the drill
        /// position is new.
        /// </summary>
        public DrillDownRequestContext(int x, int y, PageRequestContext pageRequestContext) : base(pageRequestContext)
        {
            m_xOffset = x;
            m_yOffset = y;
        }

        public DrillDownRequestContext(DrillDownRequestContext requestContext) : base(requestContext)
        {
            // The page, subreport and view context were copied by the base constructor. Only the
            // offsets are added here.
            XOffset = requestContext.XOffset;
            YOffset = requestContext.YOffset;
        }

        public override Object Clone()
        {
            return new DrillDownRequestContext(this);
        }

        /// <summary>
        /// The horizontal offset of the element we drilled on
        /// </summary>
        [XmlAttribute]
        public int XOffset
        {
            get
            {
                return m_xOffset;
            }
            set
            {
                m_xOffset = value;
            }
        }

        /// <summary>
        /// The vertical offset of the element we drilled on
        /// </summary>
        [XmlAttribute]
        public int YOffset
        {
            get
            {
                return m_yOffset;
            }
            set
            {
                m_yOffset = value;
            }
        }
    }

    /// <summary>
    /// This context is used when clients request us to produce an image
    /// rendering of a drilldown tab
    /// </summary>
    [CLSCompliant(true)]
    [XmlRoot]
    public class ExportRequestContext : ReportPageRequestContext
    {
        private ExportOptions  m_ExportInfo = null;    
    
        /// <summary>
        /// Default Constructor to allow for serialization
        /// </summary>
        public ExportRequestContext()
        {
        }

        public ExportRequestContext(RequestContext context) : base (context)
        {
        }

        public ExportRequestContext(PageRequestContext pageRequestContext) : base(pageRequestContext)
        {
            if (pageRequestContext == null) return;
        }

        public ExportRequestContext(ReportPageRequestContext context) : base(context)
        {
        }

        public ExportRequestContext(ExportRequestContext exportRequestContext) : base(exportRequestContext)
        {
            // With no source, or no export options, ExportInfo stays null.
            if (exportRequestContext == null || exportRequestContext.ExportInfo == null)
                return;

                // ExportOptions is cloned, so changing export settings on the copy leaves the
                // source untouched.
                m_ExportInfo = (ExportOptions)exportRequestContext.ExportInfo.Clone();
        }

        public override Object Clone()
        {
            return new ExportRequestContext(this);
        }


        /// <summary>
        /// Specifies the kind of export we will produce. One of the pages, report, or a group
        /// </summary>
        [XmlElement(typeof(ExportOptions))]
        public ExportOptions ExportInfo
        {
            get
            {
                return m_ExportInfo;
            }

            set
            {
                m_ExportInfo = value;
            }
        }
    }

    // This class is used to retreive a group name tree and nothing else.
    /// <summary>
    /// This class holds together all information we have about the report for
    /// the current request.
    /// </summary>
    [XmlRoot]
    [CLSCompliant(true)]
    public class FindGroupContext : ReportPageRequestContext
    {
        /// <summary>
        /// Starts empty rather than null, so a context made with the default constructor has a
        /// usable path.
        /// </summary>
        private int[] groupPath = new int[0];

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public FindGroupContext()
        {
        }

        /// <summary>
        /// Class Constructor for work within CE
        /// </summary>
        /// <param name="arrGroupPath"></param>
        /// <param name="requestContext"></param>
        public FindGroupContext(int [] arrGroupPath,
                                ReportPageRequestContext requestContext) : 
                                    base (requestContext)
        {
            // The caller's array is stored by reference. Later changes the caller makes to it show
            // through GroupPath.
            groupPath = arrGroupPath;
        }

        public FindGroupContext(FindGroupContext requestContext) : base(requestContext)
        {
            // Unlike GroupLevelDataRequest, a null path stays null in the copy.
            if (requestContext.groupPath != null)
            {
                // The array is cloned, so the copy does not share the source's path array.
                groupPath = (int [])requestContext.groupPath.Clone();
            }
            else
            {
                groupPath = null;
            }
        }

        public override Object Clone()
        {
            return new FindGroupContext(this);
        }

        [XmlArray]
        [XmlArrayItem(typeof(int))]
        public int [] GroupPath
        {
            get { return groupPath; }
            set { groupPath = value; }
        }
    }    

    /// <summary>
    /// This class holds together all information we have about text search request.
    /// </summary>
    [XmlRoot]
    [CLSCompliant(true)]
    public class FindTextRequestContext : PageRequestContext
    {
        private string m_sText = null;
        private SearchDirection m_SearchDirection = AlraLios.Shared.SearchDirection.Forward;

        /// <summary>
        /// Default Constructor to allow for serialization
        /// </summary>
        public FindTextRequestContext()
        {
        }

        public FindTextRequestContext(string sText, PageRequestContext pageRequestContext)
            : base(pageRequestContext)
        {
            // The search direction keeps its default of Forward. Only the text comes from the
            // caller.
            m_sText = sText;
        }

        public FindTextRequestContext(FindTextRequestContext reqContext)
            : base(reqContext)
        {
            // The text string is shared with the source, and the direction is copied as its enum
            // value.
            m_sText = reqContext.m_sText;
            m_SearchDirection = reqContext.m_SearchDirection;
        }

        public override Object Clone()
        {
            return new FindTextRequestContext(this);
        }

        [XmlAttribute]
        public string Text
        {
            get
            {
                return m_sText;
            }
            set
            {
                m_sText = value;
            }
        }

        /// <summary>
        /// Direction is kept out of XML here and carried instead by UDirection below.
        /// </summary>
        [XmlIgnore]
        public AlraLios.Shared.SearchDirection Direction
        {
            get 
            {
                return m_SearchDirection;
            }

            set 
            {
                m_SearchDirection = value;
            }
        }

        /// <summary>
        /// This is the XML form of Direction, which is ignored by the serializer. The enum goes out
        /// as its integer value. On read, any int is cast as is, with no range check.
        /// </summary>
        [XmlAttribute]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int UDirection
        {
            get
            {
                return (int)m_SearchDirection;
            }
            set
            {
                m_SearchDirection = (SearchDirection)value;
            }
        }
    }

    // This class is used to retreive a particular group tree.
    /// <summary>
    /// This class holds together all information we need to retreive
    /// group data from a report.
    /// </summary>
    [XmlRoot]
    [CLSCompliant(true)]
    public class GroupLevelDataRequest : RequestContext
    {
        private int m_iNumChildren = 0;
        private int [] m_groupPath = new int[0];

        /// <summary>
        /// Default constructor added for serialization purposes
        /// </summary>
        public GroupLevelDataRequest()
        {
        }

        public GroupLevelDataRequest(GroupLevelDataRequest request) : base (request)
        {
            // The path array is cloned so the copy and the source can change their paths
            // independently.
            if (request.m_groupPath != null) 
            {
                m_groupPath = (int[]) request.m_groupPath.Clone();
            }
            else 
            {
                // The copy turns a null path into an empty array, so the copy never holds null.
                m_groupPath = new int[0];
            }
            m_iNumChildren = request.m_iNumChildren;
        }

        public override Object Clone()
        {
            return new GroupLevelDataRequest(this);
        }

        /// <summary>
        /// Define the number children that we want to retreive
        /// </summary>
        [XmlAttribute]
        public int NumChildren
        {
            get { return m_iNumChildren; }
            set { m_iNumChildren = value; }
        }

        /// <summary>
        /// This array indicates the path through the group tree structure
        /// for the Group Page.
        /// </summary>
        [XmlArray]
        [XmlArrayItem (ElementName="i", IsNullable=false, Type=typeof(int))]
        public int [] GroupPath
        {
            get 
            {
                // A null array, whether set or left by deserialization, is replaced on first read.
                // Readers therefore always get an array, empty for the top of the tree.
                if (m_groupPath == null) 
                {
                    m_groupPath = new int[0];
                }
                return m_groupPath;
            }
            set { m_groupPath = value; }
        }

    }

    /// <summary>
    /// These are the separators and key names used to build report cache keys. Changing a value
    /// changes every key built from it.
    /// </summary>
    [CLSCompliant(false)]
    public class CacheKeyConstants
    {
        public CacheKeyConstants()
        {
        }

        /// <summary>
        /// EQUALS = '='
        /// </summary>
        public static char EQUALS = '=';

        /// <summary>
        /// COMMA = ','
        /// </summary>
        public static char COMMA = ',';

        /// <summary>
        /// COLON = ':'
        /// </summary>
        public static char COLON = ':';

        /// <summary>
        /// AND = '&'
        /// </summary>
        public static char AND = '&';

        /// <summary>
        /// SEMICOLON = ';'
        /// </summary>
        public static char SEMICOLON = ';';

        /// <summary>
        /// CRNET and VS2005 DLL Key prefix
        /// </summary>
        public static string KEY_CR_PREFIX = "CR.NET";
        /// <summary>
        /// A separate key prefix, distinct from KEY_CR_PREFIX. The trailing semicolon is part of
        /// the prefix.
        /// </summary>
        public static string KEY_CR_VS2005_FENRABEXOURCE_PREFIX = "____CRVS2005:FenraBexource;";

        /// <summary>
        /// KEY_REPORTFILE = "ReportFile"
        /// </summary>
        public static string KEY_REPORTFILE = "ReportFile";

        /// <summary>
        /// KEY_SELECTIONFORMULA = "SelectionFormula"
        /// </summary>
        public static string KEY_SELECTIONFORMULA = "SelectionFormula";

        /// <summary>
        /// KEY_SUBREPORTNAME = "SubreportName"
        /// </summary>
        public static string KEY_SUBREPORTNAME = "SubreportName";

        /// <summary>
        /// KEY_DATABASE_USERID = "UserID"
        /// </summary>
        public static string KEY_DBUSERID = "UserID";

        /// <summary>
        /// KEY_REPORTCREATORTYPE = "CreatorType"
        /// </summary>
        public static string KEY_REPORTCREATORTYPE = "CreatorType";

        /// <summary>
        /// KEY_PASSWORD = "Password"
        /// </summary>
        public static string KEY_PASSWORD = "Password";

        /// <summary>
        /// KEY_LOCALE = "Locale"
        /// </summary>
        public static string KEY_LOCALE = "Locale";

        /// <summary>
        /// KEY_APSSERVER = "EntAPS"
        /// </summary>
        public static string KEY_ENT_APSSERVER = "EntAPS";

        /// <summary>
        /// KEY_ENT_USERNAME = "EntUser"
        /// </summary>
        public static string KEY_ENT_USERNAME = "EntUser";

        /// <summary>
        /// KEY_ENT_OBJECTID = "EntObjID"
        /// </summary>
        public static string KEY_ENT_OBJECTID = "EntObjID";

        /// <summary>
        /// KEY_ENT_AUTHTYPE = "EntAuthType"
        /// </summary>
        public static string KEY_ENT_AUTHTYPE = "EntAuthType";

    }
}
