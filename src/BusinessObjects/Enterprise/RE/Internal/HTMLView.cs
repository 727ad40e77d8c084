/*
 * Wraps a COM HTML export result, exposing its user agent, named string parts and its content,
 * either as a stream or written to a TextWriter. GetStream wraps the COM stream in a
 * UCOMStreamHelper, and each WriteContent overload opens a fresh stream, writes through the helper
 * and disposes the stream. The view can be built from another view's Interface or from the COM
 * object directly.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.IO;
using System.Runtime.InteropServices;

/// <summary container="IDocumentInstance">
/// 
/// A container for the report export to HTML results
/// 
/// </summary>
internal class HTMLView : System.MarshalByRefObject, IHtmlView 
{
  #region Internal Representation
  private IHTMLView m_Impl;
  internal IHTMLView Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  public HTMLView(ViewBase existingObject)
  {
    // Throws InvalidCastException if the given view does not wrap an IHTMLView.
    m_Impl = (IHTMLView) existingObject.Interface;
  }
  
  
  internal HTMLView(IHTMLView impl)
  {
    m_Impl = impl;
  }

  ~HTMLView()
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
      // The IsComObject guard allows a managed m_Impl; ReleaseComObject throws ArgumentException
      // on one.
      if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }

  #endregion

  #region IHTMLView Members
  
  public string UserAgent 
  {
    get 
    {
      try 
      {
        return m_Impl.UserAgent;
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
        m_Impl.UserAgent = value;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string GetStringPart(string bstrPart, bool vtbIncludeDelimiter) 
  {
    try 
    {
      return m_Impl.GetStringPart(bstrPart, vtbIncludeDelimiter);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public String GetStringPart(String bstrPart) 
  {
    try 
    {
      // Shorthand for the two-argument form with the delimiter left out.
      return m_Impl.GetStringPart(bstrPart, false);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }

  }


  #endregion

  #region ICharacterView Members

  
  public Stream GetStream() 
  {
    Stream stream;
    UCOMIStream istream;
    
    istream = (UCOMIStream) m_Impl.Stream;
    // Each call wraps the COM stream anew; the cast to UCOMIStream throws InvalidCastException if
    // Stream does not expose that interface.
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

  public void WriteContent(TextWriter outputBuffer, string headExtension, string bodyParameters) 
  {
    using (Stream stream = GetStream()) 
    {
      StreamHelper stream_helper = (StreamHelper) stream;
      // The head extension and body parameters are passed to the helper unchanged.
      stream_helper.WriteContent(outputBuffer, headExtension, bodyParameters);
    }
  }

  #endregion
}
}
