namespace AlraLios.Web.Mobile
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Web;

    using AlraLios.FenraBex.ViewerObjectModel;
    using AlraLios.Shared;

    /// <summary>
    ///     a less generic data item class to hold and simplify the data that is 
    ///     necessary to populate the rows of the Report Parts List
    /// </summary>
    public class ReportPartsDataItem
    {
        /// <summary>
        ///     object name of the part
        /// </summary>
        private String m_FieldName = String.Empty;
        /// <summary>
        ///     object text
        /// </summary>
        private String m_FieldValue = String.Empty;
        /// <summary>
        ///     title
        /// </summary>
        private String m_Title = String.Empty;
        /// <summary>
        ///     to hold whole part's reportUri
        /// </summary>
        private String m_ReportUri = String.Empty;
        /// <summary>
        ///     to hold perts's data context value
        /// </summary>
        private String m_DataContext = String.Empty;
        /// <summary>
        ///     the object name of the part of this drill downs
        /// </summary>
        private String m_NextPart = String.Empty;
        /// <summary>
        ///     the bookmark object name
        /// </summary>
        private String m_TargetObject = String.Empty;
        /// <summary>
        ///     bookmark of the data context
        /// </summary>
        private String m_TargetDataContext = String.Empty;
        /// <summary>
        ///     the report uri to be navigated
        /// </summary>
        private String m_TargetUri = String.Empty;
        /// <summary>
        ///     save extra info name value paires
        /// </summary>
        private NameValueCollection m_OtherData = new NameValueCollection();
        /// <summary>
        ///     to hold single part's data when one column display
        /// </summary>
        private string m_Data = string.Empty;

        /// <summary>
        /// Keys used by SaveToHashtable and LoadFromHashtable; renaming one breaks restoring rows
        /// saved under the old name.
        /// </summary>
        public static readonly string FIELD_TITLE = "Title";
        public static readonly string FIELD_FIELDNAME = "FieldName";
        public static readonly string FIELD_FIELDVALUE = "FieldValue";
        public static readonly string FIELD_DATA = "Data";
        public static readonly string FIELD_REPORTURI = "ReportUri";
        public static readonly string FIELD_DATACONTEXT = "DataContext";
        public static readonly string FIELD_NEXTPART = "NextPart";
        public static readonly string FIELD_TARGETOBJECT = "TargetObject";
        public static readonly string FIELD_TARGETDATACONTEXT = "TargetDataContext";
        public static readonly string FIELD_TARGETURI = "TargetUri";

        /// <summary>
        ///     default constructor
        /// </summary>
        public ReportPartsDataItem()
        {
        }

        /// <summary>
        ///		public constructor
        /// </summary>
        /// <param name="fieldTitle">part's text</param>
        /// <param name="context">data context</param>
        /// <param name="objectName">object name</param>
        /// <param name="reportUri">report uri</param>
        public ReportPartsDataItem(string fieldTitle, string context, string objectName, string reportUri)
        {
            this.Title = fieldTitle;
            // Data context, object name and report uri are HTML encoded on the way in, but title
            // and field value are kept as raw text; code that renders these must not encode the
            // first group twice.
            this.DataContext = HttpUtility.HtmlEncode(context);   // data context
            this.FieldName = HttpUtility.HtmlEncode(objectName); // object name
            this.FieldValue = fieldTitle;  // text 
            this.ReportUri = HttpUtility.HtmlEncode(reportUri);
        }

        /// <summary>
        ///		public constructor
        /// </summary>
        /// <param name="reportObject">passed-in drill down report object</param>
        public ReportPartsDataItem(ReportObjectInstance reportObject)
        {
            // The text is read once and used for both title and field value, so both start out
            // equal.
            string TEXT = reportObject.getObjectText();
            this.Title = TEXT;

            this.DataContext = HttpUtility.HtmlEncode(reportObject.DataContext);
            this.FieldName = HttpUtility.HtmlEncode(reportObject.ObjectName);
            this.FieldValue = TEXT;

            ReportPartBookmark bookmark = reportObject.ReportPartBookmark;
            // Without a bookmark the row gets no navigation target and all target fields stay
            // empty.
            if ((bookmark != null))
            {
                // when report object has the bookmark set
                // - when there is report part bookmark, it should be handled first
                // - since next part is not supported when part has report part bookmark
                if (reportObject.HasReportPartBookmark())
                {
                    this.TargetObject = HttpUtility.HtmlEncode(bookmark.ObjectName);
                    this.TargetDataContext = HttpUtility.HtmlEncode(bookmark.DataContext);
                    this.TargetUri = HttpUtility.HtmlEncode(bookmark.ReportUri);
                }
                else
                    this.NextPart = HttpUtility.HtmlEncode(bookmark.ObjectName);
            }
        }

        /// <summary>
        ///		part's text
        /// </summary>
        public string Title
        {
            get { return this.m_Title; }
            set { this.m_Title = value; }
        }

        /// <summary>
        ///		object name of object instance
        /// </summary>
        public string FieldName
        {
            get { return this.m_FieldName; }
            set { this.m_FieldName = value; }
        }

        /// <summary>
        ///		object text for drilldown field or other part object's text
        /// </summary>
        public string FieldValue
        {
            get { return this.m_FieldValue; }
            set { this.m_FieldValue = value; }
        }

        /// <summary>
        ///		to hold the combined data when one column display is set
        /// </summary>
        public string Data
        {
            get { return this.m_Data; }
            set { this.m_Data = value; }
        }

        /// <summary>
        ///		for drilldown reportpart
        /// </summary>
        public string ReportUri
        {
            get { return this.m_ReportUri; }
            set { this.m_ReportUri = value; }
        }

        /// <summary>
        ///		for drilldown reportpart
        /// </summary>
        public string DataContext
        {
            get { return this.m_DataContext; }
            set { this.m_DataContext = value; }
        }

        /// <summary>
        ///		the bookmark name of the next part to show
        /// </summary>
        public string NextPart
        {
            get { return this.m_NextPart; }
            set { this.m_NextPart = value; }
        }

        /// <summary>
        ///		the target bookmark name for the report part bookmark
        /// </summary>
        public string TargetObject
        {
            get { return this.m_TargetObject; }
            set { this.m_TargetObject = value; }
        }

        /// <summary>
        ///		the target bookmark data context for the report part bookmark
        /// </summary>
        public string TargetDataContext
        {
            get { return this.m_TargetDataContext; }
            set { this.m_TargetDataContext = value; }
        }

        /// <summary>
        ///		the target report uri for the report part bookmark
        /// </summary>
        public string TargetUri
        {
            get { return this.m_TargetUri; }
            set { this.m_TargetUri = value; }
        }

        /// <summary>
        ///		allow user to distinguish between numbers of sub fields
        /// </summary>
        public NameValueCollection OtherData
        {
            // Filled only when more than one column is shown, keyed by object name; it is not
            // written by SaveToHashtable, so it is lost across a save and restore.
            get { return this.m_OtherData; }
            set { this.m_OtherData = value; }
        }

        /// <summary>
        ///     helper method, to load save from data store
        /// </summary>
        /// <param name="stateTable">a stateTable of data</param>
        public static ReportPartsDataItem LoadFromHashtable(Hashtable stateTable)
        {
            // A null table gives a null item, so callers must check the result.
            if (stateTable == null)
                return null;

            ReportPartsDataItem item = new ReportPartsDataItem();

            // A missing key reads as null, so restored fields can be null where a new item holds
            // empty strings.
            item.Title = (string)stateTable[FIELD_TITLE];
            item.FieldName = (string)stateTable[FIELD_FIELDNAME];
            item.FieldValue = (string)stateTable[FIELD_FIELDVALUE];
            item.Data = (string)stateTable[FIELD_DATA];
            item.ReportUri = (string)stateTable[FIELD_REPORTURI];
            item.DataContext = (string)stateTable[FIELD_DATACONTEXT];
            item.NextPart = (string)stateTable[FIELD_NEXTPART];
            item.TargetObject = (string)stateTable[FIELD_TARGETOBJECT];
            item.TargetDataContext = (string)stateTable[FIELD_TARGETDATACONTEXT];
            item.TargetUri = (string)stateTable[FIELD_TARGETURI];

            return item;
        }

        /// <summary>
        ///     helper method
        /// </summary>
        public Hashtable SaveToHashtable()
        {
            // A fresh table on every call; changing it does not change the item.
            Hashtable stateTable = new Hashtable();

            // save state
            stateTable[FIELD_TITLE] = Title;
            stateTable[FIELD_FIELDNAME] = FieldName;
            stateTable[FIELD_FIELDVALUE] = FieldValue;
            stateTable[FIELD_DATA] = Data;  // for one column display
            stateTable[FIELD_REPORTURI] = ReportUri;
            stateTable[FIELD_DATACONTEXT] = DataContext;
            stateTable[FIELD_NEXTPART] = NextPart;
            stateTable[FIELD_TARGETOBJECT] = TargetObject;
            stateTable[FIELD_TARGETDATACONTEXT] = TargetDataContext;
            stateTable[FIELD_TARGETURI] = TargetUri;

            return stateTable;
        }
    }
}
