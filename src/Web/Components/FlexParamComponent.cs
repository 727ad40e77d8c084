using System;
using System.Collections.Generic;
using AlraLios.Web.Render;
using AlraLios.Web.Json;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.FenraBex.Engine;using AlraLios.ReportAppServer.Controllers;



using AlraLios.FenraBex.Clients.Prompting.Objectmodel.Common;
using AlraLios.FenraBex.Clients.CRPrompting;


using System.Web;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Flex Param component
    /// 
    /// Implements the Flex Param component
    /// </summary>
    internal class FlexParamComponent : ParamComponentBase
    {
        /// <summary>
        /// Set only when a promptDlg event arrives; nothing in this class clears it.
        /// </summary>
        private bool m_needsInteractivePromptData = false;

        private const String PARA_FLEX_PROMPTING_RESPONSE = "bobj.crv.params.FlexParameterBridge.handleAsyncResponse('{0}', {1});";

        public FlexParamComponent(ViewerContainer container)
            : base(container)
        {
        }

        public override bool NeedsInteractivePromptData
        {
            get { return m_needsInteractivePromptData; }
        }

        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            //handle prompting events for Flex Prompting
            if (!jsonEventArgs.IsNull("crprompt"))
            {
                if ("flexPromptingSetValues".Equals(jsonEventArgs.GetStringOptional("crprompt")))
                {
                    // A full prompt carries the whole parameter list and applies it; the
                    // interactive set sends no values of its own.
                    if (jsonEventArgs.GetBooleanOptional("isFullPrompt"))
                    {
                        //there's a handful of situations in which server is invoked - 
                        //A user wants to prompt, shows prompt engine, inputs values and clicks 'OK',
                        //A user wants to refresh, shows prompt engine, inputs values and clicks 'OK' 
                        //both case that are full prompt branch
                        JsonArray paramListArray = jsonEventArgs.GetJsonArrayOptional("paramList");
                        applyParameters(paramListArray);
                    }
                    else
                    {

                        //someone wants to apply interactive set
                        String value = "";
                        String context = "";
                        UpdateInteractiveParams(value, context);

                    }
                }
                else if ("PromptingEvent".Equals(jsonEventArgs.GetStringOptional("crprompt")))
                {
                    //handle callout prompting APIs 
                    String decodedEventArgument = System.Web.HttpUtility.UrlDecode(jsonEventArgs.GetString
                    ("EventArgument"));
                    // The event argument arrives as URL-encoded JSON and is decoded before
                    // parsing.
                    JsonObject requestForCCObj = new JsonObject(decodedEventArgument);
                    if (requestForCCObj == null)
                        throw new ArgumentException();

                    //process request                                                           
                    JsonObject completionObj = new JsonObject();

                    //Js guarantees that an argument is required when events are triggered.
                    //therefore, no handling on whether the evnetArg is null or not.
                    JsonObject result = FlexParametersHelper.OnPromptEvent(requestForCCObj, ViewerContainer.ReportAgentBase);
                    completionObj.Set("result", result);

                    String token = jsonEventArgs.GetStringOptional("token");
                    if (!String.IsNullOrEmpty(token))
                        completionObj.Set("token", token);

                    // The reply is a client script call with the viewer's UI ID and a result
                    // object, plus the caller's token when one was sent. NeedsScriptExecuting
                    // marks the script to be run.
                    Script = String.Format(PARA_FLEX_PROMPTING_RESPONSE, ViewerContainer.UniqueUIID, completionObj);

                    NeedsScriptExecuting = true;
                }

            }
            //handle prompting event for HTML Promptin            
            else if (!jsonEventArgs.IsNull("promptDlg"))
            {
                // No prompt data is built here, unlike the HTML component; only the flags are set.
                NeedsRendering = true;
                m_needsInteractivePromptData = true;
                IsDisplayedInAdvanceDialog = true;
            }

        }

        private void applyParameters(JsonArray paramListArray)
        {
            ReportAgentBase reportAgent = ViewerContainer.ReportAgentBase;
            if (reportAgent == null) return;

            //retrieve view-ready prompt data but without current parameter values
            ReportSourcePromptingInfo promptInfo = ReportSourcePromptingInfo.CreateWithoutCurrentValues(reportAgent, null, true);


            //Unpack data and resolve constraint in prompt data retrieved - (promptInfo.PromptUnits)
            JsonResolveUnits jsonResolveUnits = JsonResolveUnits.Create(paramListArray);
            // The prompt units carry no current values, so only the client's list supplies values
            // when they are resolved. Resolving needs those units, so fetching them must come
            // first.
            IList<IPromptInfo_Constants.IPromptUnit> resolvedUnits = jsonResolveUnits.toResolveUnits(promptInfo.PromptUnits);

            //update parameter field value from resolvedUnit            
            ParameterFields fields = reportAgent.GetParameterFieldsForPrompting(true);
            // Values are copied onto the fields for prompting, then merged into the full set and
            // applied to the report.
            PromptingUtils.UpdateParameterFieldValuesFromPromptUnits(fields, resolvedUnits);

            //update the result on the server side ReportDocument
            UpdateParameterFields(fields);

            //Notify Web Viewer user doesn't process prompt data anymore.
            NeedsRendering = false;
            
        }

        /// <summary>
        /// Show the full prompt dialog
        /// </summary>
        protected override void ShowFullPrompt()
        {
            //will invoke component render. no more preprocessing involved

            NeedsRendering = true;
            // No prompting data is prepared here, unlike the HTML component's DoPrompting call.
            // The dialog is used only on Ajax pages.
            IsDisplayedInAdvanceDialog = ViewerContainer.IsAjaxEnabled();

        }

        protected override IComponentRenderer GetRenderer()
        {
            return new FlexParamComponentRenderer();
        }

        public override string GetPromptingType()
        {
            return "flex";
        }

    }
}
