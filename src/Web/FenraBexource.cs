using System;
using System.IO;
using System.Web.Caching;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Permissions;

using log4net;
using AlraLios.ReportSource;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;
using System.Web.SessionState;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AlraLios.Web
{
    /// <summary>
    /// Represents a report control which wraps a persisted report and allows it to be used
    /// as a data source.
    /// </summary>
    [
    ParseChildren(true),
    PersistChildren(false),
    NonVisualControl(),
    Designer("AlraLios.Web.Design.Microsoft.ReportSourceDesigner, AlraLios.VSDesigner, Version=14.0.3500.0, Culture=neutral, PublicKeyToken=692fbea5521e1304"),
    ViewerSysDisplayName("ID_FenraBexourceDisplayName"),
    DefaultProperty("Report")
    ]
    [ViewerSysDescription("ID_FenraBexourceDescr")]
    public class FenraBexource : Control
    {
        // This is a log4net logger.
        private static readonly ILog log = LogManager.GetLogger(typeof(FenraBexource));

        /// <summary>
        /// Storing any value in session under this key makes ASP.NET keep the same SessionID across
        /// requests, so the session part of the cache key stays stable.
        /// </summary>
        private static readonly string DUMMY_SESSION_STATE_KEY = "____AlraLios.Web.FenraBexource.DUMMY_SESSION_STATE_KEY";

        /// <summary>
        /// In seconds. It is stored as a TimeSpan on m_cachedReport, so 60 becomes one minute.
        /// </summary>
        private const int DEFAULT_CACHE_TIMEOUT = 60;

        /// <summary>
        /// Holds the document, cache settings and cache key. CacheDuration and EnableCaching only
        /// read and write it, which is why the constructor can set them.
        /// </summary>
        private CachedReport m_cachedReport = new CachedReport();
        private CachedObjectReportSource m_cachedObjectReportSource = null;

        private Report m_Report;
        private AlraLios.Shared.ParameterFields m_BoundParameterFields;
        private string m_sSqlCacheDependency = string.Empty;
        private string m_ProjectPath = string.Empty;
        /// <summary>
        /// The table waiting for data from the select callback. It is set per binding and cleared
        /// by the callback.
        /// </summary>
        private AlraLios.FenraBex.Engine.Table m_CurrentTable = null;
        /// <summary>
        /// m_DataBound stops OnLoad from binding again after an explicit DataBind.
        /// m_ParametersBound stops LoadComplete from rebinding parameters. m_ParameterChanged is
        /// only ever set to true, once any bound value differs from the previous one.
        /// </summary>
        private bool m_DataBound = false;
        private bool m_ParametersBound = false;
        private bool m_ParameterChanged = false;

        public FenraBexource() : base()
        {
            // Caching should be enabled by default.
            EnableCaching = true;
            //Cache Duration should be 60 by default
            CacheDuration = DEFAULT_CACHE_TIMEOUT;
        }


        /// <summary>
        /// Gets or sets the number of seconds to cache the reports in cached memory (timeout)
        /// </summary>
        [Browsable(true), DefaultValueAttribute(DEFAULT_CACHE_TIMEOUT), ViewerSysCategory("ID_Category_Cache"), ViewerSysDescription("ID_CacheDurationDescr")]
        public virtual int CacheDuration
        {
            get
            {
                // The cast truncates, so a 90.7 second timeout reads back as 90.
                return (int)m_cachedReport.CacheTimeOut.TotalSeconds;
            }
            set
            {
                m_cachedReport.CacheTimeOut = TimeSpan.FromSeconds(value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether caching is enabled for the report
        /// </summary>
        [Browsable(true), DefaultValueAttribute(true), ViewerSysCategory("ID_Category_Cache"), ViewerSysDescription("ID_EnableCachingDescr")]
        public virtual bool EnableCaching
        {
            get
            {
                return m_cachedReport.IsCacheable;
            }
            set
            {
                m_cachedReport.IsCacheable = value;
            }
        }

        private CachedObjectReportSource CachedObjectReportSource
        {
            get
            {
                // Built once, using the DesignMode value seen at first access.
                if (m_cachedObjectReportSource == null)
                {
                    bool isDesignMode = this.DesignMode;
                    m_cachedObjectReportSource = new CachedObjectReportSource(m_cachedReport, isDesignMode, false);
                }
                return m_cachedObjectReportSource;
            }
        }

        /// <summary>
        /// Gets the ReportDocument for this report
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportDocument ReportDocument
        {
            get
            {
                ReportDocument rd = null;
                if (!this.m_cachedReport.IsCacheable || DesignMode)
                {
                    // if doesn't cachable, it won't be looked up from cache,
                    // just return it from memory directly.
                    // Or in design mode, getting report from cache will call server side 
                    // function (like HttpContext.Current.Response.Write) that is prohibited in
                    // VS DESIGNER
                    rd = this.m_cachedReport.ReportDocument;
                }
                else
                {
                    try
                    {
                        // The cache key must exist before the lookup. OnInit normally sets it;
                        // this covers access before OnInit.
                        if (m_cachedReport.UniqueID == null || m_cachedReport.UniqueID.Length == 0)
                            m_cachedReport.UniqueID = GetUniqueID();

                        // First check the cache. If the report is already there, 
                        // InternalGetReport() will return it.
                        rd = CachedObjectReportSource.InternalGetReport((RequestContext)null, false);

                        // Because ReportDocument is a COM object, we have to lock the RD during the FileName setting
                        // to avoid thread exception (SetCurrentThread() .etc) when getting ReportDefinition next call
                        // Lock it here will avoid it to be used by other threads later too.
                        // Critical Part: BEGIN lock()
                        lock (rd)
                        {
                            // if the report document isn't cached, then use our path to initalize the rd.
                            if (rd != null && (rd.FileName == null || rd.FileName.Length <= 0))
                            {
                                rd.FileName = GetReportPath();
                            }
                            m_cachedReport.ReportDocument = rd;
                        }// Critical Part: END lock()

                        // Stored on every access, whether the document came from the cache or was
                        // just created.
                        CachedObjectReportSource.InternalStoreReportInCache((RequestContext)null, rd);
                    }
                    finally
                    {
                        if (rd != null)
                        {
                            // need to decrease usecount. Otherwise get a value of "2" for UseCount, when it should be "1"
                            rd.DecUseCount();
                        }
                    }
                }

                return rd;
            }
        }

        /// <summary>
        /// Contains the report and data bindings for the report source
        /// </summary>
        [MergableProperty(false),NotifyParentProperty(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),TypeConverter(typeof(ExpandableObjectConverter)),ViewerSysCategory("ID_Category_Data"),ViewerSysDescription("ID_ReportPropertyDescr")]
        public virtual Report Report
        {
            get
            {
                if (m_Report == null)
                {
                    m_Report = new Report();
                    m_Report.FileNameChanged += new EventHandler(OnReportFileNameChanged);
                    m_Report.ReportChanged += new EventHandler(OnReportChanged);
                }
                return m_Report;
            }
            set
            {
                // Removing a fresh EventHandler works because delegates for the same method on the
                // same instance compare equal.
                if (m_Report != null)
                {
                    m_Report.FileNameChanged -= new EventHandler(OnReportFileNameChanged);
                    m_Report.ReportChanged -= new EventHandler(OnReportChanged);
                }
                m_Report = value;
                m_Report.FileNameChanged += new EventHandler(OnReportFileNameChanged);
                m_Report.ReportChanged += new EventHandler(OnReportChanged);

                // need to update workreportsource's rd too, otherways
                // for example in switching Report reportfilename property after changing binding property,
                // you will get an excetpion
                this.m_cachedReport.ReportDocument.FileName = GetReportPath();
                // Reset so the next OnLoad and LoadComplete bind data sources and parameters again
                // for the new report.
                m_DataBound = false;
                m_ParametersBound = false;
            }
        }

        /// <summary>
        /// Gets or sets the current project path of the solution. Typically used by the designer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ProjectPath
        {
            get
            {
                return m_ProjectPath;
            }
            set
            {
                m_ProjectPath = value;
                // Relative file names resolve against ProjectPath, so the document path is
                // recomputed whenever it changes.
                m_cachedReport.ReportDocument.FileName = GetReportPath();
            }
        }



        /// <summary>
        /// Resolution order: a rooted path as is, then relative to ProjectPath, then mapped through
        /// the current request, then the bare name. For example, ProjectPath C:\site and FileName
        /// r.rpt give C:\site\r.rpt.
        /// </summary>
        private string GetReportPath()
        {
            string fileName = Report.FileName;
            if (Path.IsPathRooted(fileName))
            {
                // If rooted, just return the file as is
                return fileName;
            }
            else if (!string.IsNullOrEmpty(ProjectPath))
            {
                // if not empty and a path exists already then cat the project path and the file name
                return Path.Combine(ProjectPath, fileName);
            }
            else if (HttpContext.Current != null)
            {
                // Check we have permission to do this
                FileIOPermission fp = new FileIOPermission(PermissionState.Unrestricted);
                // The assertion lasts until this method returns and covers the file access made by
                // MapPath.
                fp.Assert();

                // server map it
                return HttpContext.Current.Server.MapPath(fileName);
            }

            // last resort
            return fileName;
        }

        internal bool IsParameterChanged
        {
            get
            {
                return m_ParameterChanged;
            }
        }

        internal Shared.ParameterFields BoundParameterFields
        {
            get
            {
                return m_BoundParameterFields;
            }
        }

        /// <summary>
        /// Fired when the DataSource of the control is changed. Use
        /// to rebind controls to this data source.
        /// </summary>
        [ViewerSysDescription("ID_OnDataSourceChangedDescr")]
        public event EventHandler DataSourceChanged;
        /// <summary>
        /// Call this method to raise the DataSourceChanged event.
        /// </summary>
        protected virtual void RaiseDataSourceChangedEvent(EventArgs e)
        {
            if (DataSourceChanged != null) DataSourceChanged(this, e);
        }


        /// <summary>
        /// Keeps the in-memory document's path in step with Report.FileName.
        /// </summary>
        private void OnReportFileNameChanged(object sender, EventArgs e)
        {
            this.m_cachedReport.ReportDocument.FileName = GetReportPath();
        }

        private void OnReportChanged(object sender, EventArgs e)
        {
            RaiseDataSourceChangedEvent(EventArgs.Empty);
        }

        /// <summary>
        /// Copies one page-side Parameter into a new engine ParameterField and records it in
        /// m_BoundParameterFields. Parameters not found in the report, and range prompts, are
        /// skipped. A FormatException during conversion leaves both value lists empty and the field
        /// unrecorded.
        /// </summary>
        private void BindControlParameter(Parameter parameter)
        {
            AlraLios.Shared.ParameterField rdParmField = this.ReportDocument.ParameterFields[parameter.Name, parameter.ReportName];
            if (rdParmField == null || rdParmField.PromptingType == DiscreteOrRangeKind.RangeValue)
                return;

            ParameterField field = new ParameterField(rdParmField);

            try
            {
                bool addedOne = false;
                bool parmNoValue = false;
                ArrayList prevParmVals = null;

                // The old values are snapshotted only while no change has been seen, because once
                // m_ParameterChanged is true the comparison below is skipped.
                if (!m_ParameterChanged)
                {
                    // save the current values so we can determine if the parameter has changed
                    prevParmVals = new ArrayList(parameter.CurrentValues.Count);
                    foreach (object o in parameter.CurrentValues)
                    {
                        prevParmVals.Add(o);
                    }
                    parmNoValue = parameter.HasNoValue;
                }

                parameter.CurrentValues.Clear();
                parameter.HasNoValue = false;
                field.CurrentValues.Clear();

                object value = GetParameterValue(parameter);

                // See if it's a multi-value, if so we need to loop through each element and add as a value
                if (value is IEnumerable && !(value is string))
                {
                    foreach (object child in (IEnumerable)value)
                    {
                        object converted = ConvertToValue(field.ParameterValueType, child, parameter.ConvertEmptyStringToNull);
                        if (converted != null)
                        {
                            addedOne = true;
                            parameter.CurrentValues.Add(converted);
                            field.CurrentValues.AddValue(converted);

                            // once we've added one good value to a non-multi-value parameter,
                            // break the loop.
                            if (!field.EnableAllowMultipleValue)
                                break;
                        }
                    }
                }
                else
                {
                    // It is possible that for the optional prompt case, the user did not enter a value.
                    // In this case, it is the same as passing in a null value. 
                    if (field.IsOptionalPrompt && (value == null || value.Equals("")))
                    {
                        addedOne = true;
                        parameter.HasNoValue = true;
                        field.CurrentValues.IsNoValue = true;
                    }
                    else
                    {
                        object converted = ConvertToValue(field.ParameterValueType, value, parameter.ConvertEmptyStringToNull);
                        // A null result is added only when the report field accepts null.
                        // Otherwise nothing is added and the field is not recorded.
                        if (converted != null || field.EnableNullValue)
                        {
                            addedOne = true;
                            parameter.CurrentValues.Add(converted);
                            field.CurrentValues.AddValue(converted);
                        }
                    }
                }

                if (!m_ParameterChanged)
                {
                    // determine how many parameter did we succesfully add?
                    if (prevParmVals.Count != parameter.CurrentValues.Count || parmNoValue != parameter.HasNoValue)
                        m_ParameterChanged = true;

                    // ok, they had the same number of values, but did the values change?
                    for (int i = 0; i < prevParmVals.Count && !m_ParameterChanged; i++)
                        if (!object.Equals(prevParmVals[i], parameter.CurrentValues[i]))
                            m_ParameterChanged = true;
                }

                // Only fields that received at least one value or the no-value flag reach
                // BoundParameterFields.
                if (addedOne)
                    m_BoundParameterFields.Add(field);
            }
            catch (FormatException formatException)
            {
                // if we cannot convert the object to the correct type, it would be invalid
                log.Error("Error occurred while binding control parameter", formatException);
                parameter.CurrentValues.Clear();
                field.CurrentValues.Clear();
            }
        }

        /// <summary>
        /// A ListBox's Items becomes an array of the selected values, so a multi-select control can
        /// feed a multi-value parameter. No selection gives an empty array, and then no value is
        /// bound.
        /// </summary>
        private object ConvertSpecialControlValue(object value)
        {
            // special case code for ListBoxs -- load a list of all the selected values
            if (value is ListItemCollection)
            {
                ArrayList values = new ArrayList();
                foreach (ListItem item in (ListItemCollection)value)
                {
                    if (item.Selected)
                    {
                        values.Add(item.Value);
                    }
                }
                return values.ToArray();
            }
            else
                return value;
        }

        /// <summary>
        /// Returns null for null input, and also for an empty string when convertEmptyStringToNull
        /// is set. Otherwise an empty string throws FormatException, except for string parameters,
        /// which keep it. Parsing uses the current culture.
        /// </summary>
        private object ConvertToValue(ParameterValueKind type, object valueObj, bool convertEmptyStringToNull)
        {
            if (valueObj == null)
                return null;

            string value = valueObj.ToString();

            switch (type)
            {
                // bool.Parse accepts only "true" or "false" in any case, with surrounding spaces
                // allowed. "1" throws FormatException.
                case ParameterValueKind.BooleanParameter:
                    if (value.Length > 0)
                        return bool.Parse(value);
                    else if (convertEmptyStringToNull)
                        return null;
                    else
                        throw new FormatException();

                case ParameterValueKind.StringParameter:
                    if (value.Length > 0)
                        return value;
                    else if (convertEmptyStringToNull)
                        return null;
                    else
                        return value;

                case ParameterValueKind.NumberParameter:
                    try
                    {
                        IConvertible convertible = (IConvertible)valueObj;
                        return convertible.ToDouble(null);
                    }
                    catch (Exception e)
                    {
                        log.Error("Unable to convert number parameter to double", e);
                        if (value.Length > 0)
                            return double.Parse(value);
                        else if (convertEmptyStringToNull)
                            return null;
                        else
                            throw new FormatException();
                    }

                // Same pattern as numbers, but converts to decimal so currency amounts stay exact.
                case ParameterValueKind.CurrencyParameter:
                    try
                    {
                        IConvertible convertible = (IConvertible)valueObj;
                        return convertible.ToDecimal(null);
                    }
                    catch (Exception e)
                    {
                        log.Error("Unable to convert currency parameter to decimal", e);
                        if (value.Length > 0)
                            return decimal.Parse(value);
                        else if (convertEmptyStringToNull)
                            return null;
                        else
                            throw new FormatException();
                    }

                // All three kinds become a DateTime. A time-only string such as "10:30" gets
                // today's date.
                case ParameterValueKind.DateParameter:
                case ParameterValueKind.DateTimeParameter:
                case ParameterValueKind.TimeParameter:
                    if (value.Length > 0)
                        return DateTime.Parse(value);
                    else if (convertEmptyStringToNull)
                        return null;
                    else
                        throw new FormatException();

                default:
                    Debug.Fail("Unsupported ParameterType: " + type.ToString());
                    // This is not a FormatException, so it is not caught in BindControlParameter
                    // and reaches the caller.
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Only a ControlParameter reads a page control; any other Parameter uses its DefaultValue
        /// string.
        /// </summary>
        private object GetParameterValue(Parameter parameter)
        {
            if (parameter == null) return null;

            if (parameter is ControlParameter) return GetControlParameterValue((ControlParameter)parameter);
            return parameter.DefaultValue;
        }

        /// <summary>
        /// Falls back to DefaultValue when the control, the property name or the property itself
        /// cannot be found.
        /// </summary>
        private object GetControlParameterValue(ControlParameter parameter)
        {
            Control c = ViewerGlobal.FindControlInNamingContainers(this, parameter.ControlID);
            if (c == null)
            {
                return parameter.DefaultValue;
            }

            if (parameter.PropertyName == null || parameter.PropertyName.Length == 0)
            {
                return parameter.DefaultValue;
            }

            // Need to call DataBind on the control to make sure it populates appropriately (only
            // for first DataBind call, after that ignore)
            if (!DesignMode && !Page.IsPostBack)
                c.DataBind();

            Type type = c.GetType();
            // The lookup is case-sensitive and finds public properties only, so "selectedvalue"
            // finds nothing and the default is used.
            PropertyInfo info = type.GetProperty(parameter.PropertyName);
            if (info == null)
            {
                return parameter.DefaultValue;
            }
            else
                return ConvertSpecialControlValue(info.GetValue(c, null));
        }


        /// <summary>
        /// Binds parameters once per control instance unless forced. LoadComplete calls it
        /// unforced.
        /// </summary>
        internal void EnsureParameters(bool forceDataBind)
        {
            if (!m_ParametersBound || forceDataBind)
            {
                DataBindParameters();
                m_ParametersBound = true;
            }
        }


        internal virtual void ClearParameterCurrentValues()
        {
            if (this.Report != null)
            {
                // Clear the current values collection of the parameter
                foreach (Parameter p in this.Report.Parameters)
                {
                    p.CurrentValues.Clear();
                }
            }
        }

        /// <summary>
        /// Rebuilds m_BoundParameterFields from scratch, so fields from an earlier pass are
        /// dropped.
        /// </summary>
        internal virtual void DataBindParameters()
        {
            m_BoundParameterFields = new AlraLios.Shared.ParameterFields();

            foreach (Parameter p in this.Report.Parameters)
            {
                BindControlParameter(p);
            }
        }

        /// <summary>
        /// For each binding whose DataSourceID finds an IDataSource control, this picks the main
        /// report or the named subreport and finds the table. It then selects from the control, and
        /// the select callback pushes the rows into that table.
        /// </summary>
        internal virtual void DataBindDataSources()
        {
            Control c;
            IDataSource ds;
            ReportDocument rd;

            foreach (DataSourceRef dataBinding in this.Report.DataSources)
            {
                c = ViewerGlobal.FindControlInNamingContainers(this, dataBinding.DataSourceID);
                if (c is IDataSource)
                {
                    ds = (IDataSource)c;
                    rd = ReportDocument;

                    if (dataBinding.ReportName != null && dataBinding.ReportName.Length > 0)
                    {
                        rd = rd.Subreports[dataBinding.ReportName];
                    }

                    if (rd != null)
                    {
                        if (dataBinding.TableName != null && dataBinding.TableName.Length > 0)
                        {
                            // Designer sometimes spits out columns here that have been subsequently removed
                            // from the report
                            try
                            {
                                m_CurrentTable = rd.Database.Tables[dataBinding.TableName];
                            }
                            catch (COMException e)
                            {
                                log.Error("Error occurred while data binding data sources", e);
                                string tableNotFound = ViewerSys.GetString("ID_TableNotFound");
                                throw new DataSourceException(String.Format(tableNotFound, dataBinding.TableName), EngineExceptionErrorID.UnableToSetDataSource, e);
                            }
                        }
                    }

                    if (m_CurrentTable != null)
                    {
                        c.DataBind();
                        // Dataset seems to cache itself, so pass in nothing.
                        DataSourceView view = ds.GetView("");
                        view.Select(DataSourceSelectArguments.Empty, new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));
                    }
                }
            }

            // Verification runs once, after all bindings, and only when bindings exist.
            if (Report.DataSources != null && Report.DataSources.Count > 0)
            {
                try
                {
                    ReportDocument.VerifyDatabase();
                }
                catch (Exception e)
                {
                    // we don't fail on this, in cases where binding is not 100% complete ...
                    // ie. parameter fields are not binded yet ...
                    log.Error("Unable to verify database of report document", e);
                }
            }
        }

        /// <summary>
        /// Setting m_DataBound stops OnLoad from binding a second time.
        /// </summary>
        public override void DataBind()
        {
            base.DataBind();
            DataBindDataSources();
            m_DataBound = true;
        }

        /// <summary>
        /// LoadComplete fires after every control's Load, so bound parameters see posted values and
        /// any changes made during Load.
        /// </summary>
        private void LoadCompleteEventHandler(object sender, EventArgs e)
        {
            EnsureParameters(false);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // The cache key needs HttpContext and this control's UniqueID, both available by Init.
            if (this.m_cachedReport.UniqueID == null || this.m_cachedReport.UniqueID.Length == 0)
                this.m_cachedReport.UniqueID = GetUniqueID();

            // pass design mode flag into m_cachedReport
            // become certain IsCacheable won't returns true in designmode
            this.m_cachedReport.IsDesignMode = DesignMode;
            
            // Added at Init and removed in OnUnload, so a control instance holds one handler.
            Page.LoadComplete += new EventHandler(this.LoadCompleteEventHandler);
        }

        /// <summary>
        /// The cache key is session ID, raw URL and control UniqueID joined by
        /// CacheKeyConstants.SEMICOLON and lowercased. For example, session ABC, URL
        /// /App/P.aspx?id=1 and control CRS1 give abc, /app/p.aspx?id=1 and crs1 with that
        /// separator between them. A different query string therefore gets its own cache entry.
        /// Without a context or a session, those parts are empty.
        /// </summary>
        private string GetUniqueID()
        {
            string sessionId = "";
            string applicationPath = "";
            HttpContext currentContext = HttpContext.Current;
            if (currentContext != null)
            {
                HttpRequest currentRequest = currentContext.Request;

                if (currentRequest != null)
                {
                    applicationPath = currentRequest.RawUrl;
                }

                HttpSessionState currentSessionState = currentContext.Session;
                if (currentSessionState != null)
                {
                    currentSessionState[DUMMY_SESSION_STATE_KEY] = true;
                    sessionId = currentSessionState.SessionID;
                }
            }
            //generate uniqueid like sessionid:applicationpath:webcontrolid
            StringBuilder uniqueId = new StringBuilder();
            uniqueId.Append(sessionId);
            uniqueId.Append(CacheKeyConstants.SEMICOLON);
            uniqueId.Append(applicationPath);
            uniqueId.Append(CacheKeyConstants.SEMICOLON);
            uniqueId.Append(this.UniqueID);

            string retVal = uniqueId.ToString();
            retVal = retVal.ToLower();
            return retVal;
        }

        /// <summary>
        /// Binds data sources here unless DataBind was already called on this control.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!m_DataBound)
            {
                DataBind();
            }
        }

        /// <summary>
        /// A DataView is unwrapped to its DataTable; anything else is passed as the raw enumerable.
        /// Clearing m_CurrentTable makes a repeated callback do nothing.
        /// </summary>
        private void OnDataSourceViewSelectCallback(IEnumerable data)
        {
            if (m_CurrentTable != null)
            {
                if (data is DataView)
                {
                    m_CurrentTable.SetDataSource(((DataView)data).Table);
                }
                else
                {
                    m_CurrentTable.SetDataSource(data);
                }

                m_CurrentTable = null;
            }
        }

        protected override void OnUnload(EventArgs e)
        {
            // Page can be null when the control is not on a page.
            if (Page != null) Page.LoadComplete -= new EventHandler(this.LoadCompleteEventHandler);
        }

        public override void Dispose()
        {
            if (m_cachedReport != null)
            {
                ((Component)m_cachedReport).Dispose();
                // Nulling the field makes a second Dispose call do nothing.
                m_cachedReport = null;
            }
        }

        /// <summary>
        /// Holds one parameter's values and no-value flag for view state, so it must stay
        /// serializable. The constructor keeps a reference to the parameter's own list, not a copy.
        /// </summary>
        [Serializable]
        private class ParameterToBeSerialized
        {
            ArrayList _currentValues;
            bool _hasNoValue;

            public ParameterToBeSerialized(Parameter parameter)
            {
                _currentValues = parameter.CurrentValues;
                _hasNoValue = parameter.HasNoValue;
            }

            public void FillParameter(Parameter parameter)
            {
                parameter.CurrentValues = _currentValues;
                parameter.HasNoValue = _hasNoValue;
            }
        }
        #region State Management

        /// <summary>
        /// Keys join ReportName and Name with a NUL character, so same-named parameters in the main
        /// report and a subreport stay apart. For example, ("", "Region") and ("Sub", "Region")
        /// give "\0Region" and "Sub\0Region".
        /// </summary>
        protected override object SaveViewState()
        {
            Dictionary<string, ParameterToBeSerialized> viewState = new Dictionary<string, ParameterToBeSerialized>();
            ParameterToBeSerialized parameter;
            foreach (Parameter p in Report.Parameters)
            {
                parameter = new ParameterToBeSerialized(p);
                viewState[p.ReportName + "\x0" + p.Name] = parameter;
            }

            return viewState;
        }
        /// <summary>
        /// Restoring the previous postback's values lets BindControlParameter tell whether any
        /// parameter changed on this request.
        /// </summary>
        protected override void LoadViewState(object viewState)
        {
            Dictionary<string, ParameterToBeSerialized> viewStateArr = viewState as Dictionary<string, ParameterToBeSerialized>;
            if (viewStateArr != null)
            {
                ParameterToBeSerialized parameter;
                foreach (Parameter p in Report.Parameters)
                {
                    parameter = viewStateArr[p.ReportName + "\x0" + p.Name];
                    if (parameter != null) parameter.FillParameter(p);
                }
            }
        }
        #endregion
    }

}
