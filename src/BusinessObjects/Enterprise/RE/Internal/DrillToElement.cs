/*
 * Wraps a COM drill target described by an object ID and a hierarchy ID, both readable and
 * writable. Every get and set forwards straight to the COM object and rethrows a COMException as
 * an REException; the finalizer and Dispose release the COM object once.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IDrillToElement">
/// 
/// A container for a ToDrill to another page or object
/// 
/// </summary>
internal class DrillToElement : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IDrillToElement
{
  #region Internal Representation
  private IDrillToElement m_Impl;
  internal IDrillToElement Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal DrillToElement(IDrillToElement impl)
  {
    m_Impl = impl;
  }

  ~DrillToElement()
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
      // There is no IsComObject check here, so m_Impl must be a COM object; ReleaseComObject
      // throws ArgumentException otherwise.
      Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }


 
  #endregion
  #region IDrillToElement Members

  public string ObjectID {
    get { 
      try 
      {
        return m_Impl.ObjectID;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
    set { 
      try 
      {
        // The string is forwarded as is; handling of null or empty values is left to the COM
        // object.
        m_Impl.ObjectID = value;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string HierarchyID {
    get { 
      try 
      {
        return m_Impl.HierarchyID;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }

    }
    set { 
      try 
      {
        m_Impl.HierarchyID = value;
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
