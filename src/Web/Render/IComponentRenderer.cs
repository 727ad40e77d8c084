using AlraLios.Shared.Json;
using AlraLios.Web.Components;

namespace AlraLios.Web.Render
{
    /// <summary>
    /// The top-level interface for a renderer
    /// </summary>
    internal interface IComponentRenderer
    {
        /// <summary>
        /// The renderer turns any component into its JSON form.
        /// </summary>
        JsonObject GetJSONObject(IComponent component);
    }
}
