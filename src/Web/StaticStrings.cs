/*
 * Holds the fixed text shared by the viewer's web code: names of request, state and JSON fields,
 * and JavaScript snippets with numbered placeholders. Most values are plain keys; the script
 * templates are filled in by their callers. Changing a value changes the text that every user of
 * that constant emits or looks for, while renaming a constant only changes code.
 */
namespace AlraLios.Web
{
    using System;

    internal class StaticStrings
    {
        public const string ACTION_SERVICE_STATE = "actionServiceState";
        public const string ARGS = "args";
        /// <summary>
        /// Five placeholders, {0} to {4}, each inside double quotes, so each argument becomes a
        /// JavaScript string literal.
        /// </summary>
        public const string ASP_DOTNET_ADAPTER = "new bobj.crv.AspDotNetAdapter(\"{0}\", \"{1}\", \"{2}\",\"{3}\",\"{4}\")";
        /// <summary>
        /// Its literal braces are not doubled, so String.Format would reject it; {0}, used five
        /// times, must be filled by text replacement. The element ids it looks up are the value of
        /// {0} followed by __widget and __widget_json.
        /// </summary>
        public const string ATLAS_SUPPORT = "if(document.getElementById('{0}__widget')&&document.getElementById('{0}__widget_json')){bobj.crv.writeWidget(eval(document.getElementById('{0}__widget_json').text), document.getElementById('{0}__widget'));}";
        public const string BreadcrumbNavigate = "bcn";
        public const string CHILDREN = "children";
        /// <summary>
        /// Closes what CLIENT_SCRIPT_StART opens. The JavaScript line comment hides the closing
        /// HTML comment marker from the script, then the script tag ends. Use the two together
        /// around generated script.
        /// </summary>
        public const string CLIENT_SCRIPT_END = "\r\n//-->\r\n</script>\r\n";
        public const string CLIENT_SCRIPT_StART = "\r\n<script type=\"text/javascript\" language=\"JavaScript\">\r\n<!--\r\n";
        public const string CONS = "cons";
        public const string CONTENT_ID = "contentId";
        public const string CONTEXT = "context";
        public const string CONTEXT_ID = "ContextID";
        /// <summary>
        /// Same brace rule as ATLAS_SUPPORT. {0} is quoted, but {1} is inserted bare, so it must
        /// already be valid script such as true.
        /// </summary>
        public const string CRV_CONFIG = "if(typeof(crv_config)=='undefined'){crv_config=new Object();}crv_config.lang=\"{0}\";crv_config.useAsync = {1};";
        /// <summary>
        /// All three arguments are inserted without quotes, so callers must pass ready-made script
        /// values.
        /// </summary>
        public const string CRVEventPublish = "bobj.event.publish({0},{1},{2});";
        /// <summary>
        /// String.Format turns the doubled braces into single ones, so the result runs the same
        /// publish call from a load handler; arguments a, b and c give a function body calling
        /// publish(a,b,c).
        /// </summary>
        public const string CRVEventPublishOnLoad = "MochiKit.DOM.addLoadEvent(function(){{bobj.event.publish({0},{1},{2});}});";
        public const string DbLogonHiddenPassword = "HiddenPassword";
        public const string DbLogonHiddenUser = "HiddenUser";
        public const string DbLogonVisiblePassword = "VisiblePassword";
        public const string DbLogonVisibleUser = "VisibleUser";
        public const string DESC = "desc";
        public const string DependentPromptUUIDs = "dependentPromptUUIDs";
        public const string DependentPromptValues = "dependentPromptValues";
        public const string DRILL_CURSOR = "drill_cursor";
        /// <summary>
        /// A path from the site root, not a key.
        /// </summary>
        public const string DRILL_CURSOR_LINK = "/js/crviewer/images/drill_cursor.cur";
        public const string DRILL_GROUP_PATH = "drillGroupPath";
        public const string EndIndex = "endIndex";
        public const string FlexPromptingFetchLOV = "flexPromptingFetchLOV";
        public const string FlexPromptingFetchLogon = "flexPromptingFetchLogon";
        public const string FlexPromptingSearchLOV = "flexPromptingSearchLOV";
        public const string FlexPromptingSetLogon = "flexPromptingSetLogon";
        public const string FlexPromptingSetValues = "flexPromptingSetValues";
        public const string FLEX_PROMPT_PAGE_CONS = "bobj.crv.newFlexPromptPage";
        public const string FOUND_ITEMS = "foundItems";
        public const string GET_PAGE = "getPage";
        public const string GROUP_PATH = "groupPath";
        public const string GroupType = "group";
        public const string HEIGHT = "height";
        public const string HIGHLIGHT_GROUP_NODE_NAME = "hlgn";
        public const string HIGHLIGHT_GROUP_PATH = "hlgp";
        public const string HIGHLIGHT_SEARCH_PATH = "hlsp";
        public const string HYPERLINK_CLICKED = "hyperlinkClicked";
        public const string ID = "id";
        /// <summary>
        /// A suffix that begins with an underscore, not a field name.
        /// </summary>
        public const string ID_STATUS_BAR = "_statusbar";
        public const string IS_FINISHED = "isFinished";
        public const string IS_FIND_FIRST_N = "isFindFirstN";
        public const string IS_FULL_PROMPT = "isFullPrompt";
        public const string IS_MATCH_CASE = "isMatchCase";
        public const string IS_MATCH_WHOLE_WORD_ONLY = "isMatchWholeWordOnly";
        public const string IS_NEW_SEARCH = "isNewSearch";
        public const string IS_TOP_PAGE = "isTopPage";
        public const string IS_VISIBLE = "isVisible";
        public const string IsSubReport = "issub";
        public const string JSON_CALLBACK_RESULT = "CallbackResult";
        public const string JSON_STATUS_CODE = "StatusCode";
        public const string LAST_PAGE_NUMBER = "lastPageNumber";
        public const string LAYOUT_TYPE = "layoutType";
        public const string MainReportType = "mainReport";
        public const string NAME = "name";
        public const string NAME_PATH = "namePath";
        public const string OBJECT_PATH = "objectPath";
        public const string PAGE_NUMBER = "pageNumber";
        public const string PAGE_REQUEST_CONTEXT = "prc";
        public const string PROMPT_PAGE_CONS = "bobj.crv.newPromptPage";
        public const string PromptDialog = "promptDlg";
        public const string PromptUUID = "promptUUID";
        public const string PromptUUIDs = "promptUUIDs";
        public const string PromptValues = "promptValues";
        public const string PROMPTING_TYPE_FLEX = "flex";
        public const string PROMPTING_TYPE_HTML = "html";
        public const string REMAINING_GROUP_PATHS = "remainingGroupPaths";
        public const string ResetSubRptReqContext = "reset";
        public const string SCROLLING_START_PAGE = "scrollingStartPg";
        public const string SEARCH_ALL = "searchAll";
        public const string SEARCH_DRILLDOWN_GROUPPATH = "searchDrilldownGroupPath";
        public const string SEARCH_SUBREPORT_REQUEST_CONTEXT = "searchSubreportRequestContext";
        public const string SearchString = "searchString";
        public const string SEARCH_TEXT = "searchText";
        public const string SELECT_SEARCH_ITEM = "selectSearchItem";
        /// <summary>
        /// {0} lands inside single quotes and {1} is inserted bare, so {1} must already be valid
        /// script text.
        /// </summary>
        public const string SET_COMPONENT_STaTE = "bobj.crv.stateManager.setComponentState('{0}',{1});";
        public const string StartIndex = "startIndex";
        public const string SUBREPORT = "subrpt";
        public const string SUBREPORT_NAME = "subreportName";
        public const string SubReportType = "subReport";
        public const string TITLE = "title";
        public const string TOTAL_NUMBER_OF_GROUP_PATHS = "totalNumOfGroupPaths";
        public const string Type = "type";
        public const string UPDATE_HISTORY = "updateHistory";
        public const string VALUE_ID = "ValueID";
        /// <summary>
        /// Same quoting as SET_COMPONENT_STaTE: the first argument is quoted and the second is
        /// bare.
        /// </summary>
        public const string VIEWER_LISTENER = "new bobj.crv.ViewerListener('{0}',{1});";
        public const string VISUAL_STYLE = "visualStyle";
        public const string WIDTH = "width";
        public const string lovNetworkUUID = "lovNetworkUUID";
    }
}
