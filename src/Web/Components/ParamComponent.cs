/*
 * Holds the shared parameter-prompt base and the HTML prompt-engine implementation.
 * ParamComponentBase keeps what the last prompting call returned, plus a script and flag for
 * client-side execution. It also holds the steps that push edited ParameterFields back to the
 * report agent. ParamComponent reacts to a promptDlg object by opening an interactive prompt for
 * that one field. It reacts to crprompt "pmtEngine" by passing the posted value and context
 * strings to the agent, either as a full prompt or an interactive one. GetPromptOptions builds the
 * render options whose IDs and submit script make the rendered prompt post back as those events.
 */
using System;





using AlraLios.Web.HtmlReportRender;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Shared;
using AlraLios.FenraBex.Engine;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Abstract base of all parameter components
    /// </summary>
    internal abstract class ParamComponentBase : PromptComponentBase
    {
        /// <summary>
        /// Null until a prompting call runs. After that it holds whatever the agent returned, which
        /// UpdateReportContent shows can be a string.
        /// </summary>
        protected object promptResult = null;

        private bool _needsScriptExecuting = false;
        private string _script = "";

        public ParamComponentBase(ViewerContainer container)
            : base(container)
        {
            NeedsRendering = false;
        }

        /// <summary>
        /// used to retrieve the result from processing prompts
        /// </summary>
        /// <returns>null or ParameterFields</returns>
        public object GetPromptingResult()
        {
            return promptResult;
        }

        /// <summary>
        /// sets prompting values for the report
        /// </summary>
        /// <param name="fields">values from the user</param>
        protected void UpdateParameterFields(ParameterFields fields)
        {
            ReportAgentBase reportAgent = ViewerContainer.ReportAgentBase;
            if (reportAgent == null)
                return;

            ParameterFields allfields = reportAgent.FetchParameterFields();

            ParametersHelper.UpdateValues(fields, allfields);
            reportAgent.ApplyParameterFields();
        }

        /// <summary>
        /// Whatever ProcessPrompting returns is kept for rendering, and the component is always
        /// shown in the advanced dialog afterwards.
        /// </summary>
        protected void UpdateInteractiveParams(String values, String context)
        {
            ReportAgentBase reportAgent = ViewerContainer.ReportAgentBase;
            if (reportAgent == null)
                return;

            PromptingHTMLFeedback feedback = new PromptingHTMLFeedback();
            feedback.Values = values;
            feedback.Context = context;
            promptResult = reportAgent.ProcessPrompting(feedback);

            NeedsRendering = true;
            IsDisplayedInAdvanceDialog = true;
        }

        /// <summary>
        /// check if the exception should be handled by this component
        /// </summary>
        /// <param name="e">exception thrown</param>
        /// <returns>indicate whether the exception should be handled by this component or not</returns>
        protected virtual bool IsHandleException(Exception e)
        {
            // Accepts only a ParameterFieldException, and only when the container enables
            // parameter prompting.
            return e is ParameterFieldException && ViewerContainer.EnableParameterPrompt;
        }

        /// <summary>
        /// Sets the rendering flags first, then calls ShowFullPrompt, which subclasses may use to
        /// reset those flags or to produce promptResult.
        /// </summary>
        public override bool HandleException(Exception e)
        {

            if (IsHandleException(e))
            {
                NeedsRendering = true;
                IsDisplayedInAdvanceDialog = ViewerContainer.IsAjaxEnabled();
                ShowFullPrompt();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Show the full prompt dialog
        /// </summary>
        protected abstract void ShowFullPrompt();


        /// <summary>
        /// Read by callers to decide whether Script must be run on the client.
        /// </summary>
        public bool NeedsScriptExecuting
        {
            set
            {
                _needsScriptExecuting = value;
            }
            get
            {
                return _needsScriptExecuting;
            }
        }

        public string Script
        {
            set
            {
                _script = value;
            }
            get
            {
                return _script;
            }
        }

        public abstract string GetPromptingType();
    }


    /// <summary>
    /// ParamComponent
    /// 
    /// Implements the param component
    /// </summary>
    internal class ParamComponent : ParamComponentBase
    {
        public ParamComponent(ViewerContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// A posted promptDlg takes precedence over crprompt. Without either of them, the event is
        /// ignored.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            if (!jsonEventArgs.IsNull("promptDlg"))
            {
                JsonObject jsonPromptDlg = jsonEventArgs.GetJsonObject("promptDlg");
                if (jsonPromptDlg != null)
                {
                    // The single field object is wrapped in an array because JsonToFields takes a
                    // list.
                    JsonArray jsonParamList = new JsonArray();
                    jsonParamList.Add(jsonPromptDlg);
                    ParameterFields fieldsToPrompt = ParametersHelper.JsonToFields(jsonParamList);
                    ShowInteractivePrompt(fieldsToPrompt);
                }
            }
            else if (!jsonEventArgs.IsNull("crprompt") &&
                "pmtEngine".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {

                // The value and context strings arrive percent-escaped and are unescaped before
                // use.
                String valueID = Uri.UnescapeDataString(jsonEventArgs.GetStringOptional("ValueID"));
                String contextID = Uri.UnescapeDataString(jsonEventArgs.GetStringOptional("ContextID"));
                if (jsonEventArgs.GetBooleanOptional("isFullPrompt"))
                {
                    UpdateReportContent(valueID, contextID);
                }
                else
                {
                    UpdateInteractiveParams(valueID, contextID);
                }
            }
        }

        protected override bool IsHandleException(Exception e)
        {
            // The cast cannot fail here: the base check has already confirmed the type, and the &&
            // skips the cast when it fails.
            return base.IsHandleException(e) && ((ParameterFieldException)e).PromptEngineAvailable;
        }


        /// <summary>
        /// When the agent returns ParameterFields, the values are applied and no prompt is
        /// rendered. When it returns a string, the prompt is rendered again with that string as its
        /// content. Any other result changes nothing.
        /// </summary>
        private void UpdateReportContent(String values, String context)
        {
            ReportAgentBase reportAgent = ViewerContainer.ReportAgentBase;
            if (reportAgent == null)
                return;

            PromptingHTMLFeedback feedback = new PromptingHTMLFeedback();
            feedback.Values = values;
            feedback.Context = context;
            object result = reportAgent.ProcessPrompting(feedback);
            if (result is ParameterFields)
            {
                UpdateParameterFields((ParameterFields)result);
                NeedsRendering = false;
            }
            else if (result is String)
            {
                NeedsRendering = true;
                IsDisplayedInAdvanceDialog = ViewerContainer.isAjaxRequest();
                promptResult = (string)result;
            }
        }


        private void ShowInteractivePrompt(ParameterFields fieldsToPrompt)
        {

            promptResult = ViewerContainer.ReportAgentBase.DoSelectivePrompting(GetPromptOptions(false, false), fieldsToPrompt);
            NeedsRendering = true;
            IsDisplayedInAdvanceDialog = true;
        }

        /// <summary>
        /// The prompt carries its own title only when AJAX is not enabled.
        /// </summary>
        protected override void ShowFullPrompt()
        {
            promptResult = ViewerContainer.ReportAgentBase.DoPrompting(
                        GetPromptOptions(true, !ViewerContainer.IsAjaxEnabled()));
        }


        /// <summary>
        /// With UniqueUIID "v1" the value ID is "ValueIDv1", the context ID is "ContextIDv1" and
        /// the form ID is "v1_promptDlg_form".
        /// </summary>
        private String GetValueID()
        {
            return "ValueID" + GetViewerID();
        }
        private String GetContextID()
        {
            return "ContextID" + GetViewerID();
        }
        private String GetFormID()
        {
            return GetViewerID() + "_promptDlg_form";
        }

        private String GetViewerID()
        {
            return ViewerContainer.UniqueUIID;
        }

        /// <summary>
        /// Get the prompt render options
        /// </summary>
        /// <param name="isFullPrompt">is this a full prompt session</param>
        ///<param name="needsTitle">the prompt needs title</param>
        /// <returns>prompt render options</returns>
        internal PromptingHTMLRenderOption GetPromptOptions(bool isFullPrompt, bool needsTitle)
        {
            // Returns null when there is no report agent.
            ReportAgentBase reportAgentBase = ViewerContainer.ReportAgentBase;
            if (reportAgentBase == null) return null;

            PromptingHTMLRenderOption option = new PromptingHTMLRenderOption();


            //set who has the responsibility to post it
            option.FormID = GetFormID();
            //set the context control
            option.ContextID = GetContextID();
            //set the value control
            option.ValueID = GetValueID();
            //set the page name
            option.PageName = ViewerContainer.ClientID;

            int localeID = SharedUtils.GetClientCulture().LCID;
            option.ResourceURL = ViewerGlobal.AssembleResourceUrl("/prompting");
            option.LOVBatchSize = SharedUtils.MaxParameterDefaultValues;
            option.LocaleID = localeID;
            option.PreferredViewingLocale = reportAgentBase.PreferredViewingLocale.LCID;
            // For viewer "v1" and a full prompt this yields
            // bobj.event.publish('crprompt_pmtEngine','v1','true'). The lowered "true" or "false"
            // later arrives as the isFullPrompt flag read in HandleEvents.
            option.SubmitMethod = string.Format("bobj.event.publish({0},{1},{2});", "'crprompt_pmtEngine'", "'" + GetViewerID() + "'", "'" + isFullPrompt.ToString().ToLower() + "'");

            option.PostbackURL = "http";


            option.WriteFormTag = false;

            if (!needsTitle)
            {
                option.Title = "";
                option.HideUnitTitle = true;
            }

            // Only interactive prompts get a cancel button. It publishes crprompt_cancel with an
            // empty third argument.
            if (!isFullPrompt)
            {
                option.WriteCancel = true;
                option.CancelMethod = string.Format("bobj.event.publish({0},{1},{2});", "'crprompt_cancel'", "'" + GetViewerID() + "'", "''");
            }
            return option;
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new ParamComponentRenderer();
        }

        public override string GetPromptingType()
        {
            return "html";
        }
    }
}
