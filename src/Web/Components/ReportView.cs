/*
 * Holds the state of one report view: its label, its context string, the group tree's expanded
 * paths, a view id, and selection and display flags. Each view owns a ReportPage built on the same
 * container, so its page settings still come from that container.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Shared;
using AlraLios.Web.Render;
using AlraLios.Web.DesignTimeRender;


namespace AlraLios.Web.Components
{
	using AlraLios.Shared;

	internal class ReportView : ViewerComponentBase
	{
		public Hashtable _currentExpandedPaths;
		public string _context;
		public string _label;
		private int _viewId = 0;
		private bool _isSelected=false;
		private bool	_displayCurrentPageAtTop = true;
		private bool?	_clearCachedPages = null; //the getter returns true while the backing variable is null.
		private readonly ReportPage _reportPage;
		public ReportView(string label, string
			context, Hashtable currentExpandedPaths,
			ViewerContainer container) : base(container)
		{
			_label = label;
			_context = context;
			_currentExpandedPaths = currentExpandedPaths;
			_reportPage = new ReportPage(this.ViewerContainer);
		}

        #region Properties

		public String Label
		{
			get { return _label;}
			set { _label = value;}
		}

		/// <summary>
		/// The view with id 0 counts as the main report; ViewID starts at 0, so a view is the main
		/// one until another id is assigned.
		/// </summary>
		public bool isMainReport()
		{
			return _viewId == 0;
		}

		public String Context 
		{
			get { return _context; }
			set { _context = value; }
		}

		public Hashtable CurrentExpandedPaths
		{
			get	{ return _currentExpandedPaths;}
			set	{_currentExpandedPaths = value;}
		}

		public int ViewID
		{
			get { return _viewId; }
			set { _viewId = value; }
		}
		
		public ReportPage ReportPage
		{
			get {return _reportPage;}
		}

		public bool IsSelected
		{
			get {return _isSelected;}
			set {_isSelected = value;}
		}

		public bool DisplayCurrentPageAtTop
		{
			get	{ return _displayCurrentPageAtTop;}
			set	{_displayCurrentPageAtTop = value;}
		}

		//Once set to true, the value can no longer be changed.
		public bool ClearCachedPages
		{
			get	{ return _clearCachedPages ?? true; }
			// Setter trace: from null, setting false stores false and the getter then returns
			// false; setting true afterwards sticks, and any later false is ignored.
			set	{ if ( _clearCachedPages != true ) _clearCachedPages = value; }
		}

        #endregion

        #region ComponentBase Overrides
        
        protected override IComponentRenderer GetRenderer()
        {
            return new ReportViewRenderer();
        }

        protected override IViewerComponentDesignTimeRenderer GetDesignTimeRenderer()
        {
            return new ReportViewDesignTimeRenderer();
        }

        #endregion
    }
}
