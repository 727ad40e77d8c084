/*
 * Wraps a COM collection of tree nodes, exposing a count, lookup by position and enumeration, each
 * of which returns TreeNode wrappers. ItemByIndex and the indexer go through GetItem, which passes
 * the position to the COM Item call as an object. m_Impl is protected so that ReportMapNodes can
 * reuse the same COM handle and supply its own typed lookup.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;
using System.Collections;

/// <summary container="TreeNodes  class container">
/// 
/// Collection of TreeNodes
/// 
/// </summary>
internal class TreeNodes : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.ITreeNodes 
{
  #region Internal Representation
  protected ITreeNodes m_Impl;
  internal ITreeNodes Interface
  {
    get { return m_Impl; }
  }

  #endregion
  
  
  #region constructor and destructor
  
  internal TreeNodes(ITreeNodes impl)
  {
    m_Impl = impl;
  }

  ~TreeNodes()
  {
    Dispose();
  }

  
  #endregion
  
 
  #region Standard Methods
 
  /// <summary>
  /// The COM enumerator's errors are not converted; each raw COM node is wrapped in a TreeNode
  /// before it is returned.
  /// </summary>
  public IEnumerator GetEnumerator() 
  {
    IEnumerator enumerator = m_Impl.GetEnumerator();
    // Every item is wrapped and collected before returning, so the enumerator reflects the
    // collection at the moment of the call.
    ArrayList items = new ArrayList();
    while (enumerator.MoveNext())
    {
      items.Add(new TreeNode((ITreeNode)enumerator.Current));
    }
    return items.GetEnumerator();
  }
  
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
 
  #region Properties

  public int Count {
    get 
    { 
      int count = (int) m_Impl.Count;
      return count;
    }
  }
  #endregion

  #region Item method and properties

  private BusinessObjects.Enterprise.RE.ITreeNode GetItem(object vtIndex) 
  {
    try 
    {
      // A null item stays null; any other result gets a fresh TreeNode wrapper on each lookup.
      ITreeNode item = m_Impl.Item(vtIndex);
      if (item == null) return null;
      else return new TreeNode(item);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }
  
  public BusinessObjects.Enterprise.RE.ITreeNode ItemByIndex(int index)
  {
  
    BusinessObjects.Enterprise.RE.ITreeNode convValue;
  
    convValue = GetItem(index);
    return convValue;
  }
  
  /// <summary>
  /// 
  /// Gets an item
  /// 
  /// </summary>
  public BusinessObjects.Enterprise.RE.ITreeNode this[int pos]
  {
    get 
    {
  
      BusinessObjects.Enterprise.RE.ITreeNode convValue;
  
      // The position base is whatever the COM collection uses; nothing is adjusted here.
      convValue = ItemByIndex(pos);
      return convValue;
    }

  }
  #endregion

}
}
