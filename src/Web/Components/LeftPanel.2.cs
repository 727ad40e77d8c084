using AlraLios.Shared.Json;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web.Render;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Summary description for LeftPanel.
    /// </summary>
    internal class LeftPanel : ViewerComponentBase
    {
        /// <summary>
        /// Width of the toggle button strip, in pixels.
        /// </summary>
        public const int TOGGLE_BUTTONS_WIDTH = 33;
        public const string PARAM_TOGGLE_ICON_FILENAME = "panel_toggle.gif";
        public const string TREE_TOGGLE_ICON_FILENAME = "grouptree_toggle.gif";
        
        // Whether to have toggle group tree button
        private bool _hasToggleGroupTreeButton = true;
        // Whether to have toggle parameter panel button
        private bool _hasToggleParameterPanelButton = true;
        private readonly ToolPanel _toolpanel;
       
        public LeftPanel(ViewerContainer container) : base(container)
        {
           _toolpanel = new ToolPanel(container);
        }

        /// <summary>
        /// Write rendering info to JSON view state
        /// </summary>
        public override void SaveJsonViewState(JsonViewState jsonViewState)
        {
            this.ToolPanel.SaveJsonViewState(jsonViewState);
        }
        public override void LoadJsonViewState(JsonViewState jsonViewState)
        {
            this.ToolPanel.LoadJsonViewState(jsonViewState);
        }     
        /// <summary>
        /// Gets the toolpanel corresponding to Parameter Panel and Group Tree
        /// </summary>
        public ToolPanel ToolPanel
        {
            get
            {
                return _toolpanel;
            }
        }

        /// <summary>
        /// Whether to include toggle tree button.
        /// </summary>
        public virtual bool HasToggleGroupTreeButton
        {
            get
            {
                return _hasToggleGroupTreeButton;
            }

            set
            {
                _hasToggleGroupTreeButton = value;
            }
        }
        
        /// <summary>
        /// Whether to include toggle Parameter Fields button.
        /// </summary>
        public virtual bool HasToggleParameterPanelButton
        {
            get
            {
                return _hasToggleParameterPanelButton;
            }

            set
            {
                _hasToggleParameterPanelButton = value;
            }
        }

        /// <summary>
        /// Handle events fired from the client code. 
        /// </summary>
        /// <param name="jsonEventArgs">JsonObject that contains the event data</param>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            this.ToolPanel.HandleEvents(jsonEventArgs);
        }

        public void ResetGroupTreeDisplayPaths()
        {
            this.ToolPanel.ResetGroupTreeDisplayPaths();
        }

        /// <summary>
        /// Get the renderer for this component
        /// </summary>
        protected override IComponentRenderer GetRenderer()
        {
            return new LeftPanelRenderer();
        }
        /// <summary>
        /// Get the design time renderer for this component
        /// </summary>
        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new LeftPanelDesignTimeRenderer();
        }
      
        public void UpdateGroupTreeCurrentExpandedPaths(System.Collections.Hashtable paths)
        {
            this.ToolPanel.UpdateGroupTreeCurrentExpandedPaths(paths);
        }

        public System.Collections.Hashtable GetGroupTreeCurrentExpandedPaths()
        {
            return this.ToolPanel.GetGroupTreeCurrentExpandedPaths();
        }

        /// <summary>
        /// Should we display the toggle buttons or not?
        /// </summary>
        public bool IsDisplayToggleButtons
        {
            get
            {
                return (this.HasToggleGroupTreeButton || this.HasToggleParameterPanelButton);
            }
        }
    }
}
