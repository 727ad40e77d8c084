using System;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Viewer components keep their state in the JSON view state across requests.
    /// </summary>
    internal interface IViewerComponent : IComponent
    {
        /// <summary>
        /// Saves the state of the component to the jsonViewState.
        /// </summary>
        /// <param name="jsonViewState"></param>
        void SaveJsonViewState(JsonViewState jsonViewState);

        /// <summary>
        /// Call this to setup the component with jsonViewState that is used to generate the html.
        /// </summary>
        /// <param name="jsonViewState"></param>
        void LoadJsonViewState(JsonViewState jsonViewState);

        /// <summary>
        /// Generate the HTML for design time.
        /// </summary>
        /// <returns>Generate the HTML as string</returns>
        String GetDesignTimeHTML();
    }
}
