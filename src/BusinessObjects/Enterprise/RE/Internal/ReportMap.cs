/*
 * Wraps a COM report map and offers two ways into its tree: a node looked up by path, and the
 * top-level structure as a ReportMapNodes collection. Both wrap the COM results, keep null as null
 * and turn COMExceptions into REExceptions.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IReportMap">
/// 
/// A container for the Report Map
/// 
/// </summary>
internal class ReportMap : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReportMap
{
  #region Internal Representation
  private IReportMap m_Impl;
  internal IReportMap Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal ReportMap(IReportMap impl)
  {
    m_Impl = impl;
  }

  ~ReportMap()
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

  #region IReportMap Members

  public BusinessObjects.Enterprise.RE.IReportMapNode GetNodeFromPath(string path) 
  {
    try 
    {
      // The path string goes to COM unchanged, and the COM side decides what path syntax it
      // accepts.
      IReportMapNode node = m_Impl.GetNodeFromPath(path);
      if (node == null) return null;
      else return new ReportMapNode(node);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public IReportMapNodes Structure {
    get { 
      try 
      {
        ITreeNodes nodes = m_Impl.Structure;
        // Wrapping the ITreeNodes as ReportMapNodes rather than TreeNodes makes its indexer return
        // ReportMapNode items.
        if (nodes == null) return null;
        else return new ReportMapNodes(nodes);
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
