/*
 * A non-visual page control that supplies a report document to viewers. It fetches the document
 * from a cache keyed by session, URL and control, unless caching is off or the page is in design
 * mode. OnInit builds the cache key and hooks Page.LoadComplete. OnLoad runs DataBind once, which
 * feeds each referenced data-source control's rows into the matching report table. LoadComplete
 * then binds report parameters from control properties or default values into converted copies of
 * the document's parameter fields, and flags any change from the previous values. Parameter
 * current values survive postbacks through view state keyed by report name and parameter name.
 */
using System;
using System.IO;
using System.Security;
using System.Threading;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Collections;
using System.Collections.Generic;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.Shared;
using AlraLios.ReportSource;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportAppServer.Controllers;
using System.Security.Permissions;
using log4net;

namespace AlraLios.Web
{
    [ViewerSysDisplayName("ID_FenraBexourceDisplayName")]
    [DefaultProperty("Report"), 
    PersistChildren(false), 
    NonVisualControl, 
    ParseChildren(true), 
    Designer("AlraLios.Web.Design.Microsoft.ReportSourceDesigner, AlraLios"),
    ViewerSysDescription("ID_FenraBexourceDescr")]
    public class FenraBexource : System.Web.UI.Control
    {
        #region private fields

        /// <summary>
        /// Session key that GetUniqueID writes only so that session state exists before the session
        /// ID is read; nothing in this class reads the stored value.
        /// </summary>
        private static readonly string DUMMY_SESSION_STATE_KEY = "____" + typeof(AlraLios.Web.FenraBexource).FullName + ".DUMMY_SESSION_STATE_KEY";
        private static readonly ILog log = LogManager.GetLogger(typeof (FenraBexource));

        /// <summary>
        /// default period for which the cached report is valid.
        /// </summary>
        private const int DEFAULT_CACHE_TIMEOUT = 60;
        /// <summary>
        /// Holds the cache settings, the cache key and the current report document. CacheDuration,
        /// EnableCaching and ReportDocument all read or write through it, and Dispose releases it.
        /// </summary>
        private AlraLios.ReportSource.CachedReport m_cachedReport = new AlraLios.ReportSource.CachedReport();
        private AlraLios.ReportSource.CachedObjectReportSource m_cachedObjectReportSource = null;
	    private string m_sSqlCacheDependency = string.Empty;
        private Report m_Report;
        private string m_ProjectPath = string.Empty;
        /// <summary>
        /// Rebuilt by each DataBindParameters pass and null until the first pass.
        /// </summary>
        private AlraLios.Shared.ParameterFields m_BoundParameterFields;

        /// <summary>
        /// Set by DataBindDataSources just before a data-source Select, then consumed and cleared
        /// by OnDataSourceViewSelectCallback; it is the only link between the lookup and the
        /// callback.
        /// </summary>
        private AlraLios.FenraBex.Engine.Table m_CurrentTable = null;
        /// <summary>
        /// Set by DataBind so that OnLoad skips binding when the page has already called DataBind;
        /// the Report setter clears it.
        /// </summary>
        private bool m_DataBound = false;
        /// <summary>
        /// Lets EnsureParameters bind only once per control instance unless forced; the Report
        /// setter clears it.
        /// </summary>
        private bool m_ParametersBound = false;
        /// <summary>
        /// Set by BindControlParameter when a bound value differs from the parameter's previous
        /// current values (on a postback, those restored by LoadViewState). No member here sets it
        /// back to false.
        /// </summary>
        private bool m_ParameterChanged = false;

        #endregion

        #region constructor
        public FenraBexource()
        {
            // Since Cache timeout is not a control property, we cannot set default value using
            // DefaultValueAttribute, so better to set it internally here
            this.EnableCaching = true;
            this.CacheDuration = DEFAULT_CACHE_TIMEOUT;
        }
        #endregion

        #region public properties                
        [ViewerSysCategory("ID_Category_Cache")]
        [DefaultValue(DEFAULT_CACHE_TIMEOUT)]
        [ViewerSysDescription("ID_CacheDurationDescr")]        
        [Browsable(true)]
        public virtual int CacheDuration
        {
            get
            {
                // Reports the timeout in whole seconds; the cast drops any fractional part of the
                // stored TimeSpan.
                return (Int32)this.m_cachedReport.CacheTimeOut.TotalSeconds;
            }

            set
            {
                // Notes: CachedReport class is no more have any public property corresponding to the
                // CacheDuration (since it makes sense only to control methods), so directly we are
                // setting the CacheTimeoutProperty
                this.m_cachedReport.CacheTimeOut = TimeSpan.FromSeconds(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        [ViewerSysDescription("ID_EnableCachingDescr")]
        [ViewerSysCategory("ID_Category_Cache")]
        public virtual bool EnableCaching
        {
            get
            {
                return this.m_cachedReport.IsCacheable;                
            }
            set
            {
                this.m_cachedReport.IsCacheable = value;
            }
        }

        private CachedObjectReportSource CachedObjectReportSource
        {
            get
            {
                // Created on first access and reused after that; the design-mode flag it receives
                // is the one in effect at that first access.
                if (this.m_cachedObjectReportSource == null)
                {
                    bool isDesignTime = this.DesignMode;
                    this.m_cachedObjectReportSource = new CachedObjectReportSource((ICachedReport)this.m_cachedReport, isDesignTime, false);
                }
                return this.m_cachedObjectReportSource;
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportDocument ReportDocument
        {
            get
            {
                ReportDocument loadedReport = null;

                // There are two paths. With caching off or in design mode, the document held by
                // m_cachedReport is returned as it is. Otherwise the document is fetched from the
                // cache, its file name is repaired if empty, and it is stored back under the same
                // key.
                if ((!this.m_cachedReport.IsCacheable) || DesignMode)
                {                    
                    loadedReport = this.m_cachedReport.ReportDocument;
                    return loadedReport;
                }

                else
                {

                    // just to be really sure we're not modifying the cached report itself
                    // we'll get a copy out here and work out of that.
                    try
                    {

                        // The key may still be empty if this getter runs before OnInit, so it is
                        // built here on demand.
                        if (this.m_cachedReport.UniqueID == null ||
                            this.m_cachedReport.UniqueID.Length == 0)
                            // if the unique ID is not currently set, let make sure we set it 
                            // before trying to get the cached report.
                            this.m_cachedReport.UniqueID = GetUniqueID();

                        loadedReport = this.CachedObjectReportSource.InternalGetReport(null, false);
          
                        bool lockTaken = false;
                        try
                        {
                            // The file-name repair and the hand-over happen while holding the
                            // document's monitor. lockTaken makes the finally release only a lock
                            // that was actually acquired.
                            Monitor.Enter(loadedReport, ref lockTaken);                                    
                       
                            if (loadedReport != null)
                            {
                                // An empty file name is replaced with the path GetReportPath
                                // resolves from Report.FileName and ProjectPath.
                                if (loadedReport.FileName == null ||
                                    loadedReport.FileName.Length <= 0)
                                {
                                    // bad report file so reset to default
                                    loadedReport.FileName = GetReportPath();
                                }
                                // The fetched document becomes the one held by m_cachedReport
                                // before it is written back to the cache.
                                this.m_cachedReport.ReportDocument = loadedReport;
                            }
                        }
                        finally
                        {
                            if (lockTaken)
                            {
                                Monitor.Exit(loadedReport);
                            }
                        }
                                                

                        // Writes the document back under the same key, so later requests with the
                        // same session, URL and control get the repaired document.
                        this.CachedObjectReportSource.InternalStoreReportInCache(null, loadedReport);
                        
                    }
                    finally
                    {
                        // DecUseCount sits in this finally, so it runs for every non-null fetch
                        // even if storing throws; the document is still returned after the count
                        // drops.
                        if (loadedReport != null)
                        {
                            loadedReport.DecUseCount();
                        }
                    }

                    return loadedReport;
                }
            }
        }

        [TypeConverter(typeof(ExpandableObjectConverter)), 
        NotifyParentProperty(true),         
        PersistenceMode(PersistenceMode.InnerProperty), 
        ViewerSysCategory("ID_Category_Data"), 
        ViewerSysDescription("ID_ReportPropertyDescr"),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
        MergableProperty(false)]
        public virtual Report Report
        {
            get
            {
                // The Report object is created on first read and its FileNameChanged and
                // ReportChanged events are wired once, so this getter never returns null.
                if (this.m_Report == null)
                {
                    this.m_Report = new Report();
                    this.m_Report.FileNameChanged += new EventHandler(OnReportFileNameChanged);
                    this.m_Report.ReportChanged += new EventHandler(OnReportChanged);
                }
                return this.m_Report;
            }

            set
            {
                if (this.m_Report != null)
                {
                    // Handlers are removed from the old object before rewiring. Removing with a
                    // new delegate works because delegates compare equal when their target and
                    // method match.
                    this.m_Report.FileNameChanged -= new EventHandler(OnReportFileNameChanged);
                    this.m_Report.ReportChanged -= new EventHandler(OnReportChanged);
                }

                this.m_Report = value;
                this.m_Report.FileNameChanged += new EventHandler(OnReportFileNameChanged);
                this.m_Report.ReportChanged += new EventHandler(OnReportChanged);

                // Points the held document at the new report's resolved path.
                this.m_cachedReport.ReportDocument.FileName = this.GetReportPath();

                // Clearing both flags makes the next OnLoad and LoadComplete bind data sources and
                // parameters again for the new report.
                this.m_DataBound = false;
                this.m_ParametersBound = false;
            }
        }

        [Browsable(false),
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ProjectPath
        {
            get
            {
                return this.m_ProjectPath;
            }

            set
            {
                this.m_ProjectPath = value;
                // GetReportPath combines relative names with this folder, so changing it
                // re-resolves the document's file name.
                this.m_cachedReport.ReportDocument.FileName = this.GetReportPath();
            }
        }
        
        [SecuritySafeCritical]
        private string GetReportPath()
        {
            // Resolution order: a rooted name is used as it is; a relative name is combined with
            // ProjectPath when that is set; otherwise it is mapped through Server.MapPath; with no
            // HTTP context the raw name is returned. For example, "Sales.rpt" with ProjectPath
            // "C:\Site" gives "C:\Site\Sales.rpt".
            string fileName = this.Report.FileName;
            if (Path.IsPathRooted(fileName))
            {
                return fileName;
            }
            else if (!string.IsNullOrEmpty(this.ProjectPath))
            {
                return Path.Combine(this.ProjectPath, fileName);
            }
            else if (HttpContext.Current != null)
            {
                // Asserts unrestricted file IO permission before MapPath, so the permission demand
                // for the physical path is met at this frame rather than by every caller; the
                // method is marked SecuritySafeCritical for this.
                FileIOPermission perm = new FileIOPermission(PermissionState.Unrestricted);
                perm.Assert();
                return HttpContext.Current.Server.MapPath(fileName);
            }
            else
                return fileName;
        }

        internal bool IsParameterChanged
        {
            // True once any binding pass has seen a parameter value change.
            get
            {
                return this.m_ParameterChanged;
            }
        }

        internal AlraLios.Shared.ParameterFields BoundParameterFields
        {
            // Converted copies of report parameter fields from the latest binding pass; null
            // before the first pass.
            get
            {
                return this.m_BoundParameterFields;
            }
        }

        #endregion

        #region datasource events

        [ViewerSysDescription("ID_OnDataSourceChangedDescr")]
        public event System.EventHandler DataSourceChanged;
        #endregion

        /// <summary>
        /// Raised from OnReportChanged whenever the Report object reports a change.
        /// </summary>
        protected virtual void RaiseDataSourceChangedEvent(EventArgs e)
        {
            if (DataSourceChanged != null)
                DataSourceChanged(this, e);
        }

        private void OnReportFileNameChanged(Object sender, System.EventArgs e)
        {
            // When the file name changes, we need to re-set the document
            this.m_cachedReport.ReportDocument.FileName = GetReportPath();
        }

        private void OnReportChanged(Object sender, System.EventArgs e)
        {
            RaiseDataSourceChangedEvent(EventArgs.Empty);
        }

        /// <summary>
        /// Binds one web parameter to newField, which is built from the matching report field.
        /// GetParameterValue supplies the raw value and ConvertToValue turns it into the field's
        /// value type. The result goes into both parameter.CurrentValues and newField. newField
        /// joins BoundParameterFields only when a value or an explicit no-value was set.
        /// </summary>
        private void BindControlParameter(AlraLios.Web.Parameter parameter)
        {            
            // The field is looked up by parameter name and subreport name. An unknown parameter or
            // a range parameter returns before anything is touched, so nothing is added for it.
            AlraLios.Shared.ParameterField field =
                this.ReportDocument.ParameterFields[parameter.Name, parameter.ReportName] as AlraLios.Shared.ParameterField;
            if (field == null || field.PromptingType == DiscreteOrRangeKind.RangeValue)
            {
                // Range parameters are not bound.
                return;
            }

            // DataBindControlParameter
            AlraLios.Shared.ParameterField newField = new AlraLios.Shared.ParameterField(field);
            try
            {
				bool hasValue = false;
                bool oldHasNoValue = false;
                ArrayList oldValues = null;
                // Old values are captured only while no change has been seen yet; once the flag is
                // set, the comparison below is skipped for every later parameter.
                if (!this.m_ParameterChanged)
                {
                    // Remember the previous values to detect a change
                    oldValues = new ArrayList(parameter.CurrentValues.Count);
                    foreach (object oldValue in parameter.CurrentValues)
                        oldValues.Add(oldValue);
                    oldHasNoValue = parameter.HasNoValue;
                }
                // Both value lists are emptied before conversion, so they hold only this pass's
                // results.
                parameter.CurrentValues.Clear();
				parameter.HasNoValue = false;
                newField.CurrentValues.Clear();
                object valueObj = GetParameterValue(parameter);
                // Strings are excluded because they are IEnumerable of characters. A multi-select
                // list arrives as an array from ConvertSpecialControlValue. For example, selected
                // "A" and "B" on a single-value field keep only "A", since the loop stops after
                // the first non-null value. Null conversions are skipped.
                if (valueObj is IEnumerable && !(valueObj is string))
                {
                    foreach (object val in (IEnumerable)valueObj)
                    {
                        object value = ConvertToValue(newField.ParameterValueType,
                            val, parameter.ConvertEmptyStringToNull);
                        if (value != null)
                        {
                            hasValue = true;
                            parameter.CurrentValues.Add(value);
                            newField.CurrentValues.AddValue(value);
                            if (!newField.EnableAllowMultipleValue)
                            {
                                break;
                            }
                        }
                    }
                }
                else if (newField.IsOptionalPrompt && (valueObj == null || valueObj.Equals("")))
                {
                    // If the report parameter is optional prompt
                    hasValue = true;
                    // An optional prompt given null or an empty string counts as bound with no
                    // value, and this is recorded on both the parameter and newField.
                    parameter.HasNoValue = true;
                    newField.CurrentValues.IsNoValue = true;
                }
                else
                {
                    // A single value. Null is kept only when the field allows null values;
                    // otherwise the parameter stays empty and hasValue stays false.
                    object value = ConvertToValue(newField.ParameterValueType, valueObj,
                        parameter.ConvertEmptyStringToNull);
                    if (value != null || newField.EnableNullValue)
                    {
                        hasValue = true;
                        parameter.CurrentValues.Add(value);
                        newField.CurrentValues.AddValue(value);
                    }
                }
                if (!this.m_ParameterChanged)
                {
                    // Check if parameter changed
                    if (oldValues.Count != parameter.CurrentValues.Count
                        || oldHasNoValue != parameter.HasNoValue)
                        this.m_ParameterChanged = true;
                    // When the counts and the no-value flag match, values are compared one by one
                    // with object.Equals. For example, old [5.0] and new [5.0] count as unchanged,
                    // while old [5.0] and new [] already differ by count.
                    for (int i = 0; i < oldValues.Count && !this.m_ParameterChanged; ++i)
                        if (!object.Equals(oldValues[i], parameter.CurrentValues[i]))
                            this.m_ParameterChanged = true;
                }

                // Only fields that received a value or an explicit no-value are passed on in
                // BoundParameterFields.
                if (hasValue)
                    this.m_BoundParameterFields.Add(newField);
            }
            catch (System.FormatException except)
            {                
                // Only FormatException from bool, number, currency or date conversion is caught
                // here; the ArgumentException for an unlisted value kind goes to the caller. On
                // this path newField is not added.
                FenraBexource.log.Error("Error occurred while binding control parameter", except);
                // Error occurred while binding control parameter
                parameter.CurrentValues.Clear();
                newField.CurrentValues.Clear();
            }
        }

        /// <summary>
        /// Turns a ListItemCollection, such as the Items of a list control, into an object array of
        /// the Value of each selected item, in list order. For example, A (selected), B, C
        /// (selected) gives {"A","C"}, and no selection gives an empty array. Any other value
        /// passes through unchanged.
        /// </summary>
        private object ConvertSpecialControlValue(object value)
        {
            if (value is ListItemCollection)
            {
                ArrayList vals = new ArrayList();
                foreach (ListItem item in (ListItemCollection)value)
                {
                    if (item.Selected)
                    {
                        vals.Add(item.Value);
                    }
                }
                return vals.ToArray();
            }
            return value;
        }

        /// <summary>
        /// Converts one raw value to bool, string, double, decimal or DateTime according to the
        /// field kind; null input gives null. An empty string becomes null when
        /// convertEmptyStringToNull is set. Otherwise an empty string throws FormatException for
        /// every kind except String, which keeps the empty string.
        /// </summary>
        private object ConvertToValue(ParameterValueKind type, object valueObj,
            bool convertEmptyStringToNull)
        {
            if (valueObj == null)
            {
                return null;
            }
            // Every fallback parse and empty-string check below uses this string form.
            string valueStr = valueObj.ToString();

            // Convert
            switch (type)
            {
                case ParameterValueKind.BooleanParameter:
                    {
                        if (valueStr.Length > 0)
                        {
                            // bool.Parse accepts only "true" or "false" in any letter case;
                            // anything else throws FormatException.
                            return bool.Parse(valueStr);
                        }
                        if (convertEmptyStringToNull)
                        {
                            return null;
                        }
                        throw new System.FormatException();
                    }
                case ParameterValueKind.StringParameter:
                    {
                        if (valueStr.Length > 0)
                        {
                            return valueStr;
                        }
                        if (convertEmptyStringToNull)
                        {
                            return null;
                        }
                        // return the empty string
                        return valueStr;
                    }
                case ParameterValueKind.NumberParameter:					
                    {
						try
						{
							// A value that implements IConvertible, such as an int or a string, is
							// converted with the current culture because the provider is null. On
							// failure, the error is logged and Double.Parse is tried on the string
							// form. For example, "" fails here and then returns null when
							// convertEmptyStringToNull is set.
							IConvertible val = (IConvertible) valueObj;
							return val.ToDouble(null);
						}
						catch (Exception ex)
						{                            
                            FenraBexource.log.Error("Unable to convert number parameter to double", ex);
                            
                            if (valueStr.Length > 0)
							{
								return System.Double.Parse(valueStr);
							}
							if (convertEmptyStringToNull)
							{
								return null;
							}
							throw new System.FormatException();
						}
                    }
                case ParameterValueKind.CurrencyParameter:
                    {
						try
						{
							// The same two-step conversion as for numbers, yielding a decimal.
							IConvertible val = (IConvertible) valueObj;
							return val.ToDecimal(null);
						}
						catch (Exception ex)
						{                            
                            FenraBexource.log.Error("Unable to convert currency parameter to decimal", ex);

							if (valueStr.Length > 0)
                            {
                                return System.Decimal.Parse(valueStr);
                            }
                            if (convertEmptyStringToNull)
                            {
                                return null;
                            }
                            throw new System.FormatException();
                        }
					}
                case ParameterValueKind.DateParameter:
                case ParameterValueKind.DateTimeParameter:
                case ParameterValueKind.TimeParameter:
                    {
                        // All three date kinds share one parse into DateTime; a time-only string
                        // such as "10:30" gets today's date from DateTime.Parse.
                        if (valueStr.Length > 0)
                        {
                            return System.DateTime.Parse(valueStr);
                        }
                        if (convertEmptyStringToNull)
                        {
                            return null;
                        }
                        throw new System.FormatException();
                    }
                default:
                    {
                        throw new System.ArgumentException();
                    }
            }
        }

        private object GetParameterValue(Parameter parameter)
        {
            // Only ControlParameter reads a live control. Any other parameter yields its
            // DefaultValue string, and a null parameter gives null.
            if (parameter == null)
                return null;
            if (parameter is ControlParameter)
                return this.GetControlParameterValue((ControlParameter)parameter);
            return parameter.DefaultValue;
        }

        private object GetControlParameterValue(ControlParameter parameter)
        {
            // The control is found from this control's naming containers by ControlID. A missing
            // control, an empty PropertyName or a property the control's type lacks each fall back
            // to DefaultValue.
            Control control = ViewerGlobal.FindControlInNamingContainers(this, parameter.ControlID);
            if (control == null)
            {
                return parameter.DefaultValue;
            }
            if (parameter.PropertyName == null || parameter.PropertyName.Length == 0)
            {
                return parameter.DefaultValue;
            }
            // On a first request outside design mode, the control is data-bound first so that
            // properties filled by binding, such as list items, exist before they are read. On
            // postbacks the control's existing state is read.
            if (!DesignMode && !Page.IsPostBack)
                control.DataBind();
            Type ctrlType = control.GetType();
            // Reflection looks up a public property by its exact name, and its value passes
            // through ConvertSpecialControlValue.
            PropertyInfo prop = ctrlType.GetProperty(parameter.PropertyName);
            if (prop == null)
            {
                return parameter.DefaultValue;
            }
            return this.ConvertSpecialControlValue(prop.GetValue(control, null));
        }

        internal void EnsureParameters(bool forceDataBind)
        {
            // Binds parameters at most once per instance unless forceDataBind is true;
            // LoadCompleteEventHandler calls this without forcing.
            if (!m_ParametersBound || forceDataBind)
            {
                DataBindParameters();
                m_ParametersBound = true;
            }
        }

        /// <summary>
        /// Empties only the current values; HasNoValue flags and BoundParameterFields keep their
        /// state.
        /// </summary>
        internal virtual void ClearParameterCurrentValues()
        {
            if (this.Report != null)
            {
                foreach (AlraLios.Web.Parameter parameter in this.Report.Parameters)
                {
                    parameter.CurrentValues.Clear();
                }
            }
        }           

        internal virtual void DataBindParameters()
        {
            // A fresh collection per pass means BoundParameterFields reflects only the latest
            // binding; parameters are bound in Report.Parameters order.
            this.m_BoundParameterFields = new AlraLios.Shared.ParameterFields();
            foreach (AlraLios.Web.Parameter parameter in this.Report.Parameters)
            {
                this.BindControlParameter(parameter);
            }
        }

        internal virtual void DataBindDataSources()
        {
            // For each data-source reference: find the control by DataSourceID and skip it unless
            // it implements IDataSource; pick the main report or the named subreport; look up the
            // table; then select the source's default view and pass the rows to that table through
            // OnDataSourceViewSelectCallback.
            foreach (DataSourceRef dsRef in this.Report.DataSources)
            {
                Control control = ViewerGlobal.FindControlInNamingContainers(this, dsRef.DataSourceID);
                IDataSource source = control as IDataSource; 
                if (source != null)
                {
                    // Find out table
                    ReportDocument currentRpt = this.ReportDocument;
                    if (dsRef.ReportName != null && dsRef.ReportName.Length > 0)
                    {
                        currentRpt = currentRpt.Subreports[dsRef.ReportName];
                    }
                    if (currentRpt != null)
                    {
                        if (dsRef.TableName != null && dsRef.TableName.Length > 0)
                        {                            
                            try
                            {
                                // The engine signals an unknown table name with a COMException,
                                // which is logged and rethrown as a DataSourceException whose
                                // message names the table.
                                m_CurrentTable = currentRpt.Database.Tables[dsRef.TableName];
                            }
                            catch (System.Runtime.InteropServices.COMException comException)
                            {
                                FenraBexource.log.Error("Error occurred while data binding data sources", 
                                    comException);

                                // Table not found:
                                string errMsg = ViewerSys.GetString("ID_TableNotFound");
                                throw new AlraLios.FenraBex.Engine.DataSourceException(
                                    string.Format(errMsg, dsRef.TableName),
                                    AlraLios.FenraBex.Engine.EngineExceptionErrorID.FailedToLogOnToDataSource,
                                    comException);
                            }
                        }
                    }
                    if (m_CurrentTable != null)
                    {
                        // When data source is beging set, the data control in asp.net will fire
                        // databind; the ReportSource will set the data source to the table, so
                        // must call databind to allow the data control's databind procedure run first.
                        control.DataBind();

                        // An empty view name asks the source for its default view.
                        DataSourceView view = source.GetView(string.Empty);
                        view.Select(DataSourceSelectArguments.Empty,
                            new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));
                    }
                }
            }
            // After all sources are assigned, the report verifies its database once; failures are
            // logged and not rethrown.
            if (this.Report.DataSources != null && this.Report.DataSources.Count > 0)
            {
                try
                {
                    // Do a db verify for the report
                    this.ReportDocument.VerifyDatabase();
                }
                catch (Exception ex)
                {
                    FenraBexource.log.Error("Unable to verify database of report document", ex);
                }
            }
        }

        public override void DataBind()
        {
            // Runs the base binding first, then feeds data-source rows to the report, and records
            // that this happened so OnLoad does not repeat it.
            base.DataBind();

            // Bind the report data source
            this.DataBindDataSources();
            this.m_DataBound = true;
        }

        private void LoadCompleteEventHandler(object sender, EventArgs e)
        {
            // Parameter binding waits for Page.LoadComplete, which follows every control's Load,
            // so properties read from other controls reflect the current request.
            this.EnsureParameters(false);
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            /* begin caching related code*/
            if (this.m_cachedReport.UniqueID == null ||
                this.m_cachedReport.UniqueID.Length == 0)
                // if the unique ID is not currently set, let make sure we set it 
                // before trying to get the cached report.
                this.m_cachedReport.UniqueID = GetUniqueID();

            // Passes the control's design-mode state on to the cached report.
            this.m_cachedReport.IsDesignMode = this.DesignMode;

            // Subscribed here and removed again in OnUnload.
            this.Page.LoadComplete += new EventHandler(LoadCompleteEventHandler);
        }

        private string GetUniqueID()
        {
			// Builds the cache key from the session ID, the raw URL and this control's UniqueID,
			// joined by CacheKeyConstants.SEMICOLON and lower-cased, so each session, page URL and
			// control instance gets its own entry. For example, session "Abc", URL
			// "/Rpt.aspx?Id=1" and UniqueID "Src1" give the parts "abc", "/rpt.aspx?id=1" and
			// "src1". Parts that are unavailable stay empty.
			string sessionID = "";
			string url = "";
           
	        // Get User Session - since there is no longer any state that gets 
	        // accessed during OnLoad(), it is now okay to force the creation of
	        // session state here.
	        HttpContext context = HttpContext.Current;
	        if ( context != null ) 
	        {
				HttpRequest request = context.Request;
				if ( request != null ) 
				{
					url = request.RawUrl;
				}

		        HttpSessionState sess = context.Session;
		        if (sess != null) 
		        {
			        // Just this single property needs to be accessed in order to force the
			        // creation of session state, if it's not already there.  This is a 
			        // workaround for ASURT128284 [SessionState failed to create Temp Files]
			        sess[DUMMY_SESSION_STATE_KEY] = true;
			        sessionID = sess.SessionID;
		        }
	        }

	        StringBuilder keyStr = new StringBuilder();
	        keyStr.Append(sessionID);
	        keyStr.Append(AlraLios.Shared.CacheKeyConstants.SEMICOLON);
	        keyStr.Append(url);
	        keyStr.Append(AlraLios.Shared.CacheKeyConstants.SEMICOLON);
	        keyStr.Append(this.UniqueID);
	        string keyString = keyStr.ToString();
	        // Lower-casing makes URLs that differ only in letter case share one cache entry.
	        keyString = keyString.ToLower();

	        return keyString;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binds data sources automatically when the page has not called DataBind by this
            // point.
            if (!m_DataBound)
            {
                DataBind();
            }
        }

        private void OnDataSourceViewSelectCallback(IEnumerable data)
        {
            // Receives the rows selected in DataBindDataSources. Clearing m_CurrentTable
            // afterwards means the rows are assigned at most once per table lookup.
            if (m_CurrentTable != null)
            {
                if (data is DataView)
                {
                    // Report engine takes the underlying table of a DataView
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
            // Removes the LoadComplete handler subscribed in OnInit; the new delegate matches the
            // subscribed one by target and method.
            if (this.Page != null)
                this.Page.LoadComplete -= new EventHandler(LoadCompleteEventHandler);
        }
        

        public override void Dispose()
        {
            /* Dispose the cached report Object */
            if (m_cachedReport != null)
            {
                m_cachedReport.Dispose();
                m_cachedReport = null;
            }
        }

        protected override object SaveViewState()
        {
            // Stores only each parameter's current values and no-value flag, keyed by report name,
            // a NUL character and parameter name. The separator keeps pairs like ("ab","c") and
            // ("a","bc") apart. A duplicate pair keeps the last parameter's state.
            Dictionary<string, ParameterToBeSerialized> oParameterHashMap = new Dictionary<string, ParameterToBeSerialized>();
            foreach (AlraLios.Web.Parameter parameter in this.Report.Parameters)
            {
                ParameterToBeSerialized state = new ParameterToBeSerialized(parameter);
                oParameterHashMap[parameter.ReportName + '\0' + parameter.Name] = state;
            }
            return oParameterHashMap ;
        }

        protected override void LoadViewState(object viewState)
        {
            // State of any other type is ignored; otherwise each parameter gets back the values
            // saved under its key.
            Dictionary<string, ParameterToBeSerialized> oParameterHashMap = viewState as Dictionary<string, ParameterToBeSerialized>;
            if (oParameterHashMap != null)
            {
                foreach (AlraLios.Web.Parameter parameter in this.Report.Parameters)
                {
                    ParameterToBeSerialized state = oParameterHashMap[parameter.ReportName + '\0' + parameter.Name];
                    if (state != null)
                        state.FillParameter(parameter);
                }
            }
        }

        /// <summary>
        /// Marked Serializable so it can be carried in view state. It keeps the parameter's own
        /// CurrentValues list object, not a copy, so the saved state and the parameter share one
        /// ArrayList until one of them is reassigned.
        /// </summary>
        [Serializable()]
        private class ParameterToBeSerialized
        {
            private ArrayList _currentValues;
            private bool _hasNoValue;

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
    }
}
