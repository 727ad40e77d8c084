namespace AlraLios.Windows.Forms
{
	using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Runtime.Remoting;
    using System.Security.Permissions;
    using System.Drawing.Drawing2D;
    using System.Runtime;
    using AlraLios.Shared;
    using System.IO;

    using AlraLios.FenraBex.ViewerObjectModel;
    
	/// <summary>
	/// Base class for the documents shown by the report viewer.
	/// </summary>
	public class ReportDocumentBase
	{
		protected string docURI = null;
		protected string name = null;
		protected ViewerDocument parent = null;
		protected int reportAvailableExportFormats = (int)AvailableExportFormat.All;
		protected int docNameCount = 0;

		protected PageObjects pages = new PageObjects();
		protected int curPageN= 0; //Current Page Number 
		protected int pageCount = 0;//# of pages to be displayed
		protected bool lastPageKnown = false; 

		private int nLevelsOfGrouping = 0;
		private int nLevelsOfLoadedGrouping = 0;
		private TotallerTree tree = null;
		private bool totallerFinished = false;	// a flag of totaller status
		private bool newQueryNeededForChildren = false;
		private bool levelIsHierarchical = false;
		private RaltaNixViewer viewer = null;

		PrintLayoutSettings _layoutSettings;
		RaltaNixPrintDialog _printDialog;
		private int _currentPrintPageNumber = 0;
		private int _printCopies = 0;
		private int _currentHorizontalPageNumber = 0;
		public ReportDocumentBase()
		{
		}
	
		/// <summary>
		/// Reset -- reset the document
		/// It must be called whenver:
		///		1. new ReportDefinition is assigned
		///     2. new CurrentPageNumber is assigned
		/// If these two values remain the same it need not be called.
		/// </summary>
		public virtual void Reset()
		{
			// The cache is cleared without calling CleanUpContent on its pages, unlike eviction in
			// AddPage.
			for(int i = pages.Count - 1; i >= 0; --i)
			{
				pages.Remove(i);
			}
			curPageN=0;
			pageCount=0;
			lastPageKnown = false;
			nLevelsOfGrouping = 0;
			nLevelsOfLoadedGrouping = 0;
			tree = null;
			totallerFinished = false;	// a flag of totaller status
			newQueryNeededForChildren = false;
			levelIsHierarchical = false;
			_printDialog = null;
		}

		///
		/// <summary>
		/// Gets or sets the DocumentNameCount.
		/// </summary>
		///
		public int DocumentNameCount
		{
			get {return docNameCount;}
			set {docNameCount = value;}
		}

		///
		/// <summary>
		/// Gets or sets the CurrentPageNumber. This property should be used sparingly.
		/// </summary>
		///
		public int CurrentPageNumber
		{
			get {return curPageN;}
			set {curPageN=value;}
		}


		///
		/// <summary>
		/// Gets or sets the number of pages in this document.
		/// </summary>
		///
		public int PageCount
		{
			get {	return pageCount;}
			set {	pageCount = value;}
		}


		///
		/// <summary>
		/// Gets or sets a flag indicating whether or not the last page of this document is known.
		/// </summary>
		///
		public bool LastPageKnown
		{
			get {return lastPageKnown;}
			set {lastPageKnown = value;}
		}


		///
		/// <summary>
		/// Gets or sets the name of this document.
		/// </summary>
		///
		public virtual string Name
		{
			get {	return name;}
			set { name = value; }
		}
	
		///
		/// <summary>
		/// Gets or sets the ViewerDocument at this level
		/// </summary>
		///
		public virtual ViewerDocument Parent
		{
			get {return parent;}
			set {
				if (parent != value)
					parent = value;
			}
		}

		///
		/// <summary>
		/// Gets or sets the document URI of this document
		/// </summary>
		///
		public string DocumentURI
		{
			get {return docURI;}
			set {docURI=value;}
		}

		
		/// <summary>
		/// Get the last page number. Sets the lastpageknow flag.
		/// </summary>
		/// <returns></returns>
		private int GetLastPageNumber()
		{
			// The engine is asked only while the last page is unknown. After that the stored count
			// is returned.
			if (!LastPageKnown)
			{
				MainReportDocument MainDoc = GetMainDocument();
				// Returns -1 when there is no main document or no request context, so callers must
				// treat values below 1 as unknown.
				if (null == MainDoc)
					return -1;

				ReportPageRequestContext request = new ReportPageRequestContext();
				try
				{
					if (!GetRequestContext(request))
						return -1;
					pageCount = MainDoc.GetLastPageNumberFromEngine(request);
					// A count of zero or less from the engine leaves lastPageKnown false, so the
					// next call asks again.
					if (pageCount > 0)
						lastPageKnown = true;
				}
					// catch known user-level CLS exceptions here, 
				catch (Exception ex)
				{
					// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
					// remoted layer are packed into the base type UserLevelCRException
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, ex);
				}
				catch
				{
					// catch anything else
					Exception nonClsException = new Exception("Non-CLS Exception");
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, nonClsException);
				}
			}
			// On an engine failure the exception goes to the viewer, and the count returned is
			// whatever was stored before.
			return pageCount;
		}


		///
		/// <summary>
		/// Returns the specified page object for the last page number.
		/// </summary>
		///
		public PageObject GetLastPage()
		{
			int lastPageNo = GetLastPageNumber();
			// Page numbers start at 1, so an unknown or empty report returns null rather than
			// asking for a page.
			if (lastPageNo < 1)
				return null;

			PageObject page = null;
			try
			{
				page = GetPage(lastPageNo);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
				return null;
			}
			catch 
			{
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
				return null;
			}
			return page;
		}
		
		/// <summary>
		/// Gets actual page object to be rendered
		/// </summary>
		///
		/// <param name="pageN"> Actual Page Number  to be displayed</param>
		///
		public PageObject GetPage(int pageN)
		{
			// Page numbers start at 1, and anything lower returns null without touching the cache.
			if (pageN < 1)
				return null;

			PageObject page=null;

			// The cache is searched from newest to oldest, and a hit costs no engine call. A hit
			// still moves the current page to pageN.
			for(int i = pages.Count - 1; i >= 0; --i)
			{
				page= pages[i];
				if (page != null && page.PageNumber == pageN)
				{
					curPageN = pageN;
					return page;
				}
			}

			MainReportDocument MainDoc = GetMainDocument();
			if (MainDoc == null)
				return null;
			PageRequestContext request = new PageRequestContext();
			request.PageNumber = pageN;
			try
			{
				if (!GetRequestContext(request))
					return null;
				// reset this so that we can prompt the user for parameters.
				MainDoc.ResetPrompting();
				page= MainDoc.GetPage(request);
			}
			catch (Exception e)
			{
				// Failures go back to the caller, unlike most methods here, which report them
				// through the viewer. Callers such as GetLastPage and the print handlers catch
				// them themselves.
				throw e;
			}
			catch 
			{
				throw;
			}

			// Only pages fetched from the engine get page info and are cached. The current page
			// number is taken from the page returned, which may differ from the number requested.
			if (page != null)
			{
				// set the pageInfo
				setPageInfo(page);
				AddPage(page);
				// set cur page number
				curPageN = page.PageNumber;
			}

			return page;
		}


		
		private void setPageInfo(PageObject page)
		{
			// about page info, we would like to just give back all information we get, 
			// rebulding the object wastes us some time. 

			if (page == null)
				return;

			PageInfo pi = new PageInfo();

			// get report info and set to current page
			// This might have be a drilldown doc and a subreport too, so we keep calling
			// to main doc to make sure it set to the standard one. 
			MainReportDocument parentDoc = GetMainDocument();
			if (parentDoc == null)
				return;
			ReportInfo ri = parentDoc.ReportInfo;
			if (ri != null)
			{
				pi.ReportName = ri.ReportFileName;
				pi.ReportTitle = ri.ReportTitle;
			}

			// set subreport context (we rebuild it here because it might be NULL if this is the     
			// main report document, we won't rebuild during the context, because we have it stored 
			// if not NULL.
			if (this is ViewerDocument)
				pi.SubreportContext = ((ViewerDocument)this).SubreportContext;

			// set drill down info for drill down doc
			// (we 're not going to rebuild it if it's NULL, this drill down info is useless for display.
			if (this is DrillDownDocument)
				pi.DrillDownInfo = ((DrillDownDocument)this).GroupInfo;

			// store to the page
			page.PageInfo = pi;
		}


		///
		/// <summary>
		/// Returns a drilldown document based on selection from group tree
		/// </summary>
		///
		public DrillDownDocument DrillDownOnGroup(TotallerNodeID groupInfo)
		{	
			// get the reportDoc
			ViewerDocument reportDoc = GetReportDocument();
			return reportDoc.GetDrillDownDocument(groupInfo);
		}

		///
		/// <summary>
		/// Given a x and y position of where the mouse was double clicked on a graph,
		/// with respect to the graph, gets and returns the TotallerNodeID that needs to
		/// be drilled down on. 
		/// </summary>
		///
		public TotallerNodeID DrillDownOnGraph(DrillDownRequestContext context)
		{
			// The click position is resolved against whatever page is current, so
			// CurrentPageNumber has to point at the page that was clicked.
			context.PageNumber = CurrentPageNumber;
			MainReportDocument MainDoc = GetMainDocument();

			try
			{
				if (!GetRequestContext(context))
					return null;
				// MainDoc is not null-checked here, so a document with no main document throws
				// inside the try. The viewer then reports it.
				return MainDoc.GetGroupInfoForDrillOnGraph(context);
			}  
			catch (Exception e)
			{
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, e, true);
			}
			catch
			{
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException, true);
			}
			return null;
		}

		
		/// <summary>
		/// Get the context for this document (if it is a subreport).
		/// </summary>
		/// <param name="context"></param>
		public void GetSubreportContextInfo(SubreportContext context)
		{
			context.PageNumber = CurrentPageNumber;
			// get current TotllerNodeID
			if (tree == null || tree.TreeRoot == null)
			{
				context.ContainingGroupInfo = null;
			}
			else
			{	// we will change the node id depending on the report type(Drill or Primary)
				// A drill-down document uses its own group, while a primary document uses the
				// group of the tree root.
				if (IsDrilldownDocument())
					context.ContainingGroupInfo = ((DrillDownDocument)this).GroupInfo;
				else
					context.ContainingGroupInfo = tree.TreeRoot.GetGroupInfo();
			}
		}
		
		///
		/// <summary>
		/// Returns a drilldown document based on the selected subreport
		/// </summary>
		///
		public ViewerDocument DrillDownOnSubreport(SubreportContext context)
		{
			ViewerDocument reportDoc = GetReportDocument();
			return reportDoc.GetDrillDownDocument(context);
		}

		///
		/// <summary>
		/// adds a page object to the current document.
		///  called only by Document::GetPage.
		/// </summary>
		///
		private bool AddPage(PageObject page)
		{	
			if (page == null)		
				return false;

			MainReportDocument MainDoc = GetMainDocument();
			if (MainDoc == null)
				return false;

			// The cache is full once it holds CachedPageNumberPerDoc pages, so one is evicted
			// before the new page is added. The cache size never goes past that limit.
			if (MainDoc.CachedPageNumberPerDoc > 0 && MainDoc.CachedPageNumberPerDoc == pages.Count)
			{
				// page[0] is not the one to display
				int removeIndex = pages[0].PageNumber ==curPageN? 1:0;

				// This applies when the limit is 1 and the only cached page is the current one.
				// That page is evicted anyway so the new page still fits.
				if (removeIndex == pages.Count)
					removeIndex = 0;
					
				// Page content is released before the entry leaves the list, so an evicted page
				// keeps no rendered content behind.
				pages[removeIndex].CleanUpContent();
				pages.Remove(removeIndex);
				pages.Add(page);
			}
			else if ( MainDoc.CachedPageNumberPerDoc <= 0 && pages.Count == 1)
			{
				pages[0].CleanUpContent();
				pages.Remove(0);
				pages.Add(page);
			}
			else
			{
				pages.Add(page);
			}

			// Once a page reports the last page, that page number becomes the page count and it is
			// final. Otherwise the count only grows to the highest page seen so far. Example:
			// fetching pages 1, 2 and 7 with the last page unknown gives a count of 7.
			if (page.LastPageKnown && pageCount <= page.LastPageNumber)
			{
				pageCount = page.LastPageNumber;
				lastPageKnown = true;				
			}
			else
			{
				if (pageCount < page.PageNumber)
					pageCount = page.PageNumber;
			}

			return true;
		}

		/// <summary>
		/// This function sets the flag of drill down for the tree.
		/// </summary>
		/// <param name="node"></param>
		/// <param name="doc"></param>
		private void setDrillDownFlag(TotallerTreeNode node, ViewerDocument doc)
		{
			// if we dont have a node or a doc, we can not do anything here.
			if (node == null || doc == null)
				return;

			// root has no info(yet we still want to have a rendered drill down menu)
			if (doc.NeedDrillOnThisNode(node))
				node.IsDrillDownNode = true;

			// go through all the child tree nodes
			int Nsub = node.getNumberOfLoadedSubgroups();
			// Only subgroups that are already loaded are visited, so nodes loaded later get no
			// drill-down flag from this pass.
			for (int i = 0; i < Nsub; ++i)
				setDrillDownFlag(node.getNthSubgroup(i),doc);
		}
		///
		/// <summary>
		/// Returns the group tree given a display path list
		/// </summary>
		///
		public TotallerTree GetGroupTree(int displayPathLevels)
		{
			// before we care about the levels and child numbers
			// Basically this is what we need to do before generate
			// the new tree - And first we always update the tree
			GroupTree = null; 

			// then we pull the tree.
			UpdateGroupTree(displayPathLevels);

			return tree;
		}

		/// <summary>
		/// Returns the group tree.
		/// </summary>
		///
		public TotallerTree GetGroupTree()
		{
			// The tree is built only on first use. Later calls return the cached tree until Reset
			// or a GroupTree assignment clears it.
			if (tree != null)
				return tree;
			
			UpdateGroupTree(0);

			return tree;
		}

		/// <summary>
		/// Gets the group tree. Overwrites the tree member variable.
		/// </summary>
		/// <param name="displayPathLevels"></param>
		internal void UpdateGroupTree(int displayPathLevels)
		{
			ViewerDocument reportDoc = GetReportDocument();
			
			// something is wrong:(
			if (reportDoc == null)
				return;

			// Construt Totaller (Primary) Request Context
			TotallerRequestContext request = new TotallerRequestContext();
			// The starting child is always 0, so the tree is always built from the first child of
			// the root.
			request.StartingChildNumber = 0;// start child is always 0,

			// Thus, 0 should be a regular tree initialization, for other case the doc would provide different child start number
			request.NumLevelsPastRoot = (short)displayPathLevels;
	
			try
			{
				if (!GetRequestContext(request))
					return;

				// The tree member is replaced only on success. Drill-down flags are then set on
				// every loaded node.
				tree = reportDoc.GetGroupTree(request);
				if (tree != null)
					setDrillDownFlag(tree.TreeRoot, reportDoc);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
			}
			catch 
			{
				// catch anything else
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
			}
		}

		///<summary>
		/// Locates and returns the MainReportDocument (the root document) that this
		/// ReportDocumentBase is contained in.
		/// </summary>
		///
		public MainReportDocument GetMainDocument()
		{
			// Climbs the parent chain up to the root. A document with no parent is the main
			// document only if it is a MainReportDocument, and is null otherwise.
			if (parent != null)
				return parent.GetMainDocument();
			else if (this is MainReportDocument)
				return (MainReportDocument)this;
			else
				return null;
		}
		
		///
		/// <summary>
		/// Locates and returns the ViewerDocument that this ReportDocumentBase is constained in.
		/// If this object itself is a ViewerDocument it will return itself.
		/// </summary>
		///
		public ViewerDocument GetReportDocument()
		{
			// Stops at the first document that reports itself as a report document. A root that
			// does not is still cast to ViewerDocument.
			if (parent != null && !IsReportDocument())
				return parent.GetReportDocument();
			else
				return (ViewerDocument)this;
		}

		///<summary>
		/// Gets or sets the selection formula of the ReportDocument (see OLE Automation spec)
		/// </summary>
		public string CurrentReportDocumentSelectionFormula
		{	
			get
			{
				ViewerDocument doc = GetReportDocument();
				if (doc == null)
					return "";
				return doc.SelectionFormula;
			}
			set
			{
				ViewerDocument doc = GetReportDocument();
				if (doc == null)
					return;
				doc.SelectionFormula = value;
			}
		}

		///This function will search for a document and return itself
		///if it's the one we are looking for.
		///
		/// <summary>
		/// Search for a document with the specified document URI. 
		/// </summary>
		///
		public virtual ReportDocumentBase FindDocument(string docURI)
		{
			// Compares this document's URI only. Overrides are what search child documents.
			if (this.docURI != docURI)
				return null;
			return this;
		}

		///
		/// <summary>
		/// Sets basic required properties (main doc URI, reportFilePath URI)
		/// </summary>
		///
		public virtual bool GetRequestContext(ReportPageRequestContext context)
		{
			return true;
		}
	

		///
		/// <summary>
		/// Returns false -- to be overridden in MainReportDocument
		/// </summary>
		///
		public virtual bool IsMainReportDocument()
		{
			return false;
		}

		///
		/// <summary>
		/// Returns false -- to be overridden in ReportDocument and DrillDownDocument
		/// </summary>
		///
		public virtual bool IsReportDocument()
		{
			return false;
		}

		///
		/// <summary>
		/// Returns false -- to be overridden in DrillDownDocument
		/// </summary>
		///
		public virtual bool IsDrilldownDocument()
		{
			return false;
		}

		///
		/// <summary>
		/// Gets or sets the levels Of Grouping.
		/// </summary>
		///
		public int LevelsOfGrouping
		{
			get {return nLevelsOfGrouping;}
			set {nLevelsOfGrouping = value;}
		}

		///
		/// <summary>
		/// Gets or sets the levels of loaded grouping.
		/// </summary>
		///
		public int LevelsOfLoadedGrouping
		{
			get {return nLevelsOfLoadedGrouping;}
			set {nLevelsOfLoadedGrouping = value;}
		}

		
		///
		/// <summary>
		/// Gets or sets a flag indicating whether or not the totaller is finished.
		/// </summary>
		///
		public bool IsTotallerFinished
		{
			get { return totallerFinished;}
			set {totallerFinished = value;}
		}

		///
		/// <summary>
		/// Gets or sets a flag indicating whether a new query is needed.
		/// </summary>
		///
		public bool IsNewQueryNeededForChildren
		{
			get {return newQueryNeededForChildren;}
			set {newQueryNeededForChildren = value;}
		}

		///
		/// <summary>
		/// Gets or sets a flag indicating whether the level is hierarchical.
		/// </summary>
		///
		public bool IsLevelIsHierarchical
		{
			get { return levelIsHierarchical;}
			set {levelIsHierarchical = value;}
		}

		///
		/// <summary>
		/// Gets or sets the group tree.
		/// </summary>
		///
		public TotallerTree GroupTree
		{
			get {return tree;}
			set {tree = value;}
		}

		/// <summary>
		/// Determines whether the given node should be marked for drill down.
		/// </summary>
		/// <param name="node"></param>
		public bool NeedDrillOnThisNode(TotallerTreeNode node)
		{
			// A node counts as temporary when it lies less than two levels below the grouping
			// depth, or when it is visible. Example: with 2 grouping levels, a node at level 3 is
			// temporary and a node at level 4 is temporary only if visible.
			bool parentIsTemp = node.GroupLevel - nLevelsOfGrouping < 2 || node.Visible;
					
			// Documents that are not report documents never drill on temporary nodes. Report
			// documents skip only visible nodes.
			if (!this.IsReportDocument() && parentIsTemp)
				return false;

			if (this.IsReportDocument() && node.Visible)
				return false;

			return true;
		}

		///
		/// <summary>
		/// Returns the number of the page that contains the specified group.
		/// </summary>
		///
		public int FindGroup(TotallerNodeID nodeID)
		{
			PageObject page= null;
			// Cached pages are searched first, from oldest to newest, before the engine is asked.
			for(int i = 0; i < pages.Count; i++)
			{
				page= pages[i];
				if (page != null)
				{
					if  (page.findGroup(nodeID))
						return page.PageNumber;
				}
			}

			MainReportDocument MainDoc = GetMainDocument();
			if (MainDoc == null)
				return 0;
			FindGroupContext request = new FindGroupContext();
			request.GroupPath = nodeID.GroupPath;
			int pageN = 0;
			try
			{
				if (!GetRequestContext(request))
					return -1;
				pageN= MainDoc.FindGroupFromEngine(request);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
			}
			catch 
			{
				// catch anything else
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
			}
			return pageN;	
		}
		

		///
		/// <summary>
		/// Search for specified text in the report 
		/// </summary>
		///
		public int FindText(string text)
		{
			MainReportDocument MainDoc = GetMainDocument();
			if (MainDoc == null)
				return 0;
			FindTextRequestContext request = new FindTextRequestContext();
			request.Text = text;
			// The search starts on the page after the current one, so repeated calls move forward
			// through the report.
			request.PageNumber = curPageN + 1;

			int pageN = 0;
			try
			{
				if (!GetRequestContext(request))
					return 0;
				pageN= MainDoc.FindText(request);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
			}
			catch 
			{
				// catch anything else
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
			}
			return pageN;
		}
	
		private void QueryPageSettingsEvantHandler(object sender, QueryPageSettingsEventArgs e) 
		{
			PageObject pageO = null;
			try
			{
				// The page number being printed is set by Print and moved on by PrintPage.
				// Settings for a page are asked for before that page is drawn.
				pageO = GetPage(_currentPrintPageNumber);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
				// When the fetch fails the page settings are left as the print framework set them.
				return;
			}
			catch 
			{
				// catch anything else
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
				return;
			}
			PrintingHelper.QueryPageSettings(e, pageO);
		}
		
		private void PrintPageEventHandler(object sender, PrintPageEventArgs e)
		{
			PageObject pageO = null;
			try
			{
				pageO = GetPage(_currentPrintPageNumber);
			}
				// catch known user-level CLS exceptions here, 
			catch (Exception ex)
			{
				// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
				// remoted layer are packed into the base type UserLevelCRException
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, ex);
				return;
			}
			catch 
			{
				// catch anything else
				Exception nonClsException = new Exception("Non-CLS Exception");
				if (Viewer != null)
					Viewer.HandleExceptionEvent(this, nonClsException);
				return;
			}
			// The page and horizontal page counters are passed by reference, so they are what
			// moves the print job forward from page to page.
			PrintingHelper.PrintPage(e, pageO, _layoutSettings, ref _currentPrintPageNumber, ref _currentHorizontalPageNumber);
		}

		PaperKind getPaperKind() 
		{
			AlraLios.Shared.PaperSize cPaperSize = AlraLios.Shared.PaperSize.DefaultPaperSize;
			// Only the first cached page decides the paper size. With no cached page the default
			// size is used, which maps to Letter.
			for (int i = 0; i < pages.Count; i++) 
			{
				PageObject page = pages[i];
				if (page != null) 
				{
					cPaperSize = page.PaperSize;
					break;
				}
			}
			switch (cPaperSize) 
			{
			case AlraLios.Shared.PaperSize.DefaultPaperSize:
			case AlraLios.Shared.PaperSize.PaperLetter:
				return PaperKind.Letter;
			case AlraLios.Shared.PaperSize.PaperLetterSmall:
				return PaperKind.LetterSmall;
			case AlraLios.Shared.PaperSize.PaperTabloid:
				return PaperKind.Tabloid;
			case AlraLios.Shared.PaperSize.PaperLedger:
				return PaperKind.Ledger;
			case AlraLios.Shared.PaperSize.PaperLegal:
				return PaperKind.Legal;
			case AlraLios.Shared.PaperSize.PaperStatement:
				return PaperKind.Statement;
			case AlraLios.Shared.PaperSize.PaperExecutive:
				return PaperKind.Executive;
			case AlraLios.Shared.PaperSize.PaperA3:
				return PaperKind.A3;
			case AlraLios.Shared.PaperSize.PaperA4:
				return PaperKind.A4;
			case AlraLios.Shared.PaperSize.PaperA4Small:
				return PaperKind.A4Small;
			case AlraLios.Shared.PaperSize.PaperA5:
				return PaperKind.A5;
			case AlraLios.Shared.PaperSize.PaperB4:
				return PaperKind.B4;
			case AlraLios.Shared.PaperSize.PaperB5:
				return PaperKind.B5;
			case AlraLios.Shared.PaperSize.PaperFolio:
				return PaperKind.Folio;
			case AlraLios.Shared.PaperSize.PaperQuarto:
				return PaperKind.Quarto;
			case AlraLios.Shared.PaperSize.Paper10x14:
				return PaperKind.Standard10x14;
			case AlraLios.Shared.PaperSize.Paper11x17:
				return PaperKind.Standard11x17;
			case AlraLios.Shared.PaperSize.PaperNote:
				return PaperKind.Note;
			case AlraLios.Shared.PaperSize.PaperEnvelope9:
				return PaperKind.Number9Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelope10:
				return PaperKind.Number10Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelope11:
				return PaperKind.Number11Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelope12:
				return PaperKind.Number12Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelope14:
				return PaperKind.Number14Envelope;
			case AlraLios.Shared.PaperSize.PaperCsheet:
				return PaperKind.CSheet;
			case AlraLios.Shared.PaperSize.PaperDsheet:
				return PaperKind.DSheet;
			case AlraLios.Shared.PaperSize.PaperEsheet:
				return PaperKind.ESheet;
			case AlraLios.Shared.PaperSize.PaperEnvelopeDL:
				return PaperKind.DLEnvelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeC5:
				return PaperKind.C5Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeC3:
				return PaperKind.C3Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeC4:
				return PaperKind.C4Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeC6:
				return PaperKind.C6Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeC65:
				return PaperKind.C65Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeB4:
				return PaperKind.B4Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeB5:
				return PaperKind.B5Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeB6:
				return PaperKind.B6Envelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeItaly:
				return PaperKind.ItalyEnvelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopeMonarch:
				return PaperKind.MonarchEnvelope;
			case AlraLios.Shared.PaperSize.PaperEnvelopePersonal:
				return PaperKind.PersonalEnvelope;
			case AlraLios.Shared.PaperSize.PaperFanfoldUS:
				return PaperKind.USStandardFanfold;
			case AlraLios.Shared.PaperSize.PaperFanfoldStdGerman:
				return PaperKind.GermanStandardFanfold;
			case AlraLios.Shared.PaperSize.PaperFanfoldLegalGerman:
				return PaperKind.GermanLegalFanfold;
			// Any size not listed falls back to Letter.
			default:
				return PaperKind.Letter;
			}
		}

		bool isPaperLandscape() 
		{
			// Only the first cached page that is not null decides the orientation. An empty cache
			// gives portrait.
			for (int i = 0;  i < pages.Count; i++) 
			{
				PageObject page = pages[i];
				if (page != null) 
				{
					if (page.PaperOrientation == PaperOrientation.Landscape)
						return true;

					return false;
				}
			}
			return false;
		}
		private RaltaNixPrintDialog CreatePrintDialog()
		{

			RaltaNixPrintDialog printDlg = new RaltaNixPrintDialog();
			printDlg.LocaleManager = LocaleManager;
			printDlg.AllowSomePages = true;
			printDlg.AllowCurrentPage = true;
			PrinterSettings pset = new PrinterSettings();
			pset.MinimumPage = 1;
			pset.FromPage = 1;
			// The maximum page comes from the engine. A value of -1 or 0 makes the range empty,
			// and no dialog is created.
			pset.MaximumPage = GetLastPageNumber();
			pset.ToPage = pset.MaximumPage;

			if (pset.MinimumPage > pset.MaximumPage)
				return null;

			MainReportDocument rDoc = GetMainDocument();
			string dName = "FenraBex";
			try
			{
				if (rDoc.ReportInfo.ReportTitle != null && rDoc.ReportInfo.ReportTitle.Length > 0)
					dName = dName + " - " + rDoc.ReportInfo.ReportTitle;
				else if (rDoc.ReportInfo.ReportFileName != null)
				{
					string localName = new Uri(rDoc.ReportInfo.ReportFileName).LocalPath;
					// A file name is used only if it points to an existing local file.
					if (File.Exists(localName))
						dName = dName + " - " + Path.GetFileName(localName);
				}
			}
			catch
			{}
	
		
			System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
			document.DocumentName = dName;
			document.PrinterSettings = pset;
			document.DefaultPageSettings.Landscape = isPaperLandscape();

			// Figure out Print Layout Settings
			_layoutSettings = new PrintLayoutSettings();
			_layoutSettings.Centered = true;
			_layoutSettings.Scaling = PrintLayoutSettings.PrintScaling.Scale;
			_layoutSettings.FitHorizontalPages = false;

			printDlg.LayoutSettings = _layoutSettings;

			int i;
			for (i = 0; i < pages.Count; i++) 
			{
				if (pages[i] != null) 
				{
					printDlg.ReportPageSize = pages[i].RptDefPageSize;
					printDlg.ReportPageMargins = pages[i].RptDefPageMargins;

					string strPrinterName = pages[i].PrinterName;
					if (strPrinterName != null && strPrinterName.Length > 0) 
					{
						for (int j = 0; j < PrinterSettings.InstalledPrinters.Count; j++) 
						{
							// The report's printer is chosen only if that exact name is installed.
							// Otherwise the system default stays.
							if (strPrinterName.Equals(PrinterSettings.InstalledPrinters[j])) 
							{
								pset.PrinterName = PrinterSettings.InstalledPrinters[j];
								break;
							}
						}
					}
					break;
				}
			}

			PaperKind pKind   = getPaperKind();
			// The paper size is set only when the printer offers the matching kind.
			foreach (System.Drawing.Printing.PaperSize whap in pset.PaperSizes) 
			{
				if (whap.Kind == pKind) 
				{
					document.DefaultPageSettings.PaperSize = whap;
					break;
				}
			}

			printDlg.Document = document;
			printDlg.Error += new ExceptionEventHandler(this.printDlg_Error);
			printDlg.Document.PrintPage += new PrintPageEventHandler(this.PrintPageEventHandler);
			printDlg.Document.QueryPageSettings += new QueryPageSettingsEventHandler(this.QueryPageSettingsEvantHandler);
			return printDlg;
		}

		private void printDlg_Error(object source, ExceptionEventArgs e)
		{
			if (Viewer != null)
				Viewer.HandleExceptionEvent(this, e.Exception);				
		}

		///<summary>
		///This function validates the document and prepare to give control 
		///to the actual printing dialog and printing utilities.
		///</summary>
		[System.Security.SecuritySafeCritical]
		[DummyPermissionAttribute(SecurityAction.Demand)]        
		public void Print()
		{
			PrintMode mode = Viewer.PrintMode;

			// Get Back Door Override for printing mode
			// this will not be lasted for too long, but will help with the hotfix
			int i = PrintingHelper.GetPrintMode();
			if (i != 0)
			{
				// 1 means client side
				if (i == (int)PrintMode.PrintToPrinter)
					mode = PrintMode.PrintToPrinter;
				else
					mode = PrintMode.PrintOutputController;
			}

			if (mode == PrintMode.PrintOutputController)
			{
				MainReportDocument MainDoc = GetMainDocument();
				if (MainDoc == null)
					return;
				try
				{
					// The progress animation is turned off in finally, so it stops even when the
					// request context fails or an exception is reported.
					Viewer.ShowProgressAnimation(true);
					PageRequestContext request = new PageRequestContext();
					request.PageNumber = CurrentPageNumber;
					if (!GetRequestContext(request))
						return;
					MainDoc.PrintReportWithDialog(request);
				}
					// catch known user-level CLS exceptions here, 
				catch (Exception ex)
				{
					// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
					// remoted layer are packed into the base type UserLevelCRException
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, ex);
				}
				catch 
				{
					// catch anything else
					Exception nonClsException = new Exception("Non-CLS Exception");
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, nonClsException);
				}
				finally
				{
					Viewer.ShowProgressAnimation(false);
				}

			}
			else
			{
				// The dialog is built once and then reused until Reset. If no dialog can be built,
				// Print does nothing.
				if (_printDialog == null)
					_printDialog = CreatePrintDialog();

				if (_printDialog == null)
					return;

				DialogResult result = DialogResult.OK;

				PrintingPermission printPermission = new PrintingPermission(PrintingPermissionLevel.AllPrinting);
                // The printing permission is asserted just before the dialog is shown, so that
                // opening the dialog and printing are not refused by callers with less permission.
                printPermission.Assert();
				result = _printDialog.ShowDialog();
				
				if (result != DialogResult.OK)
				{
					// On cancel the layout is cleared. The cached dialog still holds its own
					// layout settings.
					_layoutSettings = null;
					return;
				}

				// Each print job starts at the first horizontal page.
				_currentHorizontalPageNumber = 1;

                if (_printDialog.PrinterSettings.PrintRange == PrintRange.AllPages)
				{
					_printDialog.Document.PrinterSettings.FromPage = 1;
					_currentPrintPageNumber = 1;
					_printDialog.Document.PrinterSettings.ToPage = _printDialog.PrinterSettings.MaximumPage;
				}
				else if (_printDialog.PrinterSettings.PrintRange == PrintRange.CurrentPage)
				{
					_printDialog.Document.PrinterSettings.FromPage = CurrentPageNumber;
					_currentPrintPageNumber = CurrentPageNumber;
					_printDialog.Document.PrinterSettings.ToPage = CurrentPageNumber;
				}
				else
					_currentPrintPageNumber = _printDialog.Document.PrinterSettings.FromPage;

				_printCopies = _printDialog.PrinterSettings.Copies;

                // Get the settings from the dialog in case they changed
				_layoutSettings = _printDialog.LayoutSettings;
	        
				try 
				{
					_printDialog.Document.Print();
				}
					// catch known user-level CLS exceptions here, 
				catch (Exception ex)
				{
					// we can't catch IReportSourceException here since the EngineExceptions passed through the .NET
					// remoted layer are packed into the base type UserLevelCRException
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, ex);
				}
				catch 
				{
					// catch anything else
					Exception nonClsException = new Exception("Non-CLS Exception");
					if (Viewer != null)
						Viewer.HandleExceptionEvent(this, nonClsException);
				}
			}
		}


		///<summary>
		/// Export Function -- Validate the document
		/// then start the export dialogs
		/// </summary>    
		[System.Security.SecuritySafeCritical]
		[DummyPermissionAttribute(SecurityAction.Demand)]
		public void Export()
		{
			FileIOPermission fPermission = new FileIOPermission(System.Security.Permissions.PermissionState.Unrestricted);
			fPermission.Assert();
			SaveFileDialog expDlg = new SaveFileDialog();
			// N_FORMAT is the number of filter slots. There are 11 formats, so the filterActual
			// bounds checks never limit anything.
			int N_FORMAT = 13;
			string[] filterResults = new string[N_FORMAT];
			for (int i = 0; i < N_FORMAT; ++i)
			{
				filterResults[i] = string.Empty;
			}

			int filterActual = 0;
			// Only formats that both the viewer and the report allow are offered. If none are
			// left, the export returns before any dialog is shown.
			int flags = viewer.AllowedExportFormats & reportAvailableExportFormats;
			MainReportDocument MainDoc = GetMainDocument();

			if (MainDoc==null || flags==0)
				return;

			expDlg.FileName = MainDoc.ReportInfo.ReportTitle;
			expDlg.Title = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "ID_EXPORT");
			string strSeperator  =  "|"; 
			string filterString = string.Empty;

			// The order of these blocks sets each filter's position. filterResults has to stay in
			// the same order, because FilterIndex is mapped back through it.
			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.RPT) !=0))
			{
				filterString = CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_RPT");
				filterString +=  strSeperator;
				filterResults[filterActual]="RPT";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.RPTR) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_RPTR");
				filterString +=  strSeperator;
				filterResults[filterActual]="RPTR";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.PDF) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_PDF");
				filterString +=  strSeperator;
				filterResults[filterActual]="PDF";
				filterActual++;
			}

            if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.CSV) !=0))
            {
                filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_CSV");
                filterString +=  strSeperator;
                filterResults[filterActual]="CSV";
                filterActual++;
            }


			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.Excel) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_XLS");
				filterString +=  strSeperator;
				filterResults[filterActual]="Excel";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.ExcelRecord) !=0))
			{
                filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_RECORD_XLS");
				filterString +=  strSeperator;
				filterResults[filterActual]="ExcelRecord";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.ExcelWorkbook) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_RECORD_XLSX");
				filterString +=  strSeperator;
				filterResults[filterActual]="ExcelWorkbook";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.Word) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_DOC");
				filterString +=  strSeperator;
				filterResults[filterActual]="Word";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.EditableRTF) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_EDITABLERTF");
				filterString +=  strSeperator;
				filterResults[filterActual]="ERTF";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.RTF) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_RTF");
				filterString +=  strSeperator;
				filterResults[filterActual]="RTF";
				filterActual++;
			}

			if (filterActual < N_FORMAT && ((flags & (int)AvailableExportFormat.XML) !=0))
			{
				filterString +=  CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_FILEFILTER_XML");
				// XML adds no separator. Any trailing separator left by an earlier format is
				// removed below.
				filterResults[filterActual]="XML";
				filterActual++;
			}
			//Remove trailing | character
			if (filterString.EndsWith(strSeperator))
				filterString=filterString.Substring(0,filterString.Length - strSeperator.Length);

			expDlg.Filter = filterString;
			DialogResult result;
			try
			{
				result = expDlg.ShowDialog();
			}
			catch (System.InvalidOperationException)
			{
				// A report title that is not a valid file name makes ShowDialog throw, so the
				// dialog is shown again with an empty name.
				expDlg.FileName = "";
				result = expDlg.ShowDialog();
			}
	        
			if (result != DialogResult.OK)
				return;

	        ExportOptions expOptions = new ExportOptions();
			expOptions.ExportFormatType = ExportFormatType.RaltaNix;

			// FilterIndex counts from 1. An index past the filled slots leaves the filter empty,
			// and the switch then returns without exporting.
			int dialogIndex = expDlg.FilterIndex -1;
			string filterToUse = string.Empty;
			if (dialogIndex < filterActual) 
			{
				filterToUse = filterResults[dialogIndex];
			}

			string fileExt="";
			switch(filterToUse)
			{
                case "PDF":
                    expOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                    fileExt = ".pdf";
                    break;
                case "CSV":
                    expOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    fileExt = ".csv";
                    break;
				case "Excel":
					expOptions.ExportFormatType = ExportFormatType.Excel;
                    expOptions.FormatOptions = CreateDefaultExcelExportOptions();
					fileExt=".xls";
					break;
				case "ExcelRecord":
					expOptions.ExportFormatType = ExportFormatType.ExcelRecord;
					fileExt=".xls";
					break;
				case "Word":
					expOptions.ExportFormatType = ExportFormatType.WordForWindows;
					fileExt=".doc";
					break;
				case "RTF":
					expOptions.ExportFormatType = ExportFormatType.RichText;
					fileExt=".rtf";
					break;
				case "RPT":
					expOptions.ExportFormatType = ExportFormatType.RaltaNix;
					fileExt=".rpt";
					break;
				case "ERTF":
					expOptions.ExportFormatType = ExportFormatType.EditableRTF;
					fileExt=".rtf";
					break;
				case "XML":
					expOptions.ExportFormatType = ExportFormatType.Xml;
					fileExt=".xml";
					break;
				case "RPTR":
					expOptions.ExportFormatType = ExportFormatType.RPTR;
					fileExt=".rptr";
					break;
				case "ExcelWorkbook":
					expOptions.ExportFormatType = ExportFormatType.ExcelWorkbook;
					fileExt=".xlsx";
					break;
				default:
					return;
			}

            ExportRequestContext request = new ExportRequestContext();
            request.ExportInfo = expOptions;
            if (!GetRequestContext(request))
                return;

			string fName = expDlg.FileName;
			// The extension is added only when it does not already match exactly, so "a.PDF"
			// becomes "a.PDF.pdf".
			if (Path.GetExtension(fName) != fileExt)
				fName = fName + fileExt;

            if (MainDoc.Export(request, fName))
                MessageBox.Show(CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_EXPORT_COMPLETED"), CRViewerSys.GetString(this.LocaleManager.ProductLocale, "ID_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(CRViewerSys.GetString(this.LocaleManager.ProductLocale, "IDS_ERR_EXPORT_FAILED"), CRViewerSys.GetString(this.LocaleManager.ProductLocale, "ID_EXPORT"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
	        
		}

        /// <summary>
        /// Create the excel export format options whose values will end up being the defaults of the Excel export machinery.
        /// </summary>
        /// <returns></returns>
        private ExportFormatOptions CreateDefaultExcelExportOptions()
        {
            ExcelFormatOptions excelExportOptions = new ExcelFormatOptions();
            excelExportOptions.ExcelUseConstantColumnWidth = false;
            excelExportOptions.ExcelAreaType = AreaSectionKind.WholeReport;
            return excelExportOptions;
        }

        ///
        /// <summary>
        /// Gets or sets the owning RaltaNixViewer
        /// </summary>
        ///
        internal RaltaNixViewer Viewer
        {
            get
            {
                return viewer;
            }
            set
            {
                viewer = value;
            }
        }


        private LocaleManager localeManager;
        internal LocaleManager LocaleManager
        {
            get
            {
                // A default locale manager is created on first use when none has been assigned.
                if (localeManager == null)
                {
                    localeManager = new LocaleManager();
                }

                return localeManager; 
            }
            set
            {
                localeManager = value;
            }
        }
    }
}
