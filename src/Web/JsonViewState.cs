/*
 * Keeps a web report viewer's state in one JSON object that can be written out as a string and
 * rebuilt from a parsed one. Settings for the whole viewer sit in a nested "common" object, and
 * values for a single report view sit in a nested object keyed by that view's ID. Every setter
 * goes through AddToCommonState or SetByViewID. Both create the nested object on first write, so
 * callers need no set-up order. Getters read through GetCommonState or GetByViewID and fall back
 * to a default when the stored value is missing or has the wrong type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Shared;
using AlraLios.Shared.Json;

using ReportSource = AlraLios.ReportAppServer.Controllers.ReportSource;
using log4net;

namespace AlraLios.Web
{
    /// <summary>
    /// Typed wrapper over a single mutable JsonObject; every accessor reads or writes that one
    /// shared instance, so a JsonObject passed to the constructor is changed in place.
    /// </summary>
    internal class JsonViewState
    {
        /// <summary>
        /// The keys below are the JSON property names; renaming one stops state saved under the old
        /// name from being found.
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
        private const string KeyProductLocale = "productLocale";
        private const string KeyParameterFields = "parameterFields";
        private const string KeyLastRefresh = "lastRefresh";
        private const string KeyForwardHistory = "fwdHist";
        private const string KeyBackwardHistory = "backHist";
        private const string KeyLastPageNumbers = "lastPageNumbers";
        private const string KeyLastPageNumberKnowns = "lastPageNumberKnowns";
        private const string KeyIsReloadRequest = "isReloadRequest";
        private const string KeyIsHierarchicalTree = "isHierarchicalTree";

        private static readonly ILog log = LogManager.GetLogger(typeof(JsonViewState));

        /// <summary>
        /// Root object: holds the current view ID, the "common" object and one nested object per
        /// view ID.
        /// </summary>
        private JsonObject state;

        /// <summary>
        /// Gives the CSS unit suffix that GetToolPanelWidth appends to the stored number before
        /// calling Unit.Parse; unknown types fall back to "px".
        /// </summary>
        private static string UnitTypeToString(UnitType unitType)
        {
            switch (unitType)
            {
                case UnitType.Pixel:         return "px";
                case UnitType.Percentage:    return "%";
                case UnitType.Cm:            return "cm";
                case UnitType.Em:            return "em";
                case UnitType.Ex:            return "ex";
                case UnitType.Inch:          return "in";
                case UnitType.Mm:            return "mm";
                case UnitType.Pica:          return "pc";
                case UnitType.Point:         return "pt";
                default:                     return "px";
            }
        }

        /// <summary>
        /// Writes a per-view value, creating and attaching that view's object the first time a key
        /// is written for it.
        /// </summary>
        private void SetByViewID (string viewID, string key, object value)
        {
            JsonObject state1 = state.GetJsonObjectOptional(viewID);
            if (state1 == null)
            {
                state1 = new JsonObject();
                state.Set(viewID, state1);
            }
            state1.Set(key, value);
        }

        /// <summary>
        /// Returns null when either the view's object or the key is absent, so callers must supply
        /// their own default.
        /// </summary>
        private object GetByViewID (string viewID, string key)
        {
            JsonObject state1 = state.GetJsonObjectOptional(viewID);
            return (state1 == null ? null : state1.GetOptional(key));
        }

        /// <summary>
        /// Any non-string value, including null, reads back as an empty string.
        /// </summary>
        private string GetStringByViewID (string viewID, string key)
        {
            object val = GetByViewID(viewID, key);
            return (val is string ? (string)val : "");
        }


        /// <summary>
        /// A null argument starts a fresh state; the "common" entry set to JsonObject.Null is
        /// replaced by a real object on the first AddToCommonState call.
        /// </summary>
        public JsonViewState(JsonObject jsonObject)
        {
            if (jsonObject == null)
            {
                state = new JsonObject();
                state.Set(KeyCommon, JsonObject.Null);
            }
            else
            {
                state = jsonObject;
            }
        }

        /// <summary>
        /// Casting null to JsonObject picks the one-argument constructor, which builds an empty
        /// state.
        /// </summary>
        public JsonViewState() : this((JsonObject)null)
        {
        }


        public override string ToString()
        {
            return state.ToString();
        }

        public string ToString(int indentFactor)
        {
            return state.ToString(indentFactor);
        }


        /// <summary>
        /// The current view ID sits at the root, beside "common", and the one-argument
        /// SetGroupTreeCurrentExpandedPaths uses it as the view key.
        /// </summary>
        public void SetCurrentViewID(string viewID)
        {
            state.Set(KeyCurrentViewID, viewID);
        }

        public string GetCurrentViewID()
        {
            return state.GetStringOptional(KeyCurrentViewID, "");
        }

        public void SetZoomLevel(int zoomLevel)
        {
            AddToCommonState(KeyZoomLevel, zoomLevel);
        }

        public void SetPDFOneClickPrinting(bool value)
        {
            AddToCommonState(KeyPDFOneClickPrinting, value);
        }

        public void SetPromptingType(string type)
        {
            AddToCommonState(KeyPromptingType, type);
        }

        /// <summary>
        /// Stored as text from DateTime.ToString(), so GetLastRefresh has to parse it back with
        /// DateTime.Parse.
        /// </summary>
        public void SetLastRefresh(DateTime lastRefresh)
        {
            AddToCommonState(KeyLastRefresh, lastRefresh.ToString());
        }

        /// <summary>
        /// A missing value, or text that fails to parse, gives DateTime.MinValue; a parse failure
        /// is also logged.
        /// </summary>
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

        public void SetParameterFields(JsonArray jsonFields)
        {
            AddToCommonState(KeyParameterFields, jsonFields);
        }

        public JsonArray GetParameterFields()
        {
            return GetCommonState().GetJsonArrayOptional(KeyParameterFields);
        }

        /// <summary>
        /// A null argument is ignored, so any options already stored stay in place.
        /// </summary>
        public void SetParamOptions(JsonObject promptOptions)
        {
            if (promptOptions != null)
            {
                AddToCommonState(KeyParamOptions, promptOptions);
            }
        }

        /// <summary>
        /// Defaults to 100 when no integer is stored.
        /// </summary>
        public int GetZoomLevel()
        {
            object val = GetCommonState().GetOptional(KeyZoomLevel);
            return (val is int ? (int)val : 100);
        }

        public void SetPageNumber(string viewID, int pageNumber)
        {
            SetByViewID(viewID, KeyPageNumber, pageNumber);
        }

        /// <summary>
        /// Defaults to page 1 for a view with no stored integer page number.
        /// </summary>
        public int GetPageNumber(string viewID)
        {
            object val = GetByViewID(viewID, KeyPageNumber);
            return (val is int ? (int)val : 1);
        }

        public void SetZoomFromUI(bool zoomFromUI)
        {
            AddToCommonState(KeyZoomFromUI, zoomFromUI);
        }

        public bool GetZoomFromUI()
        {
            object val = GetCommonState().GetOptional(KeyZoomFromUI);
            return (val is bool ? (bool)val : false);
        }

        public bool GetPDFOneClickPrinting()
        {
            return GetCommonState().GetBooleanOptional(KeyPDFOneClickPrinting);
        }

        /// <summary>
        /// Stored as a JSON array of the given strings.
        /// </summary>
        public void SetReportAlbumOrder(string[] order)
        {
            AddToCommonState(KeyReportAlbumOrder, new JsonArray(order));
        }

        /// <summary>
        /// Copies the stored JSON array into a new string array; when no array is stored it returns
        /// an empty array, not null.
        /// </summary>
        public string[] GetReportAlbumOrder()
        {
            JsonArray ret = GetCommonState().GetJsonArrayOptional(KeyReportAlbumOrder);
            if (ret == null)
            {
                return new string[0];
            }
            else
            {
                string[] newExpandedPaths = new string[ret.Length];
                ret.CopyTo(newExpandedPaths, 0);
                return newExpandedPaths;
            }
        }

        /// <summary>
        /// Stores the expanded-node tree of the group tree as nested JSON objects under the given
        /// view.
        /// </summary>
        public void SetGroupTreeCurrentExpandedPaths(string viewID, Hashtable path)
        {
            SetByViewID(viewID, KeyGroupTreeCurrentExpanedPaths, GetCurrentExpandedPathsJson(path));
        }

        /// <summary>
        /// Same as the overload above, but uses the view ID from GetCurrentViewID, which is an
        /// empty string if none was set.
        /// </summary>
        public void SetGroupTreeCurrentExpandedPaths(Hashtable path)
        {
            SetByViewID(GetCurrentViewID(), KeyGroupTreeCurrentExpanedPaths, GetCurrentExpandedPathsJson(path));
        }

        /// <summary>
        /// Cast without a check: a stored value that is not a JsonObject throws; a missing one
        /// gives a null Hashtable.
        /// </summary>
        public Hashtable GetGroupTreeCurrentExpandedPaths(string viewID)
        {
            JsonObject json = (JsonObject)GetByViewID(viewID, KeyGroupTreeCurrentExpanedPaths);
            return GetCurrentExpandedPathsHashTable(json);
        }

        /// <summary>
        /// Stores the number and the unit suffix separately. For example, 25% is stored as 25 and
        /// "%".
        /// </summary>
        public void SetToolPanelWidth(Unit width)
        {
            AddToCommonState(KeyToolPanelWidth, width.Value);
            AddToCommonState(KeyToolPanelWidthUnit, UnitTypeToString(width.Type));
        }

        /// <summary>
        /// Rebuilds the Unit by joining the number and the suffix. For example, 25 and "%" give
        /// Unit.Parse("25%"). If either part is missing, or the suffix is not a string, it returns
        /// Unit.Empty.
        /// </summary>
        public Unit GetToolPanelWidth()
        {
            object val = GetCommonState().GetOptional(KeyToolPanelWidth);
            if (val != null)
            {
                object unit = GetCommonState().GetOptional(KeyToolPanelWidthUnit);
                if (unit is string)
                {
                    return Unit.Parse(val.ToString()+unit.ToString());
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

        /// <summary>
        /// Stored as the enum member name, so renaming a member breaks state that was already
        /// saved.
        /// </summary>
        public void SetToolPanelView(ToolPanelViewType toolPanelView)
        {
            AddToCommonState(KeyToolPanelType, toolPanelView.ToString());
        }

        public void SetDatabaseLogonInfos(string encoded)
        {
            AddToCommonState(KeyDatabaseLogonInfos, encoded);
        }

        public string GetDatabaseLogonInfos ()
        {
            return GetCommonState().GetStringOptional(KeyDatabaseLogonInfos);
        }

        /// <summary>
        /// Parses the stored name ignoring case. A missing or unknown name is logged and gives
        /// ToolPanelViewType.GroupTree.
        /// </summary>
        public ToolPanelViewType GetToolPanelView()
        {
            string typestr = GetCommonState().GetStringOptional(KeyToolPanelType);
            ToolPanelViewType type = ToolPanelViewType.GroupTree;
            try
            {
                type = (ToolPanelViewType) Enum.Parse(typeof (ToolPanelViewType), typestr, true);
            }
            catch (Exception e)
            {
                log.Error("Unable to get tool panel view", e);
            }
            return type;
        }

        /// <summary>
        /// Width and height are stored as Unit.ToString() text and read back with Unit.Parse.
        /// </summary>
        public void SetWidth(Unit width)
        {
            AddToCommonState(KeyWidth, width.ToString());
        }

        public Unit GetWidth()
        {
            string width = GetCommonState().GetStringOptional(KeyWidth);
            return Unit.Parse(width);
        }

        public void SetHeight(Unit height)
        {
            AddToCommonState(KeyHeight, height.ToString());
        }

        public Unit GetHeight()
        {
            string height = GetCommonState().GetStringOptional(KeyHeight);
            return Unit.Parse(height);
        }

        public void SetPageToTreeRatio(double ratio)
        {
            AddToCommonState(KeyPageToTreeRatio, ratio);
        }

        public double GetPageToTreeRatio()
        {
            return GetCommonState().GetDoubleOptional(KeyPageToTreeRatio);
        }

        public void SetEnableDrillDown(bool enable)
        {
            AddToCommonState(KeyEnableDrillDown, enable);
        }

        public bool GetEnableDrillDown()
        {
            return GetCommonState().GetBooleanOptional(KeyEnableDrillDown);
        }

        public void SetDrillDownTarget(string target)
        {
            AddToCommonState(KeyDrillDownTarget, target);
        }

        public string GetDrillDownTarget()
        {
            return GetCommonState().GetStringOptional(KeyDrillDownTarget);
        }

        public void SetDisplayToolbar(bool display)
        {
            AddToCommonState(KeyDisplayToolbar, display);
        }

        public bool GetDisplayToolbar()
        {
            return GetCommonState().GetBooleanOptional(KeyDisplayToolbar);
        }

        /// <summary>
        /// Stored as the enum member name and read back with a case-sensitive Enum.Parse.
        /// </summary>
        public void SetPrintMode(PrintMode mode)
        {
            AddToCommonState(KeyPrintMode, mode.ToString());
        }

        public PrintMode GetPrintMode()
        {
            string printModeStr = GetCommonState().GetStringOptional(KeyPrintMode);
            return (PrintMode)Enum.Parse(typeof(PrintMode), printModeStr);
        }

        /// <summary>
        /// This key is a literal, not one of the constants above, and the getter below must use the
        /// same text.
        /// </summary>
        public void SetActionServiceState(string actionServiceState)
        {
            AddToCommonState("actionServiceState", actionServiceState);
        }

        public string GetActionServiceState()
        {
            return GetCommonState().GetStringOptional("actionServiceState");
        }
        
        public void SetViewerState(string viewerState)
        {
            AddToCommonState(KeyViewerState, viewerState);
        }

        public string GetViewerState()
        {
            return GetCommonState().GetStringOptional(KeyViewerState);
        }

        /// <summary>
        /// The only write path into "common". It attaches a new object when none is present, so
        /// values written here persist in the root state.
        /// </summary>
        private void AddToCommonState(string key, object value)
        {
            JsonObject commonState = state.GetJsonObjectOptional(KeyCommon);
            if (commonState == null)
            {
                commonState = new JsonObject();
                state.Set(KeyCommon, commonState);
            }
            commonState.Set(key, value);
        }

        /// <summary>
        /// When "common" is absent it returns a new object that is not attached to the root, so
        /// getters see defaults; writes must go through AddToCommonState instead.
        /// </summary>
        private JsonObject GetCommonState()
        {
            JsonObject commonState = state.GetJsonObjectOptional(KeyCommon);
            if (commonState == null)
            {
                commonState = new JsonObject();
            }
            return commonState;
        }

        /// <summary>
        /// Recursively turns a tree of Hashtables, where each key maps to a Hashtable of child keys
        /// or null, into nested JSON objects. For example, {0: {2: null}} becomes {"0": {"2":
        /// null}}. Keys are written with ToString().
        /// </summary>
        private JsonObject GetCurrentExpandedPathsJson(Hashtable table)
        {
            JsonObject json = null;
            if (table != null)
            {
                json = new JsonObject();
                foreach (object key in table.Keys)
                {
                    // Every value must be a Hashtable or null; any other type throws at this cast.
                    Hashtable subtable = (Hashtable)table[key];
                    json.Set(key.ToString(), GetCurrentExpandedPathsJson(subtable));
                }
            }
            return json;
        }

        /// <summary>
        /// Reverses GetCurrentExpandedPathsJson, rebuilding nested Hashtables; a null input gives
        /// null, matching a leaf with no children.
        /// </summary>
        private Hashtable GetCurrentExpandedPathsHashTable(JsonObject jsonObject)
        {
            Hashtable ret = null;
            if (jsonObject != null)
            {
                ret = new Hashtable(jsonObject.Keys.Count);
                // The original key objects become string keys here, because JSON property names
                // are strings.
                foreach (object key in jsonObject.Keys)
                {
                    JsonObject subjson = jsonObject.GetJsonObject(key.ToString());
                    ret.Add(key, GetCurrentExpandedPathsHashTable(subjson));
                }
            }
            return ret;
        }

        public void SetProductLocale(string value)
        {
            AddToCommonState(KeyProductLocale, value);
        }

        public string GetProductLocale()
        {
            return GetCommonState().GetStringOptional(KeyProductLocale);
        }

        /// <summary>
        /// Keeps backward and forward navigation history under separate keys in "common", picked by
        /// isForward.
        /// </summary>
        public void SetNavigationHistory(bool isForward, List<JsonObject> history)
        {
            string key = KeyBackwardHistory;
            if(isForward) key = KeyForwardHistory;

            // The history list must not be null, because Count is read without a check.
            int count = history.Count;
            if(count > 0)
            {
                JsonArray forwardHistory = new JsonArray();
                foreach(JsonObject obj in history)
                {
                    forwardHistory.Add(obj);
                }
                AddToCommonState(key, forwardHistory);
            }
            else
            {
                // An empty history overwrites any earlier array with null instead of storing an
                // empty array.
                AddToCommonState(key, null);
            }
        }

        /// <summary>
        /// Always returns a list; when no array is stored under the chosen key, the list is empty.
        /// </summary>
        public List<JsonObject> GetNavigationHistory(bool isForward)
        {
            string key = KeyBackwardHistory;
            if(isForward) key = KeyForwardHistory;

            JsonArray history = GetCommonState().GetJsonArrayOptional(key);
            List<JsonObject> ret = new List<JsonObject>();
            if(history != null)
            {
                for(int i = 0; i < history.Length; i++)
                {
                    // Each element is read as a JsonObject, matching what SetNavigationHistory
                    // stores.
                    ret.Add(history.GetJsonObject(i));
                }
            }
            return ret;
        }

        /// <summary>
        /// Stores the last page numbers for the searchTotaling operation
        /// </summary>
        public void SetLastPageNumbers(JsonObject value)
        {
            AddToCommonState(KeyLastPageNumbers, value);
        }

        /// <summary>
        /// Returns the last page numbers for the searchTotaling operation
        /// </summary>
        public JsonObject GetLastPageNumbers()
        {
            return GetCommonState().GetJsonObjectOptional(KeyLastPageNumbers);
        }

        /// <summary>
        /// Stores the last page numbers know status for the searchTotaling operation
        /// </summary>
        public void SetLastPageNumberKnowns(JsonObject value)
        {
            AddToCommonState(KeyLastPageNumberKnowns, value);
        }

        /// <summary>
        /// Returns the last page numbers know status for the searchTotaling operation
        /// </summary>
        public JsonObject GetLastPageNumberKnowns()
        {
            return GetCommonState().GetJsonObjectOptional(KeyLastPageNumberKnowns);
        }

        /// <summary>
        /// Returns whether this is a reload report request.
        /// </summary>
        public bool GetIsReloadRequest()
        {
            return GetCommonState().GetBooleanOptional(KeyIsReloadRequest);
        }

        /// <summary>
        /// Store whether is hierarchical group tree during report paging process
        /// </summary>
        public void SetIsHierarchicalTree(bool? value)
        {
            // Null is ignored, so a value stored earlier is kept instead of being cleared.
            if (value != null) AddToCommonState(KeyIsHierarchicalTree, value);
        }

        /// <summary>
        /// return whether is hierarchical group tree
        /// </summary>
        public bool? GetIsHierarchicalTree()
        {
            // Gives three states: null when the key was never stored, otherwise the stored
            // boolean.
            if (GetCommonState().ContainsKey(KeyIsHierarchicalTree))
                return GetCommonState().GetBoolean(KeyIsHierarchicalTree);
            return null;
        }
    }
}
