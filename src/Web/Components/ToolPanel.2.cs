/*
 * Server-side tool panel of the viewer that owns a GroupTree and a ParamPanel and forwards
 * view-state saving, view-state loading and event handling to both, group tree first. It also
 * keeps its own width (200 pixels by default) and the selected view (GroupTree by default) in the
 * JSON view state, next to the children's data.
 */
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Web.Render;
using AlraLios.Web.Tools;
using AlraLios.Web.ResourceManager;
using AlraLios.Web.RenderHelpers;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Components
{
    internal class ToolPanel : ViewerComponentBase
    {

        /// <summary>
        /// Created once in the constructor and readonly, so every forwarded call reaches the same
        /// child objects for the panel's whole life.
        /// </summary>
        private readonly GroupTree _groupTree;
        private readonly ParamPanel _paramPanel;


        private ToolPanelViewType _toolPanelView = ToolPanelViewType.GroupTree;
        // Width of Viewer's panel in pixels

        private Unit _width = Unit.Pixel(200);

        public ToolPanel(ViewerContainer container)
            : base(container)
        {
            _groupTree = new GroupTree(container);
            _paramPanel = new ParamPanel(container);
        }

        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            jsonViewState.SetToolPanelView(this.ToolPanelView);
            jsonViewState.SetToolPanelWidth(this.Width);
            GroupTree.SaveJsonViewState(jsonViewState);
            ParamPanel.SaveJsonViewState(jsonViewState);
        }

        /// <summary>
        /// Reads back what SaveJsonViewState wrote; the children load after the panel's own width
        /// and view.
        /// </summary>
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            this.Width = jsonViewState.GetToolPanelWidth();
            this.ToolPanelView = jsonViewState.GetToolPanelView();
            GroupTree.LoadJsonViewState(jsonViewState);
            ParamPanel.LoadJsonViewState(jsonViewState);
        }

        /// <summary>
        /// Every event goes to both children unfiltered, so each child decides for itself which
        /// arguments it acts on.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            GroupTree.HandleEvents(jsonEventArgs);
            ParamPanel.HandleEvents(jsonEventArgs);
        }

        public void UpdateGroupTreeCurrentExpandedPaths(Hashtable paths)
        {
            GroupTree.CurrentExpandedPaths = paths;
        }

        public Hashtable GetGroupTreeCurrentExpandedPaths()
        {
            return GroupTree.CurrentExpandedPaths;
        }

        public void ResetGroupTreeDisplayPaths()
        {
            GroupTree.ResetDisplayPaths();
        }

        public Unit Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public GroupTree GroupTree
        {
            get { return _groupTree; }
        }

        public ParamPanel ParamPanel
        {
            get { return _paramPanel; }
        }

        public ToolPanelViewType ToolPanelView
        {
            get { return _toolPanelView; }
            set { _toolPanelView = value; }
        }

        #region abstract implementation
        protected override AlraLios.Web.Render.IComponentRenderer GetRenderer()
        {
            return new AlraLios.Web.Render.ToolPanelRenderer();
        }

        protected override DesignTimeRender.IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new DesignTimeRender.ToolPanelDesignTimeRenderer();
        }
        #endregion
    }
}
