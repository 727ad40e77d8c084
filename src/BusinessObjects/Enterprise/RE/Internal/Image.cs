/*
 * Wraps a COM report image, giving its name and its binary content, and turns COM errors into
 * REExceptions. BinaryContent casts the COM value to an Array and wraps it in a BinaryViewHelper
 * rather than a BinaryView, so the returned IBinaryView holds no COM view object.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IImage">
/// 
/// A container for an image of the report
/// 
/// </summary>
internal class Image : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IImage 
{
  #region Internal Representation
  private IImage m_Impl;
  internal IImage Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal Image(IImage impl)
  {
    m_Impl = impl;
  }

  ~Image()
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
  #region IImage Members

  public BusinessObjects.Enterprise.RE.IBinaryView BinaryContent 
  {
    get 
    { 
      try 
      {
        // The cast throws InvalidCastException if COM returns something other than an array.
        Array temp = (Array) m_Impl.BinaryContent;
        return new BinaryViewHelper(temp);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string Name {
    get { 
      try 
      {
        return m_Impl.Name;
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
