/*
 * Tracks whether parameter values were applied by subscribing, in the constructor, to the report
 * agent's apply-parameters event. HandleEvents takes a "crprompt" event marked "paramPanel", turns
 * its paramList JSON into fields, merges them into the agent's parameter fields and asks the agent
 * to apply them. PrepareParameters decides whether the panel renders. SaveJsonViewState sends the
 * client a JSON object of culture-based number, date, time and boolean formats plus two limits.
 */
using System;
using System.Globalization;

using log4net;

using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;

namespace AlraLios.Web.Components
{
    //ParamPanel manages the information needed to render Parameter panel
    internal class ParamPanel : ViewerComponentBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ParamPanel));

        public ParamPanel(ViewerContainer container): base(container)
        {
          // The handler stays attached to the agent; IsNewValueApplied is only ever set to true
          // here, so setting it back to false is left to callers of the property.
          container.ReportAgentBase.ApplyParameterFieldsEventHandler += new ApplyParameterFieldsEventHandler(onApplyNewValues);
        }

        //Indecate whether new values are applied or not.
        private bool _isNewValueApplied = false;
        public bool IsNewValueApplied
        {
            get
            {
                return _isNewValueApplied;
            }
            set
            {
                _isNewValueApplied = value;
            }
        }

        /// <summary>
        /// Sender and arguments are ignored; any raise of the event sets the flag.
        /// </summary>
        private void onApplyNewValues(object src, ViewerEventArgs args)
        {
            this.IsNewValueApplied = true;
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new ParamPanelRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            // Returning null means there is no design-time renderer for this component.
            return null; //No design time support for old style parameter panel
        }

        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            // Both the key and its exact value "paramPanel" (case-sensitive Equals) are required;
            // other prompt events are ignored.
            if (!jsonEventArgs.IsNull("crprompt") && "paramPanel".Equals(jsonEventArgs.GetStringOptional("crprompt")))
            {
                ReportAgent ra = ViewerContainer.ReportAgentBase as ReportAgent;
                // An agent that is not a ReportAgent makes the event a no-op.
                if (ra == null)
                    return;

                JsonArray paramList = jsonEventArgs.GetJsonArrayOptional("paramList");

                // Without a paramList nothing is merged or applied.
                if (paramList != null) // apply the param values
                {
                    ParameterFields fields = ParametersHelper.JsonToFields(paramList);
                    ParameterFields paramFields = ra.FetchParameterFields();
                    // If the agent returns no fields, ApplyParameterFields still runs, with
                    // nothing merged.
                    if (paramFields != null) // update value from paramPanel into the paramFields
                    {
                        ParametersHelper.UpdateValues(fields, paramFields);
                    }
                    ra.ApplyParameterFields();
                }
            }
        }
        //Setup a local parameter fields from real parameter's defined value
        public void PrepareParameters()
        {
            // Considered only when the tool panel shows parameters or the parameter toggle button
            // is enabled; even then it renders only if some field is interactive.
            if (ViewerContainer.LeftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel || ViewerContainer.LeftPanel.HasToggleParameterPanelButton)
            {
                bool hasInterativeParam = HasInteractiveParameterFields(ViewerContainer.ReportAgentBase.FetchParameterFields());
                this.NeedsRendering = hasInterativeParam;
            }
            else
                this.NeedsRendering = false;


         }

        /// <summary>
        /// Null or empty fields give false; the loop stops at the first interactive field.
        /// </summary>
        public static bool HasInteractiveParameterFields(ParameterFields fields)
        {
            if (fields != null)
            {
                foreach (ParameterField field in fields)
                {
                    if (ParametersHelper.IsInteractive(field))
                        return true;
                }
            }
            return false;
        }

        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            // A null view state writes nothing.
            if (jsonViewState != null)
            {
                jsonViewState.SetParamOptions(GetParamOptions());
            }
        }

        private JsonObject GetParamOptions()
        {
            JsonObject jsonParamOptions = new JsonObject();
            CultureInfo culture = this.ViewerContainer.ReportAgentBase.PreferredViewingLocale;
            CultureInfo exactCulture = culture;
            // A neutral culture is mapped to a specific one so formats come from a concrete
            // region, e.g. "en" usually becomes en-US with short date "M/d/yyyy", group "," and
            // decimal ".".
            if (culture.IsNeutralCulture)
            {
                exactCulture = CultureInfo.CreateSpecificCulture(culture.Name);
            }
            string shortDatePattern = exactCulture.DateTimeFormat.ShortDatePattern;
            string groupSeperator = exactCulture.NumberFormat.NumberGroupSeparator;
            string decimalSeperator = exactCulture.NumberFormat.NumberDecimalSeparator;
            // Time is always 24-hour, whatever the culture; with en-US the date-time format
            // becomes "M/d/yyyy H:mm:ss".
            string timePattern = "H:mm:ss";    
            string dateTimePattern = shortDatePattern + " " + timePattern;
            JsonObject numberFormat = new JsonObject();
            numberFormat.Set("groupSeperator", groupSeperator);
            numberFormat.Set("decimalSeperator", decimalSeperator);
            jsonParamOptions.Set("numberFormat", numberFormat);
            jsonParamOptions.Set("dateFormat", shortDatePattern);
            jsonParamOptions.Set("timeFormat", timePattern);
            jsonParamOptions.Set("dateTimeFormat", dateTimePattern);
            JsonObject booleanFormat = new JsonObject();
            // The true/false labels are looked up with the original culture, not the specific one.
            booleanFormat.Set("true", ViewerSys.GetString(culture, "ID_Str_True"));
            booleanFormat.Set("false", ViewerSys.GetString(culture, "ID_Str_False"));
            jsonParamOptions.Set("booleanFormat", booleanFormat);
            // The maximum is sent as a string, not a number.
            jsonParamOptions.Set("maxNumParameterDefaultValues", SharedUtils.MaxParameterDefaultValues.ToString());
            jsonParamOptions.Set("canOpenAdvancedDialog", this.ViewerContainer.IsUserAllowAsync());
            return jsonParamOptions;
        }
    }
}
