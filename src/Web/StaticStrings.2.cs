/*
 * Holds the string constants the viewer writes into client-side JavaScript: property names of the
 * render object, the script block wrapper, call templates for the bobj.crv client library, and
 * keys of the JSON exchanged with the Flex prompting service. Templates carry numbered
 * placeholders filled in by the code that emits them.
 */
using System;

namespace AlraLios.Web
{
    /// <summary>
    /// Property names in the Render JS object
    /// </summary>
    internal class StaticStrings
    {
        /// <summary>
        /// These names must match what the client script reads from the render object.
        /// </summary>
        public const string CONS= "cons";
        public const string ARGS = "args";
        public const string VISUAL_STYLE = "visualStyle";
        public const string CHILDREN = "children";
        public const string WIDTH = "width";
        public const string HEIGHT = "height";
        public const string ID = "id";

        /// <summary>
        /// Names for the two prompting UI types.
        /// </summary>
        public const string PROMPTING_TYPE_HTML = "html";
        public const string PROMPTING_TYPE_FLEX = "flex";

       //Javascript render template
        public const string CLIENT_SCRIPT_StART =
            "\r\n<script type=\"text/javascript\" language=\"JavaScript\">\r\n<!--\r\n";
        /// <summary>
        /// Closes the HTML comment and script element opened by CLIENT_SCRIPT_StART, so both must
        /// wrap the same script body.
        /// </summary>
        public const string CLIENT_SCRIPT_END =
            "\r\n//-->\r\n</script>\r\n";

        /// <summary>
        /// {0} sits inside single quotes, while {1} is inserted bare and must already be a
        /// JavaScript expression.
        /// </summary>
        public const string SET_COMPONENT_STaTE = "bobj.crv.stateManager.setComponentState('{0}',{1});";
        public const string VIEWER_LISTENER = "new bobj.crv.ViewerListener('{0}',{1});";
        public const string ASP_DOTNET_ADAPTER = 
            "new bobj.crv.AspDotNetAdapter(\"{0}\", \"{1}\", \"{2}\",\"{3}\",\"{4}\")";

        /// <summary>
        /// crv_config is created only when undefined, so a second emission keeps the object and
        /// overwrites lang and useAsync; {1} is inserted bare, for example true or false.
        /// </summary>
        public const string CRV_CONFIG = 
            "if(typeof(crv_config)=='undefined'){crv_config=new Object();}" +
            "crv_config.lang=\"{0}\";crv_config.useAsync = {1};"; 

        /// <summary>
        /// Calls writeWidget only when both the '{0}__widget' and '{0}__widget_json' elements
        /// exist, evaluating the text of the json element.
        /// </summary>
        public const string ATLAS_SUPPORT = "if(document.getElementById('{0}__widget')&&" +
            "document.getElementById('{0}__widget_json')){bobj.crv.writeWidget(eval(" +
            "document.getElementById('{0}__widget_json').text), " +
            "document.getElementById('{0}__widget'));}";

        public const string IS_FULL_PROMPT = "isFullPrompt";

        public const string CRVEventPublish = "bobj.event.publish({0},{1},{2});";
        /// <summary>
        /// Under composite formatting the doubled braces become literal braces around the publish
        /// call.
        /// </summary>
        public const string CRVEventPublishOnLoad = "MochiKit.DOM.addLoadEvent(function(){{bobj.event.publish({0},{1},{2});}});";
        public const string PromptDialog = "promptDlg";
        public const string PROMPT_PAGE_CONS = "bobj.crv.newPromptPage";
        public const string FLEX_PROMPT_PAGE_CONS = "bobj.crv.newFlexPromptPage";

        // Strings used in Flex Prompting wrapper data
        public const string CONTENT_ID = "contentId";
        public const string LAYOUT_TYPE = "layoutType";
        public const string ID_STATUS_BAR = "_statusbar";

        // Strings used to make request to .NET Flex Prompting UI Service
        public const string FlexPromptingSetValues = "flexPromptingSetValues";
        /// <summary>
        /// Request names sent to the Flex prompting service.
        /// </summary>
        public const string FlexPromptingFetchLOV = "flexPromptingFetchLOV";
        public const string FlexPromptingSearchLOV = "flexPromptingSearchLOV";
        public const string FlexPromptingFetchLogon = "flexPromptingFetchLogon";
        public const string FlexPromptingSetLogon = "flexPromptingSetLogon";

        // Strings used in json data between DOTNET and Flex prompt UI service
        public const string lovNetworkUUID = "lovNetworkUUID";
        /// <summary>
        /// JSON keys are case-sensitive and must match the service side.
        /// </summary>
        public const string PromptUUID = "promptUUID";
        public const string PromptUUIDs = "promptUUIDs";
        public const string StartIndex = "startIndex";
        public const string EndIndex = "endIndex";
        public const string PromptValues = "promptValues";
        public const string DependentPromptUUIDs = "dependentPromptUUIDs";
        public const string DependentPromptValues = "dependentPromptValues";
        public const string SearchString = "searchString";
        /// <summary>
        /// Keys for hidden and visible database logon credentials.
        /// </summary>
        public const string DbLogonHiddenUser = "HiddenUser";
        public const string DbLogonHiddenPassword = "HiddenPassword";
        public const string DbLogonVisibleUser = "VisibleUser";
        public const string DbLogonVisiblePassword = "VisiblePassword";
        public const string HYPERLINK_CLICKED = "hyperlinkClicked";
        public const string DRILL_CURSOR = "drill_cursor";
        public const string DRILL_CURSOR_LINK = "/js/crviewer/images/drill_cursor.cur";
    }

   
}
