/*
 * Specializes TreeNodes for report map nodes: lookup by position casts each COM item to
 * IReportMapNode and wraps it as a ReportMapNode. It reuses the base class's COM handle, Count,
 * enumeration and Dispose.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System.Runtime.InteropServices;

/// <summary container="ReportMapNodes  class container">
/// 
/// Collection of Report Map nodes
/// 
/// </summary>
internal class ReportMapNodes : TreeNodes , IReportMapNodes 
{
  #region constructor and destructor
  
  internal ReportMapNodes(ITreeNodes impl) : base (impl)
  {}

  
  ~ReportMapNodes()
  {
    // The base finalizer runs after this one and calls Dispose again, which does nothing once
    // m_Impl is null.
    Dispose();
  }

  
  #endregion

  #region Item method and properties

  private BusinessObjects.Enterprise.RE.IReportMapNode GetItem(object vtIndex) 
  {
    try 
    {
      // The cast throws InvalidCastException if the COM item lacks IReportMapNode.
      IReportMapNode item = (IReportMapNode) m_Impl.Item(vtIndex);
      if (item == null) return null;
      else return new ReportMapNode(item);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }
  
  /// <summary>
  /// The new modifier hides the base method, so calls through a TreeNodes reference still get plain
  /// TreeNode items.
  /// </summary>
  new public BusinessObjects.Enterprise.RE.IReportMapNode ItemByIndex(int index)
  {
    BusinessObjects.Enterprise.RE.IReportMapNode convValue;
  
    convValue = GetItem(index);
    return convValue;
  }
  
  /// <summary>
  /// 
  /// Gets an item
  /// 
  /// </summary>
  new public BusinessObjects.Enterprise.RE.IReportMapNode this[int pos]
  {
    get 
    {
      BusinessObjects.Enterprise.RE.IReportMapNode convValue;
  
      convValue = ItemByIndex(pos);
      return convValue;
    }

  }
  #endregion

}
}
