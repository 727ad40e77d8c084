using System;
using AlraLios.Shared;
using AlraLios.FenraBex.ViewerObjectModel;

namespace AlraLios.Windows.Forms
{
  /// <summary>
  /// This class is the document for drilldown tab.
  /// </summary>
  public class DrillDownDocument : ReportDocumentBase
  {
    protected TotallerNodeID groupInfo = null;
    /// <summary>
    /// This constructor accepts the groupInfo which maps this document to a node in the group totaller tree.
    /// </summary>
    /// <param name="groupInfo">
    /// The TotallerNodeID which maps this document to a node in the group totaller tree 
    /// </param>
    public DrillDownDocument(TotallerNodeID groupInfo)
    {
      this.groupInfo = groupInfo;
      Name = groupInfo.GroupName;
    }

    public TotallerNodeID GroupInfo
    {
      get
      {
        return groupInfo;
      }
      set
      {
        groupInfo = value;
      }
    }					

    public override bool IsDrilldownDocument()
    {
      return true;
    }

    public bool MatchGroup(TotallerNodeID groupInfo)
    {
      return this.groupInfo.matchID(groupInfo);
    }

    public override bool GetRequestContext(ReportPageRequestContext context)
    {
        // Only the group node is set here; the owning report document fills in formulas, sorting,
        // parameters and logon.
        context.ViewContext = this.groupInfo;
	ViewerDocument doc = GetReportDocument();
        return doc.GetRequestContext(context);
    }
		
    public void SetAvailableExportFormats(int exportFormats)
    {
      reportAvailableExportFormats = exportFormats;
    }
  }

  /// <summary>
  /// This class is the document for main report tab and subreport tab.
  /// </summary>
  public class ViewerDocument : ReportDocumentBase
  {
    protected ReportDocuments drillDownDocuments = new ReportDocuments();
    protected ReportDocuments subDocuments = new ReportDocuments();
    // when a document object is created to represent a subreport we set the selectionFormula portion of the reportState object
    // with a predefined default value.
    protected string selectionFormula = null;
    // similarly, this variable is for that part of the selection formula that is computed at viewtime based on data supplied 
    // to the viewer at viewtime.
    protected string viewTimeSelectionFormula = null;
    protected SubreportContext subreportContext = null;
    protected SortInfos m_InteractiveSortInfos = null;

    /// <summary>
    /// default public constructor.
    /// </summary>
    public ViewerDocument()
    {
    }

    /// <summary>
    /// This constructor accepts the context that maps this document to a subreport.
    /// </summary>
    /// <param name="context">The SubreportContext object that maps this subreport to the main report document</param>
    public ViewerDocument(SubreportContext context)
    {
      subreportContext = context;
    }
    
    internal SubreportContext SubreportContext
    {
      get
      {
        return subreportContext;
      }
    }

    /// <summary>
    /// overriden from class ReportDocument.
    /// </summary>
    public override void Reset()
    {
      base.Reset();

      // Children are reset before removal so nested drilldown and subreport documents are cleared
      // too.
      for (int i = 0; i < subDocuments.Count; i++)
        subDocuments[i].Reset();
      subDocuments.RemoveAll();
      for (int i = 0; i < drillDownDocuments.Count; ++i)
        drillDownDocuments[i].Reset();
      drillDownDocuments.RemoveAll();
    }

    public virtual string SelectionFormula
    {
      get
      {
        return selectionFormula;
      }
      set
      {
        selectionFormula = value;
      }
    }

    public virtual string ViewTimeSelectionFormula
    {
      get
      {
        return viewTimeSelectionFormula;
      }
      set
      {
        viewTimeSelectionFormula = value;
      }
    }


    public SortInfos InteractiveSortInfos
    {
      get { return m_InteractiveSortInfos; }
      set { m_InteractiveSortInfos = value; }
    }
    /// <summary>
    /// this is how the rest of the viewer can tell that this is dealing with a top level document.
    /// </summary>
    /// <returns>always true</returns>
    public override bool IsReportDocument()
    {
      return true;
    }

    /// <summary>
    /// retrieve the approapriate drilldown document given the totallerNodeID.
    /// </summary>
    /// <param name="groupInfo">TotallerNodeID</param>
    /// <returns>DrillDownDocument</returns>
    public DrillDownDocument GetDrillDownDocument(TotallerNodeID groupInfo)
    {
      DrillDownDocument doc = null;

      // Searches newest to oldest and reuses a cached document, so one group node gets only one
      // drilldown tab.
      for (int i = drillDownDocuments.Count - 1; i >= 0; --i)
      {
        doc = (DrillDownDocument) drillDownDocuments[i];
        if (doc.MatchGroup(groupInfo))
          return doc;
      }
      try{
          // A new drilldown document is made only for a node with a nonzero level, a non-empty
          // name or a non-empty path; for any other node this returns null and nothing is cached.
          if(groupInfo.GroupLevel != 0 || !groupInfo.GroupName.Equals(string.Empty) || (groupInfo.GroupPath != null && groupInfo.GroupPath.Length != 0))
                doc = new DrillDownDocument(groupInfo);
          else
                return null;
      }catch(Exception e)
      {
           // With no Viewer the exception is swallowed; doc then stays null, nothing is added and
           // null is returned.
           if(this.Viewer != null)
              Viewer.HandleExceptionEvent(this, e);
      }catch
      {
            FenraBexException ex = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000021)");
                    
            if(this.Viewer != null)
                  Viewer.HandleExceptionEvent(this, ex);

      }               
      if (doc != null)
      {
        // The URI is the parent URI followed by the group name, which lets FindDocument reach this
        // tab from the main document.
        doc.DocumentURI = docURI + groupInfo.GroupName;
        doc.Parent = this;
        // Inherits the parent's cached export formats instead of asking the engine again.
        doc.SetAvailableExportFormats(reportAvailableExportFormats);
        drillDownDocuments.Add(doc);
      }
      return doc;
    }

    /// <summary>
    /// retrieve the approapriate subreport document given the SubreportContext.
    /// </summary>
    /// <param name="context">SubreportContext</param>
    /// <returns>ViewerDocument</returns>
    public ViewerDocument GetDrillDownDocument(SubreportContext context)
    {
      ViewerDocument doc = null;

      for (int i = subDocuments.Count - 1; i >= 0; --i)
      {
        doc = (ViewerDocument) subDocuments[i];
        if (doc.MatchSubreport(context))
          return doc;
      }
      try{
            doc = new ViewerDocument(context); 
            // A subreport tab starts with the parent's record and view-time selection formulas.
            doc.SelectionFormula = selectionFormula;
            doc.ViewTimeSelectionFormula = viewTimeSelectionFormula;
      }catch(Exception e)
      {
           if(this.Viewer != null)
              Viewer.HandleExceptionEvent(this, e);
      }catch
      {
            FenraBexException ex = new FenraBexException("Non-CLS Exception(RCIWINFORMVIEWER00000022)");
                    
            if(this.Viewer != null)
              Viewer.HandleExceptionEvent(this, ex);
      }       
      if (doc != null)
      {
				doc.Parent = this;
				// Falls back to the subreport name when the tab text is empty.
				if(!string.Equals(context.TabText, string.Empty))
				{
					doc.Name = context.TabText;
				}
				else
				{
					doc.Name = context.SubreportName;
				}
        doc.Viewer = this.Viewer;
        // inherit export info from the parent, this is to prevent viewer from 
        // making multiple calls to the engine at GetNextReportTab
        doc.reportAvailableExportFormats = reportAvailableExportFormats; 
        subDocuments.Add(doc);
      }
      return doc;
    }

    /// <summary>
    /// This will return only available from engine and cannot be bigger than what the viewer will allow.
    /// </summary>
    public int GetAvailableExportFormats()
    {
      // Upper bound of what the viewer allows; it is also the result when there is no report
      // source or the request context cannot be built.
      int viewerExportFormats = 268435199;
      
      int availExportFormats = viewerExportFormats;

      ExportRequestContext context = new ExportRequestContext();
      IReportSource ir = this.GetMainDocument().ReportSource;

      try{
        if(ir != null)
        {
          bool bVal = GetRequestContext(context);

          if(bVal) 
          {
            availExportFormats = ir.GetAvailableExportFormats(context);

            if(!ir.IsRPTR)  // do not allow crystal format when viewing a pre-generated document
              availExportFormats = availExportFormats & ~256;
          }
        }
      }catch(Exception)
      {
        // On an engine failure the fallback depends on whether the source is a pre-generated
        // document.
        if(ir != null)
        {
          if (ir.IsRPTR)
            availExportFormats = 268435439;
          else
            availExportFormats = viewerExportFormats;
        }
      }
      //pre-set
      this.reportAvailableExportFormats = availExportFormats;

      return availExportFormats;
    }
    /// <summary>
    /// Searches this document and its drilldown and subreport documents for the document with the given URI.
    /// </summary>
    /// <param name="docURI">The URI of the cached document</param>
    /// <returns>ReportDocumentBase the cached document</returns>
    public override ReportDocumentBase FindDocument(string docURI)
    {
      // Depth-first search: this document, then drilldowns, then subreports; the first match wins.
      if (this.docURI == docURI)
        return this;
      else
      {
        for (int i = 0; i < drillDownDocuments.Count; ++i)
        {
          ReportDocumentBase doc = drillDownDocuments[i].FindDocument(docURI);
          if (doc != null)
            return doc;
        }
        for (int i = 0; i < subDocuments.Count; ++i)
        {
          ReportDocumentBase doc = subDocuments[i].FindDocument(docURI);
          if (doc != null)
            return doc;
        }
        return null;
      }
    }

    public override bool GetRequestContext(ReportPageRequestContext context)
    {
      // The subreport context, formulas and sorting are written before the main document check, so
      // the context can be partly filled even when this returns false.
      if (context == null)
        return false;			
      context.SubreportContext = subreportContext;
      context.ReportState.RecordSelectionFormula = selectionFormula;
      context.ReportState.ViewTimeSelectionFormula = viewTimeSelectionFormula;
      context.ReportState.InteractiveSortInfo = m_InteractiveSortInfos;
      MainReportDocument doc = GetMainDocument();
      if (doc == null)
        return false;

      // Parameters go to the engine only after they have been changed.
      if (doc.IsParameterFieldInfoModified)
      {
        context.ReportState.ParameterFieldInfo = doc.ParameterFieldInfo;			
      }

      if (doc.IsLogOnInfoModified)
      {
       context.ReportState.LogOnInfo = doc.LogOnInfo;
      }
      else if (doc.IsLogOnInfoUsingIntegratedSecurity)
      {
       context.ReportState.LogOnInfo = doc.LogOnInfo;
      }
      return true;
    }

    /// <summary>
    /// Without a local tree, or when the view context has no subtree in it, the tree comes from the
    /// engine through the main document.
    /// </summary>
    public TotallerTree GetGroupTree(TotallerRequestContext context)
    {
      MainReportDocument doc = null;
      // if this document does not have a tree yet
      if (GroupTree == null)
      {
        doc = GetMainDocument();
        if (doc == null)
          return null;
        else
          return doc.GetGroupTreeFromEngine(context);
      }

      // else look for the appropriate group tree in this document's group tree.
      TotallerTree m_tree = GroupTree.findSubtree(context.ViewContext);
      if (m_tree != null)
        return m_tree;

      // otherwise get the appropriate tree from the engine.
      doc = GetMainDocument();
      if (doc == null)
        return null;
      else
        return doc.GetGroupTreeFromEngine(context);
    }

    public bool MatchSubreport(SubreportContext context)
    {
      // A null context on either side never matches, so the main report (no subreport context) is
      // never returned as a subreport tab.
      if (subreportContext == null || context == null)
        return false;
      else
        return subreportContext.MatchSubreport(context);
    }
  } // end of class ViewerDocument
} // end of AlraLios.Windows.Forms
