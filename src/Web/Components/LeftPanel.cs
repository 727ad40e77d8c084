/*
 * Wraps one ToolPanel, built in the constructor with the same container, and forwards to it the
 * view-state save and load, all client events, the group tree path reset, the expanded-path table
 * and the selected path. Apart from that it holds only its own display flags: three toggle-button
 * switches and IsVisible, all starting true. IsDisplayToggleButtons combines the three switches,
 * and rendering goes through LeftPanelRenderer, or LeftPanelDesignTimeRenderer at design time.
 */
using System.Collections;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Shared;
using AlraLios.Shared.Json;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// Represents left panel component with associated toggle buttons. The primary data it encapsulates is width/height of buttons/panels.
    /// The tool panel component is embedded inside <see cref="LeftPanel"/>.
    /// </summary>
    internal class LeftPanel : ViewerComponentBase
    {
        /// <summary>
        /// Public constants that other components can read; because they are const, their values
        /// are compiled into any code that uses them.
        /// </summary>
        public const int TOGGLE_BUTTONS_WIDTH = 33;
        public const string PARAM_TOGGLE_ICON_FILENAME = "panel_toggle.gif";
        public const string TREE_TOGGLE_ICON_FILENAME = "grouptree_toggle.gif";
        public const string SEARCH_TOGGLE_ICON_FILENAME = "search_toggle.png";
        private readonly ToolPanel _toolpanel;

        public LeftPanel(ViewerContainer container) : base(container)
        {
            // The field is readonly, so this one ToolPanel serves the LeftPanel for its whole
            // lifetime.
            _toolpanel = new ToolPanel(container);
        }

        /// <summary>
        /// Only the tool panel's state is written; the toggle-button flags and IsVisible are not
        /// saved by this method.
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
        /// Every event goes to the tool panel unfiltered; LeftPanel reacts to none itself.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
        {
            this.ToolPanel.HandleEvents(jsonEventArgs);
        }

        public void ResetGroupTreeDisplayPaths()
        {
            this.ToolPanel.ResetGroupTreeDisplayPaths();
        }

        public ToolPanel ToolPanel
        {
            get
            {
                return _toolpanel;
            }
        }

        private bool _hasToggleGroupTreeButton = true;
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

        private bool _hasToggleParameterPanelButton = true;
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

        private bool _hasToggleSearchPanelButton = true;
        public virtual bool HasToggleSearchPanelButton
        {
            get
            {
                return _hasToggleSearchPanelButton;
            }
            set
            {
                _hasToggleSearchPanelButton = value;
            }
        }

        /// <summary>
        /// Defaults to true; changing it leaves the three button flags untouched.
        /// </summary>
        private bool _isVisible = true;
        /// <summary>
        /// Setting IsVisible to true exposes the left panel component to the user. Note, it does not override whether any/all the button/panel are visible.
        /// </summary>
        public virtual bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
            }
        }

        protected override IComponentRenderer GetRenderer()
        {
            return new LeftPanelRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new LeftPanelDesignTimeRenderer();
        }

        /// <summary>
        /// Passes the table through unchanged; what the tool panel does with it is up to ToolPanel.
        /// </summary>
        public void UpdateGroupTreeCurrentExpandedPaths(Hashtable paths)
        {
            this.ToolPanel.UpdateGroupTreeCurrentExpandedPaths(paths);
        }

        public Hashtable GetGroupTreeCurrentExpandedPaths()
        {
            return this.ToolPanel.GetGroupTreeCurrentExpandedPaths();
        }

        public string GroupTreeSelectedPath
        {
            get{
                return this.ToolPanel.GroupTreeSelectedPath;
            }
            set
            {
                this.ToolPanel.GroupTreeSelectedPath = value;
            }
        }

        //Display toggle buttons, if at least one toggle button is set to true
        public bool IsDisplayToggleButtons
        {
            get
            {
                // True when any one flag is set, e.g. only HasToggleSearchPanelButton true gives
                // true; only all three false gives false.
                return HasToggleGroupTreeButton || HasToggleParameterPanelButton || HasToggleSearchPanelButton ? true : false;
            }
        }
    }
}
