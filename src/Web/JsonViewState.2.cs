/*
 * Holds viewer settings in one JSON object that is written out with ToString and rebuilt by
 * passing a parsed object to the constructor. Settings shared by all views sit in a "common"
 * sub-object, reached through AddToCommonState and GetCommonState. Per-view settings sit in a
 * sub-object stored under the view's ID, reached through SetByViewID and GetByViewID, and
 * GetCurrentViewID picks the view that the parameterless expanded-paths setter writes to. Getters
 * read optional values and fall back to defaults such as zoom 100, page 1, an empty string or
 * DateTime.MinValue when a key is absent or holds another type.
 */
using System;
using AlraLios.Shared.Json;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web;
using log4net;

namespace AlraLios.Web
{

    /// <summary>
    /// Summary description for JsonViewState.
    /// </summary>
    internal class JsonViewState
    {
        /// <summary>
        /// These names become property names in the serialized JSON, so renaming one stops the
        /// getters from finding values stored under the old name.
        /// </summary>
        private const string KeyCurrentViewID = "curViewId";
        private const string KeyCommon = "common";
        private const string KeyZoomLevel = "zoom";
        private const string KeyPageNumber = "pageNum";
        private const string KeyZoomFromUI = "zoomFromUI";
        private const string KeyPromptingType = "promptingType";
        private const string KeyReportAlbumOrder = "rptAlbumOrder";
        private const string KeyGroupTreeCurrentExpanedPaths = "gpTreeCurrentExpandedPaths";
        private const string KeyDisplayToolPanel = "displayToolPanel";
        private const string KeyToolPanelWidth = "toolPanelWidth";
        private const string KeyToolPanelWidthUnit = "toolPanelWidthUnit";
        private const string KeyReportViewLabel = "rptViewLabel";
        private const string KeyViewContext = "vCtxt";
        private const string KeyPrevSearchText = "prevSearchText";
        private const string KeyViewerState = "viewerState";
        private const string KeyToolPanelType = "toolPanelType";
        private const string KeyParamOptions = "paramOpts";
        private const string KeyDatabaseLogonInfos = "dbLogonInfos";
        private const string KeyWidth = "width";
        private const string KeyHeight = "Height";
        private const string KeyPageToTreeRatio = "pageToTreeRatio";
        private const string KeyEnableDrillDown = "enableDrillDown";
        private const string KeyDrillDownTarget = "drillDownTarget";
        private const string KeyDisplayToolbar = "displayToolbar";
        private const string KeyPrintMode = "printMode";
        private const string KeyPDFOneClickPrinting = "pdfOCP";
        private const string KeyLastRefresh = "lastRefresh";
        private const string KeyProductLocale = "productLocale";
        private const string KeyParameterFields = "parameterFields";

        /// <summary>
        /// Root object holding the current view ID, the common sub-object and one sub-object per
        /// view ID.
        /// </summary>
        private JsonObject state;

        private static readonly ILog log = LogManager.GetLogger(typeof(JsonViewState));
        /***** Utilities *****/
        private static string UnitTypeToString(UnitType unitType) 
        {
            // Produces a suffix that Unit.Parse accepts, so SetToolPanelWidth and
            // GetToolPanelWidth round-trip; any unit type not listed falls back to pixels.
            switch (unitType)
            {
                case UnitType.Pixel: 
                    return "px";
                case UnitType.Percentage: 
                    return "%";
                case UnitType.Cm:
                    return "cm";
                case UnitType.Em:
                    return "em";
                case UnitType.Ex:
                    return "ex";
                case UnitType.Inch:
                    return "in";
                case UnitType.Mm:
                    return "mm";
                case UnitType.Pica:
                    return "pc";
                case UnitType.Point:
                    return "pt";
                default:
                    return "px";
            }
        }

        /***** Methods *****/
        private void  SetByViewID(string viewID, string key, object value)
        {
            // The per-view object is created on first write, so setting a value for a new view ID
            // adds a sibling of the common object under that ID.
            JsonObject viewState = state.GetJsonObjectOptional(viewID);
            if (viewState == null)
            {
                viewState = new JsonObject();
                state.Set(viewID, viewState);
            }
            viewState.Set(key, value);
        }

        private object  GetByViewID(string viewID, string key)
        {
            // A missing view and a missing key both give null, which the callers turn into their
            // own defaults.
            JsonObject viewState = state.GetJsonObjectOptional(viewID);
            if (viewState == null)
                return null;
            return viewState.GetOptional(key);
        }

        private string GetStringByViewID(string viewID, string key)
        {
            // Values that are not strings, including null, come back as an empty string.
            object str = GetByViewID(viewID, key);
            if (str is String)
                return (String)str;
            return "";
        }

        public JsonViewState(JsonObject jsonObject)
        {
            // A null argument gives a fresh state whose common key holds JsonObject.Null; any
            // other object is used as it is, not copied, so later setters change the caller's
            // object too.
            if (jsonObject == null)
            {
                state = new JsonObject();
                state.Set(KeyCommon, JsonObject.Null);
            }
            else
                state = jsonObject;
        }
        public JsonViewState() : this(null)
        {

        }

        public override String ToString()
        {
            return state.ToString();
        }

        public String ToString(int indentFactor)
        {
            return state.ToString(indentFactor);
        }

        public void  SetCurrentViewID(string viewID)
        {
            state.Set(KeyCurrentViewID, viewID);
        }

        public string GetCurrentViewID()
        {
            // Gives an empty string when no current view has been set, and that empty string is
            // then used as the view ID by the parameterless expanded-paths setter.
            return state.GetStringOptional(KeyCurrentViewID, "");
        }

        public void  SetZoomLevel(int zoomLevel)
        {
            AddToCommonState(KeyZoomLevel, zoomLevel);
        }

        public void  SetPDFOneClickPrinting(bool value)
        {
            AddToCommonState(KeyPDFOneClickPrinting, value);
        }

        public void SetPromptingType(string type)
        {
            AddToCommonState(KeyPromptingType, type);
        }
        
        public void SetParameterFields(JsonArray jsonFields)
        {
            AddToCommonState(KeyParameterFields, jsonFields);
        }

        public JsonArray GetParameterFields()
        {
            return GetCommonState().GetJsonArrayOptional(KeyParameterFields);
        }
        
        public void SetParamOptions(JsonObject promptOptions)
        {
            // A null options object is ignored, so any options stored earlier stay in place.
            if (promptOptions != null)
            {
                AddToCommonState(KeyParamOptions, promptOptions);
            }
        }

        public int GetZoomLevel()
        {
            // Only a boxed Int32 counts; any other stored type, or a missing key, yields the
            // default of 100.
            Object val = GetCommonState().GetOptional(KeyZoomLevel);
            if (val is Int32)
                return (int)val;
            return 100;
        }

        public void SetPageNumber(string viewID, int pageNumber)
        {
            SetByViewID(viewID, KeyPageNumber, pageNumber);
        }

        public int GetPageNumber(string viewID)
        {
            Object val = GetByViewID(viewID, KeyPageNumber);
            // Same rule as the zoom level, with page 1 as the default.
            if (val is Int32)
                return (int)val;
            return 1;
        }
        
        public void SetZoomFromUI(bool zoomFromUI)
        {
            AddToCommonState(KeyZoomFromUI, zoomFromUI);
        }
        
        public bool GetZoomFromUI()
        {
            Object val = GetCommonState().GetOptional(KeyZoomFromUI);
            if (val is bool)
                return (bool)val;
            return false;
        }

        public bool GetPDFOneClickPrinting()
        {
            return GetCommonState().GetBooleanOptional(KeyPDFOneClickPrinting);
        }
                
        public void SetReportAlbumOrder(String[] order)
        {
            // Stored as a JSON array; GetReportAlbumOrder copies it back into a new string array,
            // or returns an empty array when nothing was stored.
            AddToCommonState(KeyReportAlbumOrder, new JsonArray(order));
        }

        public String[] GetReportAlbumOrder()
        {
            JsonArray order = GetCommonState().GetJsonArrayOptional(KeyReportAlbumOrder);
            if (order == null)
                return new String[0];
            String[] arr = new String[order.Length];
            order.CopyTo(arr, 0);
            return arr;
        }

        public void SetGroupTreeCurrentExpandedPaths(string viewID, Hashtable path)
        {
            // The nested Hashtable tree is turned into nested JSON objects before it is stored;
            // see GetCurrentExpandedPathsJson.
            SetByViewID(viewID, KeyGroupTreeCurrentExpanedPaths, 
                GetCurrentExpandedPathsJson(path));
        }

        public void SetGroupTreeCurrentExpandedPaths(Hashtable path)
        {
            SetByViewID(GetCurrentViewID(), KeyGroupTreeCurrentExpanedPaths, 
                GetCurrentExpandedPathsJson(path));
        }

        public Hashtable GetGroupTreeCurrentExpandedPaths(string viewID)
        {
            // A missing entry casts to null and yields a null Hashtable rather than an empty one.
            JsonObject jsonObj = (JsonObject) (GetByViewID(viewID, 
                KeyGroupTreeCurrentExpanedPaths));
            return GetCurrentExpandedPathsHashTable(jsonObj);
        }

        public void SetToolPanelWidth(Unit width)
        {
            // Number and unit go under separate keys: for 250 pixels the common object gets 250
            // and "px", and GetToolPanelWidth joins them back into "250px" for Unit.Parse.
            AddToCommonState(KeyToolPanelWidth, width.Value);
            AddToCommonState(KeyToolPanelWidthUnit, UnitTypeToString(width.Type));
        }

        public Unit GetToolPanelWidth()
        {
            object jsonWidth = GetCommonState().GetOptional(KeyToolPanelWidth);
            // The width key must be present and the unit must be a string; otherwise Unit.Empty is
            // returned.
            if (jsonWidth != null)
            {
                object jsonUnitType = GetCommonState().GetOptional(KeyToolPanelWidthUnit);
                if (jsonUnitType is string)
                {
                    return Unit.Parse(jsonWidth.ToString() + jsonUnitType.ToString()); 
                }
            }
            return Unit.Empty;
        }
        
        public void SetReportViewLabel(string viewID, string label)
        {
            SetByViewID(viewID, KeyReportViewLabel, label);
        }

        public string GetReportViewLabel(string viewID)
        {
            return GetStringByViewID(viewID, KeyReportViewLabel);
        }

        public void SetViewContext(string viewID, string viewContext)
        {
            SetByViewID(viewID, KeyViewContext, viewContext);
        }

        public string GetViewContext(string viewID)
        {
            return GetStringByViewID(viewID, KeyViewContext);
        }

        public void SetPrevSearchText(string viewID, string searchText)
        {
            SetByViewID(viewID, KeyPrevSearchText, searchText);
        }

        public string GetPrevSearchText(string viewID)
        {
            return GetStringByViewID(viewID, KeyPrevSearchText);
        }
        
        public void SetToolPanelView(ToolPanelViewType toolPanelView)
        {
            AddToCommonState(KeyToolPanelType, toolPanelView.ToString());
        }

        public void SetDatabaseLogonInfos(String encoded)
        {
            AddToCommonState(KeyDatabaseLogonInfos, encoded);
        }

        public String GetDatabaseLogonInfos()
        {
            return GetCommonState().GetStringOptional(KeyDatabaseLogonInfos);
        }
        
        public ToolPanelViewType GetToolPanelView()
        {
            String str = GetCommonState().GetStringOptional(KeyToolPanelType);
            // GroupTree is the fallback when the stored name is missing or does not parse; the
            // match ignores case, and a failure is logged.
            ToolPanelViewType view = ToolPanelViewType.GroupTree;
            try
            {
                view = (ToolPanelViewType) Enum.Parse(typeof (ToolPanelViewType), str, true);
            } 
            catch (System.Exception ex)
            {
                log.Error("Unable to get tool panel view", ex);
            }
            return view;
        }

        public void SetWidth(Unit width)
        {
            // Stored as the Unit's string form so that GetWidth can rebuild it with Unit.Parse;
            // the height uses the same scheme.
            AddToCommonState(KeyWidth, width.ToString());
        }

        public Unit GetWidth()
        {
            String str = GetCommonState().GetStringOptional(KeyWidth);
            return Unit.Parse(str);
        }

        public void SetHeight(Unit height)
        {
            AddToCommonState(KeyHeight, height.ToString());
        }

        public Unit GetHeight()
        {
            String str = GetCommonState().GetStringOptional(KeyHeight);
            return Unit.Parse(str);
        }

        public void SetPageToTreeRatio(double ratio)
        {
            AddToCommonState(KeyPageToTreeRatio, ratio);
        }

        public Double GetPageToTreeRatio()
        {
            return GetCommonState().GetDoubleOptional(KeyPageToTreeRatio);
        }

        //Drilldown

        public void SetEnableDrillDown(bool enable)
        {
            AddToCommonState(KeyEnableDrillDown, enable);
        }

        public bool GetEnableDrillDown()
        {
            return GetCommonState().GetBooleanOptional(KeyEnableDrillDown);
        }

        public void SetDrillDownTarget(String target)
        {
            AddToCommonState(KeyDrillDownTarget, target);
        }

        public String GetDrillDownTarget()
        {
            return GetCommonState().GetStringOptional(KeyDrillDownTarget);
        }

        //Toolbar

        public void SetDisplayToolbar(bool display)
        {
            AddToCommonState(KeyDisplayToolbar, display);
        }

        public bool GetDisplayToolbar()
        {
            return GetCommonState().GetBooleanOptional(KeyDisplayToolbar);
        }

        //Print
        public void SetPrintMode(PrintMode mode)
        {
            AddToCommonState(KeyPrintMode, mode.ToString());
        }
        public PrintMode GetPrintMode()
        {
            String mode = GetCommonState().GetStringOptional(KeyPrintMode);
            // Expects the enum name written by SetPrintMode; unlike GetToolPanelView, this parse
            // is case-sensitive and has no fallback.
            return (PrintMode) Enum.Parse(typeof (PrintMode),mode);
        }

        // Viewer state
        public void SetViewerState(String viewerState)
        {
            AddToCommonState(KeyViewerState, viewerState);
        }

        public String GetViewerState()
        {
            return GetCommonState().GetStringOptional(KeyViewerState);
        }

        // Common state
        private void AddToCommonState(String key, Object value)
        {
            // The common object is created on demand; if the lookup does not return an object for
            // the key, a new object is stored in its place before the value is set.
            JsonObject commonState = state.GetJsonObjectOptional(KeyCommon);
            if (commonState == null)
            {
                commonState = new JsonObject();
                state.Set(KeyCommon, commonState);
            }
            commonState.Set(key, value);
        }

        private JsonObject GetCommonState()
        {
            // When the common object is absent, an empty one is returned but not stored, so
            // getters see only defaults and reading never changes the state.
            JsonObject commonState = state.GetJsonObjectOptional(KeyCommon);
            if (commonState == null)
            {
                commonState = new JsonObject();
            }
            return commonState;
        }

        /// <summary>
        /// Recursive: each key becomes a string property whose value is the child table converted
        /// the same way, so a table {0:{2:{}}} becomes {"0":{"2":{}}}; a leaf's empty table becomes
        /// an empty object and a null table becomes null. Every value must be a Hashtable or null,
        /// or the cast throws.
        /// </summary>
        private JsonObject GetCurrentExpandedPathsJson(Hashtable table)
        {
            JsonObject jsonObj = null;
            if (table != null)
            {
                jsonObj = new JsonObject();
                foreach (Object key in table.Keys)
                {
                    Hashtable value =  (Hashtable)table[key];
                    jsonObj.Set(key.ToString(), GetCurrentExpandedPathsJson(value));     
                }
            }
            return jsonObj;
        }

        /// <summary>
        /// Inverse of GetCurrentExpandedPathsJson: keys come back as the JSON property names, so
        /// integer keys in the original table return as strings, and each nested object becomes a
        /// table sized to its own key count.
        /// </summary>
        private Hashtable GetCurrentExpandedPathsHashTable(JsonObject jsonObject)
        {
            Hashtable table = null;
            if (jsonObject != null)
            {
                table = new Hashtable(jsonObject.Keys.Count);
                foreach (Object key in jsonObject.Keys)
                {
                    JsonObject jsonObj = jsonObject.GetJsonObject(key.ToString());
                    table.Add(key, GetCurrentExpandedPathsHashTable(jsonObj));
                }
            }
            return table;
        }

        public void SetLastRefresh(DateTime lastRefresh)
        {
            // Written with DateTime.ToString and read back with DateTime.Parse, both in the
            // current culture; GetLastRefresh logs a parse failure and returns DateTime.MinValue.
            AddToCommonState(KeyLastRefresh, lastRefresh.ToString());
        }

        public DateTime GetLastRefresh()
        {
            Object val = GetCommonState().GetOptional(KeyLastRefresh);
            if (val is string)
            {
                try
                {
                    return DateTime.Parse((string)val);
                }
                catch (System.Exception ex)
                {
                    log.Error("Unable to get last refresh", ex);
                }
            }
            return DateTime.MinValue;
        }

        public void SetProductLocale(string value)
        {
            AddToCommonState(KeyProductLocale, value);
        }

        public string GetProductLocale()
        {
            return GetCommonState().GetStringOptional(KeyProductLocale);
        }
    }
}
