/*
 * Groups the group tree, the parameter panel and the search panel under one side panel, along with
 * its width and the view currently shown. View state and events are passed to the three children
 * in a fixed order, after the panel's own width and view are handled. The group tree helpers below
 * only forward to the GroupTree child.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Resources;
using AlraLios.Shared;
using AlraLios.Shared.Json;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;
using AlraLios.Web;


namespace AlraLios.Web.Components
{
	using AlraLios.Shared;
	using System.Web.UI.WebControls;

	internal class ToolPanel : ViewerComponentBase
	{
		/// <summary>
		/// The width starts at 200 pixels and keeps that value until a caller or loaded view state
		/// replaces it.
		/// </summary>
		private Unit _width = Unit.Pixel(200);

		private readonly GroupTree _groupTree;
		private readonly ParamPanel _paramPanel;
		private readonly SearchPanel _searchPanel;

		/// <summary>
		/// The group tree view is shown until a caller or loaded view state changes it.
		/// </summary>
		private ToolPanelViewType _toolPanelView = ToolPanelViewType.GroupTree;

		/// <summary>
		/// The three children are created once here on the same container and are read-only, so the
		/// properties always return these instances.
		/// </summary>
		public ToolPanel(ViewerContainer container):base(container)
		{
            _groupTree = new GroupTree(container);
			_paramPanel = new ParamPanel(container);
			_searchPanel = new SearchPanel(container);
		}

		#region Public Methods

		/// <summary>
		/// Saves the panel's own view and width first, then lets each child write its part into the
		/// same JsonViewState.
		/// </summary>
		public override void SaveJsonViewState(JsonViewState jsonViewState)
		{
			jsonViewState.SetToolPanelView(this.ToolPanelView);
			jsonViewState.SetToolPanelWidth(this.Width);
			this.GroupTree.SaveJsonViewState(jsonViewState);
			this.ParamPanel.SaveJsonViewState(jsonViewState);
			this.SearchPanel.SaveJsonViewState(jsonViewState);
		}

        public override void LoadJsonViewState(JsonViewState jsonViewState)
		{
			// Restores width and view first, then each child reads its own part from the same
			// state object.
			this.Width = jsonViewState.GetToolPanelWidth();
			this.ToolPanelView = jsonViewState.GetToolPanelView();
			this.GroupTree.LoadJsonViewState(jsonViewState);
			this.ParamPanel.LoadJsonViewState(jsonViewState);
			this.SearchPanel.LoadJsonViewState(jsonViewState);
		}

        /// <summary>
        /// No filtering happens here, so each child receives every event.
        /// </summary>
        public override void HandleEvents(JsonObject jsonEventArgs)
		{
			this.GroupTree.HandleEvents(jsonEventArgs);
			this.ParamPanel.HandleEvents(jsonEventArgs);
			this.SearchPanel.HandleEvents(jsonEventArgs);
		}


		/// <summary>
		/// Hashtable stores the paths of the currently expanded nodes of the GroupTree Control
		/// </summary>
		/// <param name="paths">current expanded paths hashtable</param> 
		public void UpdateGroupTreeCurrentExpandedPaths(Hashtable paths)
		{
			this.GroupTree.CurrentExpandedPaths = paths;
		}

		/// <summary>
		/// It gets hashtable of current expanded paths of GroupTree. This function is 
		/// used for viewStateManagement of GroupTree Control.
		/// </summary>
		/// <returns>Hashtable of current expanded node paths</returns>
		public Hashtable GetGroupTreeCurrentExpandedPaths()
		{
			return this.GroupTree.CurrentExpandedPaths;
		}

		/// <summary>
		/// Resets the groupTree display paths.
		/// </summary>
		public void ResetGroupTreeDisplayPaths()
		{
			this.GroupTree.ResetDisplayPaths();
		}

		/// <summary>
		/// Reads and writes go straight to GroupTree.SelectedPath; the panel keeps no copy of the
		/// value.
		/// </summary>
		public string GroupTreeSelectedPath
		{
			get{return this.GroupTree.SelectedPath;}
			set{this.GroupTree.SelectedPath = value;}
		}

        #endregion

        #region Properties

		public Unit Width
		{
			get { return _width; }
			set { _width = value; }
		}

		public GroupTree GroupTree
		{
			get {return _groupTree;}
		}

		public ParamPanel ParamPanel
		{
			get {return _paramPanel;}
		}

        public SearchPanel SearchPanel
		{
			get {return _searchPanel;}
		}
    
		public ToolPanelViewType ToolPanelView
		{
			get { return _toolPanelView; }
			set { _toolPanelView = value; }
		}

        #endregion

        #region ComponentBase Overrides

        protected override IComponentRenderer GetRenderer()
        {
            return new ToolPanelRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new ToolPanelDesignTimeRenderer();
        }

        #endregion
    }
}
