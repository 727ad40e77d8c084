/*
 * Base for viewer components: each keeps the ViewerContainer it was built with and a
 * NeedsRendering flag, and builds its JSON by asking the renderer that its subclass returns from
 * GetRenderer. HandleEvents does nothing here, so subclasses override it to act on client events.
 */
using AlraLios.Shared.Json;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Summary description for Component.
    /// </summary>
    internal abstract class ComponentBase :  IComponent
    {
        private readonly ViewerContainer _viewerContainer;
        /// <summary>
        /// Starts true, so a component renders unless a handler clears the flag, as GroupTree does
        /// for the left panel during Ajax requests.
        /// </summary>
        private bool _needsRendering = true;

        public ComponentBase(ViewerContainer viewerContainer)
        {
            _viewerContainer = viewerContainer;
        }

        /// <summary>
        /// Association back to the container
        /// </summary>
        public ViewerContainer ViewerContainer
        {
            get { return _viewerContainer; }
        }

        public bool NeedsRendering
        {
            get
            {
                return _needsRendering;
            }
            set
            {
                _needsRendering = value;
            }
        }

        public JsonObject GetJSONObject()
        {
            // The renderer comes from the subclass; a null one makes this return null instead of
            // throwing.
            IComponentRenderer renderer = GetRenderer();
            if (renderer != null)
            {
                return renderer.GetJSONObject(this);
            }
            return null;
        }

        virtual public void HandleEvents(JsonObject jsonEventArgs)
        {
        }

        /// <summary>
        /// Get the renderer for this component (implemented in derived classes)
        /// </summary>
        protected abstract IComponentRenderer GetRenderer();

    } // ComponentBase
}
