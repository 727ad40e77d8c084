/*
 * Adds empty view-state hooks and design-time HTML to ComponentBase; subclasses override
 * SaveJsonViewState and LoadJsonViewState when they keep state between requests, as LeftPanel does
 * by passing the JsonViewState on to its ToolPanel.
 */
using AlraLios.Shared.Json;
using AlraLios.Web.DesignTimeRender;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Summary description for ViewerComponentBase.
    /// </summary>
    internal abstract class ViewerComponentBase : ComponentBase,IViewerComponent, IComponent
    {
        public ViewerComponentBase(ViewerContainer viewerContainer) : base(viewerContainer)
        {
        }
        virtual public void SaveJsonViewState(JsonViewState jsonViewState)
        {
        }
        virtual public void LoadJsonViewState(JsonViewState jsonViewState)
        {

        }
        /// <summary>
        /// Return IViewerComponentDesignTimeRenderer for the current component (implemented in derived classes)
        /// </summary>
        protected abstract IViewerComponentDesignTimeRenderer GetDesignTimeRenderer();

        /// <summary>
        /// Mirrors ComponentBase.GetJSONObject: the subclass supplies the design-time renderer, and
        /// a null renderer gives null HTML.
        /// </summary>
        public string GetDesignTimeHTML()
        {
            IViewerComponentDesignTimeRenderer renderer = GetDesignTimeRenderer();
            if (renderer != null)
                return renderer.GetHTML(this);
            return null;
        }
    }
}
