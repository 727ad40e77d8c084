/*
 * Wraps a COM report-information object and exposes its page count, converting any COMException
 * into an REException; Dispose and the finalizer release the COM object.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IDocumentInstance">
/// 
/// A container for the report information
/// 
/// </summary>
internal class ReportInfo : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IReportInfo 
{
  #region Internal Representation
  private IReportInfo m_Impl;
  internal IReportInfo Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal ReportInfo(IReportInfo impl)
  {
    m_Impl = impl;
  }

  ~ReportInfo()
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
    // SuppressFinalize keeps the finalizer from running again after an explicit release, and
    // setting m_Impl to null already makes a repeat call a no-op.
    GC.SuppressFinalize(this);
  }


 
  #endregion
  #region IReportInfo Members
  
  public int NumberOfPages 
  {
    get { 
      try 
      {
        // Returned exactly as COM reports it, with no range check here.
        return m_Impl.NumberOfPages;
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
