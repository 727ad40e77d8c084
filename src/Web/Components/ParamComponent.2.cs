#region using
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using Microsoft.Win32;


using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.ReportSource;
using AlraLios.Shared.HtmlPromptEngine;
using AlraLios.FenraBex.Engine;
using System.IO.Compression;

using AlraLios.Web.Render;
#endregion

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Base for parameter prompting; it stays silent until an event or a parameter exception sets
    /// NeedsRendering.
    /// </summary>
    internal abstract class ParamComponentBase : PromptComponentBase
    {
        // protected fields
        protected object promptResult = null;

        private bool _needsScriptExecuting= false;
        private string _script = "";
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">ViewerContainer</param>
        public ParamComponentBase(ViewerContainer container)
            : base(container)
        {
            // no need for initial rendering or anything
            NeedsRendering = false;
        }
        /// <summary>
        /// Retrieves the prompting result after processing
        /// </summary>
        /// <returns>the result</returns>
        public object GetPromptingResult()
        {
            // Holds whatever the last prompting call returned, either HTML text or parameter
            // fields, or null if no prompting has run.
            return promptResult;
        }
        /// <summary>
        /// Put the param values set by the user to the ReportDocument.
        /// </summary>
        protected void UpdateParameterFields(AlraLios.Shared.ParameterFields fields)
        {
            ReportAgentBase reportAgent = this.ViewerContainer.ReportAgentBase;
            if (reportAgent == null) return;
            // Submitted values are merged into the agent's existing fields before they are
            // applied, so the apply step sees the combined set.
            AlraLios.Shared.ParameterFields existingFields = reportAgent.FetchParameterFields();
            ParametersHelper.UpdateValues(fields, existingFields);
            reportAgent.ApplyParameterFields();
        }

        /// <summary>
        /// Notify the server about the parameter values submitted from either the Interactive
        /// or the Advanced(Full-Prompt) prompting UI.
        /// </summary>
        /// <param name="values">the values either as a Json string for the interactive prompting
        /// case or as form-posted string for the advanced prompting</param>
        /// <param name="context">the Json string that captures the control states at the client side</param>
        protected void UpdateInteractiveParams(string values, string context)
        {
            // Without a report agent nothing is submitted, and the rendering flags stay as they
            // were.
            ReportAgentBase reportAgent = this.ViewerContainer.ReportAgentBase;
            if (reportAgent == null) return;

            // prepare the feedback to the server
            PromptingHTMLFeedback feedbackToServer = new PromptingHTMLFeedback();
            feedbackToServer.Values = values;
            feedbackToServer.Context = context;

            // call server API for prompting
            promptResult = reportAgent.ProcessPrompting(feedbackToServer);

            // set flag to tell ViewerContainer to render the result
            NeedsRendering = true;

            // the interactive prompting html result can always be dispalyed within the Advanced dialog.
            // it's rendered using the full prompting engine, which can run both modes,
            // simply hide the header if the opening mode is different 
            IsDisplayedInAdvanceDialog = true;
        }

        /// <summary>
        /// default implementation just return true for parameter-exception and if prompting in enabled
        /// </summary>
        /// <param name="e">the exception to test</param>
        /// <returns>true if handle, false otherwise</returns>
        protected virtual bool IsHandleException(Exception e)
        {
            // Only parameter exceptions are taken over, and only when the viewer allows parameter
            // prompts; all other exceptions return false so the caller can deal with them.
            return e is ParameterFieldException && this.ViewerContainer.EnableParameterPrompt;
        }
        /// <summary>
        /// Handles a parameter exception by showing the full prompting dialog.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public override bool HandleException(Exception e)
        {
            // The flags are set before ShowFullPrompt runs, so the container renders whatever that
            // call stores in promptResult.
            if (IsHandleException(e))
            {
                // set flag to tell ViewerContainer to render the result
                NeedsRendering = true;

                // the advanced parameter dialog can be dispalyed within the
                // interactive panel only when using the web parameter engine.
                IsDisplayedInAdvanceDialog = ViewerContainer.IsAjaxEnabled();

                // ShowFullPrompt gets the report agent without a null check, so the container must
                // have an agent by the time a parameter exception reaches here.
                ShowFullPrompt();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Abstract method to show the full prompting dialog
        /// </summary>
        protected abstract void ShowFullPrompt();
        public bool NeedsScriptExecuting
        {
            get { return _needsScriptExecuting; }
            set { _needsScriptExecuting = value; }
        }
        public string Script
        {
            get { return _script; }
            set { _script = value; }
        }
        /// <summary>
        /// Retrieves the prompting type
        /// </summary>
        /// <returns>the type</returns>
        public abstract string GetPromptingType();
    }

    /// <summary>
    /// ParamComponent encapsulates the functionality for server-side parameter prompting
    /// (both interactive and full prompting).
    /// </summary>
    internal class ParamComponent : ParamComponentBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">ViewerContainer</param>
        public ParamComponent(ViewerContainer container)
            : base(container)
        {
        }

        #region IComponent Membership

        /// <summary>
        /// Handle Events
        /// </summary>
        /// <param name="jsonEventArgs">JsonObject</param>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            // Three cases: a "promptDlg" node opens interactive prompting for one field, and a
            // "crprompt" value of "pmtEngine" submits either full or interactive values. Any other
            // event is ignored.
            if (!jsonEventArgs.IsNull("promptDlg"))
            {
                JsonObject paramNode = jsonEventArgs.GetJsonObject("promptDlg");
                if (paramNode == null) return; // there is no parameter node
                JsonArray jsonFields = new JsonArray();
                // The conversion helper takes an array, so the single field node is wrapped in a
                // one-element array.
                jsonFields.Add(paramNode);
                AlraLios.Shared.ParameterFields fieldsToPrompt = ParametersHelper.JsonToFields(jsonFields);
                ShowInteractivePrompt(fieldsToPrompt);
            }
            else if (!jsonEventArgs.IsNull("crprompt") &&
                "pmtEngine".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {
                if (jsonEventArgs.GetBooleanOptional("isFullPrompt"))
                {
                    // The keys come from GetValueID and GetContextID, the same IDs placed in the
                    // render options, so the names the client posts match the names read here.
                    string values = jsonEventArgs.GetStringOptional(GetValueID());
                    string context = jsonEventArgs.GetStringOptional(GetContextID());
                    UpdateReportContent(values, context);
                }
                else
                {
                    string values = jsonEventArgs.GetStringOptional(GetValueID());
                    string context = jsonEventArgs.GetStringOptional(GetContextID());
                    UpdateInteractiveParams(values, context);
                }
            }
        }

        /// <summary>
        /// overwrite this method to add the IsPromptEngineAvailable condition
        /// </summary>
        /// <param name="e">the exception to test</param>
        /// <returns>true if handle false otherwise</returns>
        protected override bool IsHandleException(Exception e)
        {
            // The cast holds because the base check already returned true only for
            // ParameterFieldException; short-circuit && keeps the cast from running otherwise.
            return base.IsHandleException(e) && ((ParameterFieldException)e).PromptEngineAvailable;
        }
        /// <summary>
        /// Submits the full prompting values to the server and updates the report's parameters
        /// </summary>
        /// <param name="values">the posted values</param>
        /// <param name="context">the posted context</param>
        private void UpdateReportContent(string values, string context)
        {
            // Full-prompt submission: a ParameterFields result means the values were accepted,
            // while a string result is more prompting HTML to show.
            ReportAgentBase reportAgent = this.ViewerContainer.ReportAgentBase;
            if (reportAgent == null) return;

            // prepare the feedback to the server
            PromptingHTMLFeedback feedbackToServer = new PromptingHTMLFeedback();
            feedbackToServer.Values = values;
            feedbackToServer.Context = context;

            // call server API for prompting
            object promptResult = reportAgent.ProcessPrompting(feedbackToServer);

            // Any other result type sets neither flag, so the earlier NeedsRendering state stays
            // in place.
            if (promptResult is ParameterFields)
            {
                // no other prompting required, values are good, here is the parameter fields.
                UpdateParameterFields((ParameterFields)promptResult);

                // no need to re-render anything, because the ARV request
                // will be made after.

                NeedsRendering = false;
            }
            else if (promptResult is string)
            {
                // set flag to tell ViewerContainer to render the result
                NeedsRendering = true;

                // the advanced parameter dialog can be dispalyed within the
                // interactive panel only when using the web parameter engine.
                IsDisplayedInAdvanceDialog = this.ViewerContainer.isAjaxRequest();

                // This assigns the inherited field; the local of the same name above hides it
                // inside this method.
                this.promptResult = (string)promptResult;
            }
        }

        /// <summary>
        /// Shows the interactive parameter prompting.
        /// </summary>
        /// <param name="fieldsToPrompt">the list of fields to prompt</param>
        private void ShowInteractivePrompt(ParameterFields fieldsToPrompt)
        {
            // Interactive prompting renders without a title, because GetPromptOptions is called
            // with needsTitle false.
            promptResult = this.ViewerContainer.ReportAgentBase.DoSelectivePrompting(
                GetPromptOptions(false, false), fieldsToPrompt);

            // set flag to let the ViewerContainer to render the result
            NeedsRendering = true;

            // the interactive prompting dialog always opens within the advanced dialog.
            IsDisplayedInAdvanceDialog = true;
        }

        /// <summary>
        /// Shows the full (advanced) parameter prompting.
        /// </summary>
        protected override void ShowFullPrompt()
        {
            // A title is only asked for when Ajax is disabled, and this method leaves the
            // rendering flags to the caller.
            promptResult = this.ViewerContainer.ReportAgentBase.DoPrompting(
                GetPromptOptions(true, !this.ViewerContainer.IsAjaxEnabled()));
        }

        private string GetValueID()
        {
            return "ValueID" + GetViewerID();
        }
        private string GetContextID()
        {
            return "ContextID" + GetViewerID();
        }
        private string GetFormID()
        {
            return GetViewerID() + "_promptDlg_form";
        }
        private string GetViewerID()
        {
            // Every prompt form ID and field ID is built from this ID, which keeps several viewers
            // on one page from sharing names.
            return this.ViewerContainer.UniqueUIID;
        }

        /// <summary>
        /// This function will setup the PromptingHTMLRenderOption
        /// </summary>
        /// <param name="isFullPrompt">true to indicate whether this is for fullprompting, false for interactive
        /// prompting</param>
        /// <param name="needsTitle">true if the dialog needs to have a title especially for interactive prompting
        /// in which no title is required. 
        /// This can not be encapsulated by the viewer container because of REQUIREMENT for unification.
        /// </param>
        internal PromptingHTMLRenderOption GetPromptOptions(Boolean isFullPrompt, Boolean needsTitle)
        {
            ReportAgentBase reportAgent = this.ViewerContainer.ReportAgentBase;
            if (reportAgent == null) return null;

            PromptingHTMLRenderOption promptOptions = new PromptingHTMLRenderOption();

            // NOTE:
            // Here, we don't need to set any of the following options because
            // these options will be overwritten inside the Prompting Engine.
            // The Engine will figure out what the options should be.

            // unsubmitted options:
            //		HTMLEncoding
            //		HTMLType
            //		DisableTimeZoneConversion

            promptOptions.FormID = GetFormID();
            promptOptions.ContextID = this.GetContextID();
            promptOptions.ValueID = this.GetValueID();
            promptOptions.PageName = ViewerContainer.ClientID;
            // The locale comes from the client culture, and the preferred viewing locale comes
            // from the report agent; both are passed as LCIDs.
            int lcid = SharedUtils.GetClientCulture().LCID;
            promptOptions.ResourceURL = ViewerGlobal.AssembleResourceUrl("/prompting");

            // Set LOV batch-size to the CM setting.
            promptOptions.LOVBatchSize = SharedUtils.MaxParameterDefaultValues;

            promptOptions.LocaleID = lcid;
            promptOptions.PreferredViewingLocale = reportAgent.PreferredViewingLocale.LCID;

            string viewerId = GetViewerID();
            // The client handler gets the event name, the viewer ID and "true" or "false" for full
            // prompting. HandleEvents reads that flag back as "isFullPrompt".
            promptOptions.SubmitMethod = String.Format("bratevia.event.publish({0},{1},{2});", "'crprompt_pmtEngine'", "'" + viewerId + "'", "'" + isFullPrompt.ToString().ToLower() + "'");
            promptOptions.PostbackURL = "http";
            // The prompting HTML is placed inside an existing page form, so the engine is told not
            // to write its own form tag.
            promptOptions.WriteFormTag = false;
            if (!needsTitle)
            {
                promptOptions.Title = "";
                promptOptions.HideUnitTitle = true;
            }

            if (!isFullPrompt)
            {
                // create a cancel button for Interactive Prompting
                // there is no cancel button in Fullprompting dialog
                // and the two submit buttons are within the prompting engine html.
                promptOptions.WriteCancel = true;
                // Cancel publishes a separate event with an empty third argument, so it never goes
                // through the value submission path.
                promptOptions.CancelMethod = String.Format("bratevia.event.publish({0},{1},{2});", "'crprompt_cancel'", "'" + viewerId + "'", "''");
            }

            return promptOptions;
        }
        #endregion
        protected override IComponentRenderer GetRenderer()
        {
            return new ParamComponentRenderer();
        }
        /// <summary>
        /// Retrieves the prompting type
        /// </summary>
        /// <returns>the type</returns>
        public override string GetPromptingType()
        {
            // Parameter prompting is always rendered as HTML, whatever mode is in use.
            return "html"; //we want to always use html for the param
        }

    }
}
