using System.ComponentModel;

using AlraLios.Web;
using AlraLios.Shared;

namespace AlraLios.Web
{
    /// <summary>
    /// delegate of the event handler raised after the request context was reset
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void AfterResetRequestContextEventHandler(
        object source, ViewerEventArgs e);

    /// <summary>
    /// delegate of the event handler for applying the parameter fields
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void ApplyParameterFieldsEventHandler(
        object source, ViewerEventArgs e);

    /// <summary>
    /// delegate of the event handler for a refresh event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void RefreshEventHandler(
        object source, ViewerEventArgs e);

    /// <summary>
    /// delegate of the event handler for a drilldown event in a report subreport
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void DrillSubreportEventHandler(
        object source, DrillSubreportEventArgs e);

    /// <summary>
    /// delegate of the event handler for a drilldown event in a report group
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void DrillDownEventHandler(
        object source, DrillDownEventArgs e);

    /// <summary>
    /// delegate of the event handler for a search event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void SearchEventHandler(
        object source, SearchEventArgs e);

    /// <summary>
    /// delegate of the event handler for a drill event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void DrillEventHandler(
        object source, DrillEventArgs e);

    /// <summary>
    /// delegate of the event handler for a navigjation event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void NavigateEventHandler(
        object source, NavigateEventArgs e);

    /// <summary>
    /// delegate of the event handler for a report part bookmark navigation event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void ReportPartBookmarkNavigationEventHandler(
        object source, ReportPartBookmarkNavigationEventArgs e);

    /// <summary>
    /// delegate of the event handler for an export event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void ExportEventHandler(
        object source, ExportEventArgs e);

    /// <summary>
    /// delegate of the event handler for an zoom event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void ZoomEventHandler(
        object source, ZoomEventArgs e);

    /// <summary>
    /// delegate of the event handler for a group tree drill event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void DrillGroupTreeEventHandler(
        object source, DrillGroupTreeEventArgs e);

    /// <summary>
    /// delegate of the event handler for a group tree node expand event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void GrowGroupTreeNodeEventHandler(
        object source, ViewerEventArgs e);

    /// <summary>
    /// delegate of the event handler for an error event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void ErrorEventHandler(
        object source, ErrorEventArgs e);

    /// <summary>
    /// delegate of the event handler for a reset of the request context
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    internal delegate void ResetRequestContextEventHandler(
        object source, ViewerEventArgs e);

    /// <summary>
    /// delegate of the event handler for an event
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    public delegate void InternalBubbleUpEventHandler(
        object source, InternalBubbleUpEventArgs e);
}
