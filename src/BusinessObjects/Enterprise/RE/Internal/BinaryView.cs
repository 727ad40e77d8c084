/*
 * Wraps a COM binary export result so managed callers can read it as a stream, copy it to another
 * stream or ask its length. GetStream turns the COM CONTENT array into a BinaryViewStreamHelper,
 * and WriteContent builds on GetStream. The wrapped object comes either from another view's
 * Interface or directly, and Dispose releases it.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary container="IDocumentInstance">
/// 
/// A container for the report export to binary results
/// 
/// </summary>
internal class BinaryView : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IBinaryView 
{
  #region Internal Representation
  private IBinaryView m_Impl;
  internal IBinaryView Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  public BinaryView(ViewBase existingObject)
  {
    // The cast throws InvalidCastException if the given view does not wrap an IBinaryView.
    m_Impl = (IBinaryView) existingObject.Interface;
  }
  
  internal BinaryView(IBinaryView impl)
  {
    m_Impl = impl;
  }

  ~BinaryView()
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
      // The IsComObject guard lets m_Impl be a plain managed object; ReleaseComObject would throw
      // ArgumentException on one.
      if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }


 

  #endregion
  #region IBinaryView Members

  public Stream GetStream() 
  {
    Stream stream;

    Array bytes = (Array) m_Impl.CONTENT;
    stream = new BinaryViewStreamHelper(bytes);
    return stream;
  }

  public void WriteContent(Stream outputBuffer) 
  {
    using (Stream stream = GetStream()) 
    {
      // WriteContent relies on GetStream returning a StreamHelper-derived stream; the using block
      // disposes that stream once it has been written.
      StreamHelper stream_helper = (StreamHelper) stream;
      stream_helper.WriteContent(outputBuffer);
    }

  }



  public int ContentLength {
    get { 
      try 
      {
        return (int) m_Impl.ContentLength;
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
