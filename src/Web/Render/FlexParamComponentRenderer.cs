using System;
using System.Collections;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Components;
using AlraLios.Web;
using AlraLios.ReportSource;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// Renders the Flex prompt and logon pages. The prompt data is embedded as a script literal,
    /// either in the initial page HTML or in an update script for the advanced dialog.
    /// </summary>
    class FlexParamComponentRenderer : IPromptComponentRenderer
    {
        #region RESOURCE_URLS

        /// <summary>
        /// Format slots are {0} the viewer UniqueUIID, {1} the data JSON inserted unquoted as a
        /// script value, {2} the content id, {3} and {4} quoted strings, and {5} an unquoted script
        /// expression. Doubled braces come out as literal braces from String.Format.
        /// </summary>
        private const String PARA_FLEX_PROMPTING_INIT_JAVASCRIPT = @"
<script type=""text/javascript"" language=""JavaScript"">
<!--
bobj.crv.params.ViewerFlexParameterAdapter.setPromptData(""{0}"", {1});bobj.crv.params.FlexParameterBridge.setMasterCallBack(""{0}"", bobj.crv.params.ViewerFlexParameterAdapter);bobj.swfobject.addDomLoadEvent(function() {{bobj.crv.params.FlexParameterBridge.createSWF(""{0}"", ""{2}"", ""{3}"", false, {5}, ""{4}"");}});
//-->
</script>
";
        /// <summary>
        /// Takes the viewer id, the data as a script literal, and a flag telling whether the data
        /// is the interactive subset.
        /// </summary>
        private const String PARA_FLEX_PROMPTING_UPDATE = "bobj.crv.params.ViewerFlexParameterAdapter.setPromptData('{0}', {1}, {2});";

        #endregion

        // Id appended onto the name of the content, used for referencing
        internal const string CONTENT_ID_SUFFIX = "cridflexpromptpage";


        /// <summary>
        /// Returns the JSON object for beginning the rending of the component.
        /// </summary>
        /// <returns></returns>
        public JsonObject GetJSONObject(Components.IComponent component)
        {
            // Any IPromptComponent is accepted; GetPromptData picks the data by concrete type.
            if (!(component is IPromptComponent)) return null;

            // Initialize the return value
            JsonObject retVal = new JsonObject();
            IPromptComponent promptComponent = (IPromptComponent)component;

            // See if we are rendering normally or in advanced dialog...
            if (promptComponent.IsDisplayedInAdvanceDialog)
            {
                // Render for an advanced dialog box using script so that viewer script can work
                bool isForIParams = promptComponent.NeedsInteractivePromptData;

                // Interactive data is a JSON array of prompt units; otherwise it is the full
                // prompt data object.
                string data = GetPromptData(promptComponent, isForIParams);

                // bool.ToString gives "True" or "False", so it is lowered to form a script
                // boolean.
                string script = String.Format(PARA_FLEX_PROMPTING_UPDATE,
                    component.ViewerContainer.UniqueUIID, data, isForIParams.ToString().ToLower());

                retVal.Set("script", script);
            }
            else
            {
                // Render it normally (the viewer js code knows how to attach it
                // into a tab if the AJAX tabs param control is used
                ViewerContainer container = promptComponent.ViewerContainer;

                string viewerID = container.UniqueUIID;
                // GetHTML passes this same content id to createSWF, which ties the page to the SWF
                // it creates.
                string contentID = GetContentID(promptComponent);

                // Now set up the TabPage arguments
                ScriptComponent tabPageComp = new ScriptComponent("bobj.crv.newFlexPromptPage");
                tabPageComp.AddArgument("contentId", contentID);
                tabPageComp.AddArgument("id", viewerID);
                tabPageComp.AddArgument("layoutType", container.ViewerLayoutType);
                tabPageComp.AddArgument("width", container.Width.ToString());
                tabPageComp.AddArgument("height", container.Height.ToString());

                retVal = tabPageComp.toJSON();

            }

            return retVal;
        }

        private static string GetContentID(IPromptComponent component)
        {
            if (component == null) return string.Empty;
            return component.ViewerContainer.UniqueUIID + CONTENT_ID_SUFFIX;
        }

        public string GetHTML(IPromptComponent component)
        {
            // The initial HTML always carries the full prompt data, never the interactive subset.
            string data = GetPromptData(component, false);

            // Get the content id and the viewer Id so the html can address them
            string contentID = GetContentID(component);

            // Now, since the templateComponent wrapped us in a div, we should be abe to just return
            // the rendering wrapped in a div
            string retVal = String.Format(PARA_FLEX_PROMPTING_INIT_JAVASCRIPT,
                component.ViewerContainer.UniqueUIID,
                data,
                contentID,
                "",
                "",
                "bobj.crv.getLangCode ()");
            // The language code is passed as script text, so getLangCode runs in the browser when
            // the DOM load handler fires.
            return retVal;
        }

        private string GetPromptData(IPromptComponent component, bool isForIParams)
        {
            // Flex prompts and Flex logon send different data; any other component type gets an
            // empty string.
            if (component is FlexParamComponent)
            {
                if (isForIParams)
                {
                    return GetInteractivePromptData(component);
                }
                else
                {
                    return GetFullPromptData(component);
                }
            }
            else if (component is FlexLogonComponent)
            {
                // The cast relies on FlexLogonComponent deriving from DatabaseLogonBase and throws
                // InvalidCastException otherwise.
                DatabaseLogonBase logon = (DatabaseLogonBase) component;

                // Logon data uses the container's UniqueID, not the UniqueUIID used elsewhere on
                // the page, plus the client culture.
                JsonObject dbLogonData =
                    FlexParametersHelper.GetLogonData(logon.LogOnInfos, SharedUtils.GetClientCulture(),
                        component.ViewerContainer.UniqueID);
               
                return dbLogonData.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The prompting info starts without current values. The update that follows fills in the
        /// values already set on the report, so it must run before GetPromptData.
        /// </summary>
        private string GetFullPromptData(IPromptComponent component)
        {
            ReportAgentBase context = component.ViewerContainer.ReportAgentBase;
            ReportStateInfo reportState = context.RequestContext.ReportState;

            // Get all the master ReportSourcePromptingInfo 
            ReportSourcePromptingInfo rpromptingInfo = ReportSourcePromptingInfo.CreateWithoutCurrentValues(context,
                reportState, true);

            // Initialize the prompting info with the existing parameter field values.
            FlexParametersHelper.UpdatePromptValuesFromParameters(rpromptingInfo, context.ParameterFields);

            JsonObject jsonData = FlexParametersHelper.GetPromptData(rpromptingInfo,
                context.PreferredViewingLocale, SharedUtils.GetClientCulture(),
                false,
                SharedUtils.MaxParameterDefaultValues);
            return jsonData.ToString();
        }

        /// <summary>
        /// Includes only prompts editable on the panel, without fetching all default values.
        /// Current values come from FetchParameterFields rather than ParameterFields.
        /// </summary>
        private string GetInteractivePromptData(IPromptComponent component)
        {
            ReportAgentBase context = component.ViewerContainer.ReportAgentBase;
            ReportStateInfo reportState = context.RequestContext.ReportState;

            // Get all the ReportSourceEditableOnPanelPromptingInfo.
            ReportSourcePromptingInfo rpromptingInfo = ReportSourcePromptingInfo.CreateEditableOnPanel(context,
                reportState,
                false /* don't fetch all the default values */);

            // Initialize the prompting info with the existing paramter field values.
            FlexParametersHelper.UpdatePromptValuesFromParameters(rpromptingInfo, context.FetchParameterFields());


            Hashtable unitToPromptDataMap = FlexParametersHelper.GetPromptUnitUUIDToPromptDataMap(rpromptingInfo,
                context.PreferredViewingLocale, SharedUtils.MaxParameterDefaultValues);
            // A null map returns null instead of an empty array.
            if (unitToPromptDataMap == null) return null;

            JsonArray resultArray = new JsonArray();
            // Hashtable order is unspecified, so units come out in no fixed order. Each entry
            // carries its unit UUID as its id.
            IDictionaryEnumerator enumerator = unitToPromptDataMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                DictionaryEntry pair = enumerator.Entry;
                // Keys must be Guid and values FlexParameterData, or the casts throw
                // InvalidCastException.
                Guid unitUUID = (Guid) pair.Key;
                FlexParametersHelper.FlexParameterData parameterData = (FlexParametersHelper.FlexParameterData) pair.Value;

                JsonArray namesArray = new JsonArray(parameterData.ParameterNames);
                JsonObject jsonObject = new JsonObject();
                jsonObject.Set("names", namesArray);
                // Guid.ToString() gives the 36-character hyphenated form.
                jsonObject.Set("id", unitUUID.ToString());
                jsonObject.Set("data", parameterData.ParameterData);

                resultArray.Add(jsonObject);
            }

            return resultArray.ToString();
        }
    }

}
