/*
 * Wraps a COM collection of prompt contexts, exposing a count, lookup by ID or by position, and
 * enumeration, with each item coming back as a Context wrapper. ItemByID, ItemByIndex and the
 * indexer all end in GetItem, which passes its key to the COM Item call as an object. Enumeration
 * copies every item into a list first.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;
using System.Collections;

/// <summary container="IDataProviders">
/// 
/// Collection of contexts
/// 
/// </summary>
internal class Contexts : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IContexts 
{
  #region Internal Representation
  private IContexts m_Impl;
  internal IContexts Interface
  {

    get 
    { 
      
      try 
      {
        return m_Impl;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal Contexts(IContexts impl)
  {
    m_Impl = impl;
  }

  ~Contexts()
  {
    Dispose();
  }

  
  #endregion
  
  

  #region Standard Methods
 
  public IEnumerator GetEnumerator() 
  {
    // Each raw COM context from the COM enumerator is wrapped in a Context before it is
    // returned.
    IEnumerator enumerator = m_Impl.GetEnumerator();
    // The list is filled completely before returning, so the enumerator is a snapshot: the COM
    // enumeration has already finished and later changes to the collection are not seen.
    ArrayList items = new ArrayList();
    while (enumerator.MoveNext())
    {
      items.Add(new Context((ICDZContext)enumerator.Current));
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
      try 
      {
        return m_Impl.Count;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }

    }
  }
  #endregion

  #region Item method and properties

  private IContext GetItem(object index) 
  {
    try 
    {
      // The object key lets one COM call serve both lookups: a string from ItemByID or a boxed
      // int, e.g. ItemByIndex(2) passes 2; a null result stays null.
      ICDZContext context = m_Impl.Item(index);
      if (context == null) return null;
      else return new Context(context);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }
  
  public IContext ItemByID(string id)
  {
    IContext convValue;

    convValue = GetItem(id);
    return convValue;
  }
  
  public IContext ItemByIndex(int index)
  {
  
    IContext convValue;
  
    convValue = GetItem(index);
    return convValue;
  }
  
  /// <summary>
  /// 
  /// Gets an item
  /// 
  /// </summary>
  public IContext this[int pos]
  {
    get 
    {
  
      IContext convValue;
  
      // Same as ItemByIndex, so it follows whatever position base the COM collection uses.
      convValue = ItemByIndex(pos);
      return convValue;
    }

  }
  #endregion

}
}
