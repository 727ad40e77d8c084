namespace AlraLios.Web.DesignTimeRender
{
    /// <summary>
    /// Represents the renderer that generates the design time HTML
    /// for a viewer component.
    /// </summary>
    internal interface IViewerComponentDesignTimeRenderer
    {
        /// <summary>
        /// Generates the placeholder HTML
        /// </summary>
        /// <returns></returns>
        string GetHTML(AlraLios.Web.Components.IViewerComponent component);
    }
}
