/*
 * Wraps a COM XML export result and gives its content as a stream or written to a TextWriter.
 * GetStream wraps the COM stream in a UCOMStreamHelper, and WriteContent opens a fresh stream,
 * writes through the helper and disposes the stream. The view can be built from another view's
 * Interface or from the COM object directly.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.IO;
using System.Runtime.InteropServices;
/// <summary container="IDocumentInstance">
/// 
/// A container for the report export to XML results
/// 
/// </summary>
internal class XmlView : System.MarshalByRefObject, IXmlView
{
  #region Internal Representation
  private IXMLView m_Impl;
  internal IXMLView Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  public XmlView(ViewBase existingObject)
  {
    // Throws InvalidCastException if the given view does not wrap an IXMLView.
    m_Impl = (IXMLView) existingObject.Interface;
  }
  
  internal XmlView(IXMLView impl)
  {
    m_Impl = impl;
  }

  ~XmlView()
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
      // The guard allows a managed m_Impl, on which ReleaseComObject would throw
      // ArgumentException.
      if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }


 

  #endregion
  #region ICharacterView Members

  public Stream GetStream() 
  {
    Stream stream;
    UCOMIStream istream;
    
    istream = (UCOMIStream) m_Impl.Stream;
    stream = new UCOMStreamHelper(istream);
    return stream;
  }

  public void WriteContent(TextWriter outputBuffer) 
  {
    using (Stream stream = GetStream()) 
    {
      // The cast relies on the UCOMStreamHelper from GetStream being a StreamHelper.
      StreamHelper stream_helper = (StreamHelper) stream;
      stream_helper.WriteContent(outputBuffer);
    }

  }

  private void WriteContent(TextWriter outputBuffer, string headExtension, string bodyParameters) 
  {
    using (Stream stream = GetStream()) 
    {
      StreamHelper stream_helper = (StreamHelper) stream;
      stream_helper.WriteContent(outputBuffer, headExtension, bodyParameters);
    }
  }
  #endregion
}
}
