/*
 * Wraps one COM report map node, giving its description, path, type, HTML anchor name and the
 * report it refers to, along with the tree navigation of a plain node. The navigation members
 * repeat TreeNode's code because this class does not derive from it. Parent and ChildNodes wrap
 * their results as plain TreeNode and TreeNodes, so stepping through them loses the report map
 * members. Every member turns COMExceptions into REExceptions.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="ReportMapNode  class container">
/// 
/// A node in the Report Map Tree
/// 
/// </summary>
internal class ReportMapNode : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReportMapNode
{
  #region Internal Representation
  private IReportMapNode m_Impl;
  internal IReportMapNode Interface
  {
    get { return m_Impl; }
  }

  #endregion

  
  #region constructor and destructor
  
  internal ReportMapNode(IReportMapNode impl)
  {
    m_Impl = impl;
  }

  ~ReportMapNode()
  {
    Dispose();
  }

  
  #endregion
  
  
  #region public IDispose

  /// <summary>
  ///  IDispose method to discard unmanaged memory
  /// </summary>
  public virtual void Dispose() 
  {
    if (m_Impl != null) 
    {
      Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }

  #endregion

  #region IReportMapNode Members

  public BusinessObjects.Enterprise.RE.IReport GetReport() 
  {
    try 
    {
      // A null report stays null; otherwise each call builds a new Report wrapper.
      IReport impl = m_Impl.GetReport();
      if (impl == null) return null;
      else return new Report(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }
  #endregion
#region ITreeNode Members

  public bool IsLeaf {
    get { 
      try
      {
        // IsLeaf maps to the COM Leaf property.
        return m_Impl.Leaf;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.ITreeNode Parent 
  {
    get 
    { 
      try 
      {
        ITreeNode parent = m_Impl.Parent;
        // The parent comes back as a TreeNode, so report-map members such as Path are not
        // reachable on it.
        if (parent == null) return null;
        else return new TreeNode(parent);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public int Index {
    get { 
      try 
      {
        // Index is passed through as COM reports it, and its base is set on the COM side.
        return m_Impl.Index;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.ITreeNodes ChildNodes {
    get { 
      try 
      {
        ITreeNodes rptNodes = m_Impl.ChildNodes;
        // Wrapped as TreeNodes, not ReportMapNodes, so its indexer and enumerator return TreeNode
        // items.
        if (rptNodes == null) return null;
        else return new TreeNodes(rptNodes);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }
  #endregion

  #region IReportMapNode Members

  public string Description 
  {
    get 
    { 
      try 
      {
        return m_Impl.Description;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string Path 
  {
    get 
    { 
      try 
      {
        return m_Impl.Path;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string Type 
  {
    get 
    { 
      try 
      {
        return m_Impl.Type;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string HtmlAnchorName 
  {
    get 
    { 
      try 
      {
        // Maps to the COM HTMLAnchorName property, whose casing differs from the managed name.
        return m_Impl.HTMLAnchorName;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  #endregion
}
}
