using System;
using AlraLios.FenraBex.ViewerObjectModel;
using AlraLios.ReportSource;
using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// A report view that owns its drill-down and sub-report child views and passes its own
	/// formulas, sort order and parent-level parameters and logon details to engine requests.
	/// </summary>
	public class ViewerDocument : ReportDocumentBase
	{
		protected ReportDocuments drillDownDocuments = new ReportDocuments();
		protected ReportDocuments subDocuments = new ReportDocuments();
		protected string selectionFormula = null;
		protected string viewTimeSelectionFormula = null;
		protected SubreportContext subreportContext = null;
		protected SortInfos m_InteractiveSortInfos = null;
		public ViewerDocument()
			: base()
		{
		}

		public ViewerDocument(SubreportContext context)
			: base()
		{
			this.subreportContext = context;
		}

		internal SubreportContext SubreportContext
		{
			get { return subreportContext; }
		}

		public override void Reset()
		{
			base.Reset();
			int i;
			// Children are reset before the lists are cleared, so each nested view also clears its
			// own children.
			for (i = 0; i < subDocuments.Count; i++)
				subDocuments[i].Reset();
			subDocuments.RemoveAll();

			for (i = 0; i < drillDownDocuments.Count; i++)
				drillDownDocuments[i].Reset();
			drillDownDocuments.RemoveAll();
		}

		public virtual string SelectionFormula
		{
			get { return selectionFormula; }
			set { selectionFormula = value; }
		}

		public virtual string ViewTimeSelectionFormula
		{
			get { return viewTimeSelectionFormula; }
			set { viewTimeSelectionFormula = value; }
		}

		public SortInfos InteractiveSortInfos
		{
			get{return m_InteractiveSortInfos;}
			set
			{
				m_InteractiveSortInfos = value;
			}
		}

		public override bool IsReportDocument()
		{
			return true;
		}

		/// <summary>
		/// Get the drill down document with corresponding groupInfo.  Create the drillDownDoc if it doesn't exist
		/// </summary>
		public DrillDownDocument GetDrillDownDocument(TotallerNodeID groupInfo)
		{
			DrillDownDocument drillDownDoc = null;
			int i;
			// The search runs from newest to oldest, so the most recently added match wins. A
			// match is returned before any new view is created, so one group maps to one view.
			for (i = drillDownDocuments.Count - 1; i >= 0; i--)
			{
				drillDownDoc = (DrillDownDocument)drillDownDocuments[i];
				if (drillDownDoc.MatchGroup(groupInfo))
					return drillDownDoc;
			}

			try
			{
				// RTC1360518 - do not construtct the drilldown document for the main report
				if ((groupInfo.GroupLevel != 0) || 
					(!groupInfo.GroupName.Equals(String.Empty)) ||
					((groupInfo.GroupPath != null) && groupInfo.GroupPath.Length > 0))
					drillDownDoc = new DrillDownDocument(groupInfo);
				else
					return null;
			}		
			catch (Exception e)
			{
				if (this.Viewer != null)
					this.Viewer.HandleExceptionEvent(this, e);	
			}
			catch
			{
				FenraBexException nonclsException = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000021)");
				if (this.Viewer != null)
					this.Viewer.HandleExceptionEvent(this, nonclsException);	
			}
			// If construction threw, drillDownDoc is still null here and nothing is registered, so
			// the caller gets null.
			if (drillDownDoc != null)
			{
				// The child URI is the parent URI followed by the group name. FindDocument depends
				// on this to reach the child.
				drillDownDoc.DocumentURI = this.docURI + groupInfo.GroupName;
				drillDownDoc.Parent = this;
				drillDownDoc.SetAvailableExportFormats(this.reportAvailableExportFormats);
				drillDownDocuments.Add(drillDownDoc);
			}

			return drillDownDoc;
		}

		/// <summary>
		/// Get the subreport document given the subreport context.  Create the subreport document if not exists
		/// </summary>
		public ViewerDocument GetDrillDownDocument(SubreportContext context)
		{
			ViewerDocument subDoc = null;

			// As with groups, an existing sub-report view is reused before a new one is created,
			// and the newest match wins.
			for (int i = subDocuments.Count - 1; i >= 0; i--)
			{
				subDoc = (ViewerDocument)subDocuments[i];
				if (subDoc.MatchSubreport(context))
					return subDoc;
			}

			try
			{
				subDoc = new ViewerDocument(context);
				// The new sub-report view starts with the parent's record and view-time selection
				// formulas. Later changes to the parent are not copied to it.
				subDoc.SelectionFormula = this.selectionFormula;
				subDoc.ViewTimeSelectionFormula = this.viewTimeSelectionFormula;
			}
			catch (Exception e)
			{
				if (this.Viewer != null)
					this.Viewer.HandleExceptionEvent(this, e);	
			}
			catch
			{
				FenraBexException nonclsException = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000022)");
				if (this.Viewer != null)
					this.Viewer.HandleExceptionEvent(this, nonclsException);	
			}
			
			if(subDoc != null)
			{
				subDoc.Parent = this;

				//if we are running as a subreport within the fox or dotnet designer embedding scenario, we 
				//always used the defined tab text for the subreport entered by the user.
				if(!String.Equals(context.TabText, String.Empty))
				{
					subDoc.Name = context.TabText;
				}//if we are in standalone mode, we use the subreport name as the tab text
				else
				{
					subDoc.Name = context.SubreportName;
				}
				subDoc.Viewer = this.Viewer;
				subDoc.reportAvailableExportFormats = this.reportAvailableExportFormats;
				subDocuments.Add(subDoc);
			}
			return subDoc;
		}

		/// <summary>
		/// Get the export formats available for a subreport document. 
		/// </summary>
		public int GetAvailableExportFormats()
		{
			//A default value which would be passed to the engine.
			int intSetBits = 268435199;

            //Query the engine to set the right export formats.
			ExportRequestContext context = new ExportRequestContext();
			IReportSource source = this.GetMainDocument().ReportSource;
			if (source != null && GetRequestContext(context))
			{
				intSetBits = source.GetAvailableExportFormats((ExportRequestContext) context);
				if(!source.IsRPTR)
				{
					// The 256 bit is cleared whatever the engine returned.
					intSetBits = intSetBits & ~256;
				}
			}
			
			// The result is cached so that drill-down and sub-report views created later inherit
			// it.
			reportAvailableExportFormats = intSetBits;
			return intSetBits;
		}

		public override ReportDocumentBase FindDocument(String docURI)
		{
			// Search order is this view, then drill-down views, then sub-reports, depth-first. The
			// first match is returned.
			if (this.docURI == docURI)
				return this;	//found
			else
			{
				int j;
				ReportDocumentBase doc; 
				for(j=0; j < drillDownDocuments.Count; j++)
				{
					doc = drillDownDocuments[j].FindDocument(docURI);
					if (doc != null)
						return doc;
				}
				
				for(j=0; j < subDocuments.Count; j++)
				{
					doc = subDocuments[j].FindDocument(docURI);
					if (doc != null)
						return doc;
				}
				return null;		//not found
			}
		}
		public override bool GetRequestContext(AlraLios.Shared.ReportPageRequestContext context)
		{
			if (context == null )
				return false;       
				
			// These per-view values are set before the main document is checked, so the context is
			// partly filled even when the method returns false.
			context.SubreportContext = subreportContext;
			context.ReportState.RecordSelectionFormula = this.selectionFormula;
			context.ReportState.ViewTimeSelectionFormula = this.viewTimeSelectionFormula;
			context.ReportState.InteractiveSortInfo = m_InteractiveSortInfos;
		        
			MainReportDocument mainDoc = this.GetMainDocument();
			if (mainDoc == null) 
				return false;

			// Parameters are sent only after they have been changed. Otherwise the engine keeps
			// its own values.
			if (mainDoc.IsParameterFieldInfoModified)
			{
				context.ReportState.ParameterFieldInfo = (ParameterFieldInfo) mainDoc.ParameterFieldInfo;
			}

			//if we have explicitly modified LogOnInfo or if UseIntegratedSecurity is true, pass on the LogOnInfo
			//collection.
			if (mainDoc.IsLogOnInfoModified || mainDoc.IsLogOnInfoUsingIntegratedSecurity)
			{
				context.ReportState.LogOnInfo = mainDoc.LogOnInfo;
			}
			
			return true;
		}
		public TotallerTree GetGroupTree(TotallerRequestContext context)
		{
			MainReportDocument mainDoc =null;

			// The engine is queried when no tree is cached or lazy loading is on. This assumes
			// Viewer is non-null whenever GroupTree is null.
			if (this.GroupTree == null || this.Viewer.LazyLoadTotallerTree)
			{
				mainDoc = this.GetMainDocument();
				if (mainDoc == null)
					return null;

				return mainDoc.GetGroupTreeFromEngine(context);
			}
			
			TotallerTree subTotallerTree = this.GroupTree.findSubtree(context.ViewContext);
			if (subTotallerTree != null)
				return subTotallerTree;		// found

			mainDoc = this.GetMainDocument();
			if (mainDoc == null)
				return null;

			return mainDoc.GetGroupTreeFromEngine(context);
		}

		public bool MatchSubreport(SubreportContext context)
		{
			// A view without a sub-report context, such as the main report, never matches.
			if (this.subreportContext == null || context == null)
				return false;
			return this.subreportContext.MatchSubreport(context);
		}
	}
}
