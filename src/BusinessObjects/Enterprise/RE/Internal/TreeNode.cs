/*
 * Wraps one COM tree node and exposes whether it is a leaf, its position, its parent and its
 * children. Parent and ChildNodes wrap what COM returns in new TreeNode and TreeNodes objects,
 * keeping null as null, so a tree is walked one wrapper at a time. Every property turns a
 * COMException into an REException, and Dispose or the finalizer releases the COM node once.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="TreeNode  class container">
/// 
/// A node in a tree
/// 
/// </summary>
internal class TreeNode : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.ITreeNode 
{
  #region Internal Representation
  private ITreeNode m_Impl;
  internal ITreeNode Interface
  {
    get { return m_Impl; }
  }

  #endregion

  
  #region constructor and destructor
  
  internal TreeNode(ITreeNode impl)
  {
    m_Impl = impl;
  }

  ~TreeNode()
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

  #region public properties

  public bool IsLeaf 
  {
    get 
    { 
      try
      {
        // The managed IsLeaf reads the COM Leaf property.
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
        // Each access builds a new wrapper, so two reads of Parent give distinct objects over one
        // COM node.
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
        // Children are wrapped as a TreeNodes collection whose items are again TreeNode wrappers.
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
}
}
