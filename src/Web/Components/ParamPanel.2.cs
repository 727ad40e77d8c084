/*
 * Shows the report's parameter dialog and applies the values a user enters there. When the client
 * sends a "paramPanel" prompt event, HandleEvents turns the posted JSON into parameter fields,
 * merges them into the fields fetched from the report agent, and applies them. The agent's apply
 * event then raises IsNewValueApplied. PrepareParameters decides whether the panel renders, and
 * SaveJsonViewState sends the client locale-based date, number and boolean formats.
 */
using System;
using System.Collections;

using log4net;

using AlraLios.Shared;
using AlraLios.Shared.Json;

using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
  /// <summary>
  /// Viewer component that displays parameter dialogs for a report that contains parameters.
  /// </summary>
  internal class ParamPanel : ViewerComponentBase
  {
    private static readonly string DEFAULT_FALLBACK_CULTURE = "en-US";
    private static readonly ILog log = LogManager.GetLogger(typeof(ParamPanel));

    /// <summary>
    /// Set to true by onApplyNewValues whenever the report agent applies parameter fields; nothing
    /// in this class sets it back to false.
    /// </summary>
    private bool _isNewValueApplied = false;

    public ParamPanel(ViewerContainer container) : base(container)
    {
      // Subscribes in the constructor so every apply triggered through this agent, including the
      // one in HandleEvents, raises the flag.
      container.ReportAgentBase.ApplyParameterFieldsEventHandler += new ApplyParameterFieldsEventHandler(onApplyNewValues);
    }

    public bool IsNewValueApplied
    {
        get { return _isNewValueApplied; }
        set { _isNewValueApplied = value; }
    }

    private void onApplyNewValues(object src, ViewerEventArgs args)
    {
        IsNewValueApplied = true;
    }

    protected override IComponentRenderer GetRenderer()
    {
      return new ParamPanelRenderer();
    }

    protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
    {
      return null;
    }

    public override void HandleEvents(JsonObject jsonEventArgs)
    {
      // The IsNull check runs before the string comparison, so events without a "crprompt" key are
      // ignored.
      if (!jsonEventArgs.IsNull("crprompt") && "paramPanel".Equals(jsonEventArgs.GetStringOptional("crprompt")))
      {
        // Only a ReportAgent can fetch and apply fields here; any other agent type makes the event
        // a no-op.
        ReportAgent reportAgent = ViewerContainer.ReportAgentBase as ReportAgent;
        if (reportAgent != null)
        {
          JsonArray jsonParamList = jsonEventArgs.GetJsonArrayOptional("paramList");
          if (null != jsonParamList)
          {
            ParameterFields webFields = ParametersHelper.JsonToFields(jsonParamList);
            ParameterFields rasFields = reportAgent.FetchParameterFields();

            if (null != rasFields)
            {
              // Merges the posted values into the fetched fields. If fetching returns null, the
              // merge is skipped but ApplyParameterFields below still runs.
              ParametersHelper.UpdateValues(webFields, rasFields);
            }

            reportAgent.ApplyParameterFields();
          }
        }
      }
    }

    public void PrepareParameters()
    {
      if (ViewerContainer.LeftPanel.ToolPanel.ToolPanelView == ToolPanelViewType.ParameterPanel ||
        ViewerContainer.LeftPanel.HasToggleParameterPanelButton)
      {

        // Fields are fetched only when the parameter panel is the current tool panel view or can
        // be toggled on. The panel renders only if at least one field is interactive.
        bool needsRendering = HasInteractiveParameterFields(
          this.ViewerContainer.ReportAgentBase.FetchParameterFields());
        this.NeedsRendering = needsRendering;
      }
      else
      {
        this.NeedsRendering = false;
      }
    }

    /// <summary>
    /// Checks the whole collection and see if it contains any interactive parameter field.
    /// </summary>
    /// <param name="fields">The parameter fields collection.</param>
    /// <returns><c>True</c> if the collection contains at least one interactive parameter field. </returns>
    public static bool HasInteractiveParameterFields(ParameterFields fields)
    {
      if (null != fields)
      {
        // The cast requires the collection to be an ArrayList. Iteration stops at the first
        // interactive field.
        foreach (ParameterField field in (ArrayList)fields)
        {
          if (ParametersHelper.IsInteractive(field))
          {
            return true;
          }
        }
      }

      return false;
    }

    public override void SaveJsonViewState(JsonViewState jsonViewState)
    {
      if (jsonViewState != null)
      {
        jsonViewState.SetParamOptions(GetParamOptions());
      }
    }

    private JsonObject GetParamOptions()
    {
      JsonObject paramOptions = new JsonObject();
      System.Globalization.CultureInfo culture = ViewerContainer.ReportAgentBase.PreferredViewingLocale;
      // The fallback culture is created on every call, even when the preferred locale works.
      System.Globalization.CultureInfo fallbackCulture = System.Globalization.CultureInfo.CreateSpecificCulture(DEFAULT_FALLBACK_CULTURE);
      String dateFormatString = string.Empty;
      String numberGroupSeparator = string.Empty;
      String numberDecimalSeparator = string.Empty;
      // Only NotSupportedException switches to the fallback culture; any other exception
      // propagates.
      try
      {
        dateFormatString = culture.DateTimeFormat.ShortDatePattern;
        numberGroupSeparator = culture.NumberFormat.NumberGroupSeparator;
        numberDecimalSeparator = culture.NumberFormat.NumberDecimalSeparator;
      }
      catch (NotSupportedException nse)
      {
        log.Error("Unable to get Param Options - unsupported viewing locale", nse);
        if (fallbackCulture != null)
        {
          dateFormatString = fallbackCulture.DateTimeFormat.ShortDatePattern;
          numberGroupSeparator = fallbackCulture.NumberFormat.NumberGroupSeparator;
          numberDecimalSeparator = fallbackCulture.NumberFormat.NumberDecimalSeparator;
        }
      }

      String timeFormatString = "H:mm:ss";
      // For example, the en-US short date pattern "M/d/yyyy" gives "M/d/yyyy H:mm:ss". The time
      // part is always 24-hour, whatever the locale.
      String dateTimeFormatString = dateFormatString + " " + timeFormatString;

      JsonObject numberFormat = new JsonObject();
      // The client reads these exact key spellings, so they must stay as written.
      numberFormat.Set("groupSeperator", numberGroupSeparator);
      numberFormat.Set("decimalSeperator", numberDecimalSeparator);
      paramOptions.Set("numberFormat", numberFormat);

      paramOptions.Set("dateFormat", dateFormatString);
      paramOptions.Set("timeFormat", timeFormatString);
      paramOptions.Set("dateTimeFormat", dateTimeFormatString);

      JsonObject booleanFormat = new JsonObject();
      // Boolean labels come from the preferred locale, even when the date and number formats fell
      // back to en-US.
      booleanFormat.Set("true", ViewerSys.GetString(culture, "ID_Str_True"));
      booleanFormat.Set("false", ViewerSys.GetString(culture, "ID_Str_False"));
      paramOptions.Set("booleanFormat", booleanFormat);

      // Sent as a string, while canOpenAdvancedDialog is set from whatever IsUserAllowAsync
      // returns.
      paramOptions.Set("maxNumParameterDefaultValues", SharedUtils.MaxParameterDefaultValues.ToString());
      paramOptions.Set("canOpenAdvancedDialog", ViewerContainer.IsUserAllowAsync());
      return paramOptions;
    }
  }
}
