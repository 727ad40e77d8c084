namespace AlraLios.Web.Render
{
    /// <summary>
    /// Adds HTML output for prompt components to the basic JSON rendering.
    /// </summary>
    internal interface IPromptComponentRenderer : IComponentRenderer
    {
        /// <summary>
        /// Generate the HTML for the IPromptComponent.
        /// </summary>
        /// <param name="component"></param>
        /// <returns></returns>
        string GetHTML(Web.Components.IPromptComponent component);
    }
}
