/*
 * Declares the event-handler delegate types for HTML report rendering, each taking a source object
 * and a specific event-argument type, plus three small enums for button types, HTML output schemas
 * and style kinds. Public delegates can be used outside the assembly; the internal ones are usable
 * only within it, three of them taking the shared RenderEventArgsBase.
 */
namespace AlraLios.Web.HtmlReportRender
{
    public delegate void AfterRenderContentEventHandler(object source, AfterRenderContentEvent e);
    public delegate void AfterRenderEventHandler(object source, AfterRenderEvent e);
    public delegate void AfterRenderObjectEventHandler(object source, AfterRenderObjectEvent e);
    internal delegate void AfterRenderReportObjectTagEventHandler(object source, RenderEventArgsBase e);
    internal delegate void BeforeCloseReportObjectTagEventHandler(object source, RenderEventArgsBase e);
    public delegate void BeforeRenderContentEventHandler(object source, BeforeRenderContentEvent e);
    public delegate void BeforeRenderDrilldownEventHandler(object source, BeforeRenderDrilldownEvent e);
    public delegate void BeforeRenderEventHandler(object source, BeforeRenderEvent e);
    public delegate void BeforeRenderObjectEventHandler(object source, BeforeRenderObjectEvent e);
    internal delegate void BeforeRenderObjectTagEventHandler(object source, BeforeRenderObjectTagEvent e);
    internal delegate void BeforeRenderReportObjectTagEventHandler(object source, RenderEventArgsBase e);
    public delegate void BeforeRenderReportPartBookmarkEventHandler(object source, BeforeRenderReportPartBookmarkEvent e);
    public delegate void OnRenderScriptEventHandler(object source, OnRenderScriptEvent e);
    public delegate void OnRenderStyleEventHandler(object source, OnRenderStyleEvent e);
    internal delegate void RenderDetailTagEventHandler(object source, RenderDetailTagEvent e);

    public enum ButtonType
    {
        Button = 0,
        LinkButton = 1,
        ImageButton = 2,
        CustomImageButton = 3,
    }

    /// <summary>
    /// Starts at 1, so default(HtmlOutputSchema) is 0 and names no member.
    /// </summary>
    public enum HtmlOutputSchema
    {
        Html32 = 1,
        Html40 = 2,
        Chtml = 3,
        Wml = 4,
        Xhtml = 5,
    }

    /// <summary>
    /// Starts at 1, so default(StyleKind) is 0 and names no member; ButtonType, by contrast,
    /// defaults to Button.
    /// </summary>
    public enum StyleKind
    {
        FontColor = 1,
        Adornment = 2,
    }
}
