/*
 * Wraps a COM document property set behind one indexer keyed by DocumentPropertyType. Both get and
 * set convert the key to the COM PropertiesType by number and forward the untyped value, turning
 * COMExceptions into REExceptions; Dispose releases the COM object.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IDocumentProperties">
/// 
/// A container for the properties of a document
/// 
/// </summary>
internal class DocumentProperties : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IDocumentProperties 
{
  #region Internal Representation
  private IDocumentProperties m_Impl;
  internal IDocumentProperties Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal DocumentProperties(IDocumentProperties impl)
  {
    m_Impl = impl;
  }

  ~DocumentProperties()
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
  #region IDocumentProperties Members

  public object this[DocumentPropertyType prop]
  {
    get 
    {
      try 
      {
        // A numeric cast, so each DocumentPropertyType value must equal the matching
        // PropertiesType value; the returned object is passed through unconverted.
        return m_Impl[(PropertiesType) prop];
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
    set 
    {
      try 
      {
        // The value goes to COM untouched, so any type check falls to the COM side.
        m_Impl[(PropertiesType) prop] = value;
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
