/*
 * Presents a report engine document, held as a COM object, through the library's IDocumentInstance
 * interface. Each member forwards to the COM object in m_Impl and turns any COMException into the
 * library's exception with REException.ConvertInteropToREException. Returned COM objects such as
 * reports, prompts, contexts, views, images, lists of values and properties are wrapped in their
 * own wrapper classes, and a null result is passed on unwrapped. The prompt, context and property
 * members come in pairs: the Get call returns a collection to fill, and the matching Set call
 * sends the filled values back. Dispose releases this wrapper's COM reference once and clears the
 * field.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Reflection;
using System.Runtime.InteropServices;

/// <summary container="IReportMap">
/// 
/// A container for a newly generated document after report processing has been successfully performed
/// 
/// </summary>
internal class DocumentInstance : System.MarshalByRefObject, BusinessObjects.Enterprise.RE.IDocumentInstance
{
  #region Internal Representation
  /// <summary>
  /// The wrapped engine object; it becomes null after Dispose, and the copy constructor lets
  /// another wrapper share it.
  /// </summary>
  private IDocumentInstance m_Impl;
  internal IDocumentInstance Interface
  {
    // Returns the field itself without taking a reference, so code that keeps the result depends
    // on this wrapper not yet being disposed.
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  public DocumentInstance(DocumentInstance existingObject)
  {
    // Both wrappers share one COM object; each holds its own reference, so either may be disposed alone.
    IDocumentInstance impl = existingObject.Interface;
    if (impl != null && Marshal.IsComObject(impl))
    {
      // GetIUnknownForObject adds a reference to the IUnknown pointer; GetObjectForIUnknown then
      // returns the runtime callable wrapper for the same COM object and raises its count, which
      // this wrapper's later ReleaseComObject undoes.
      IntPtr unk = Marshal.GetIUnknownForObject(impl);
      try
      {
        m_Impl = (IDocumentInstance) Marshal.GetObjectForIUnknown(unk);
      }
      finally
      {
        // Balances the reference taken by GetIUnknownForObject, and the finally block runs it even
        // when the cast to IDocumentInstance throws.
        Marshal.Release(unk);
      }
    }
    else
    {
      // A null or non-COM implementation is shared as it is; Dispose skips ReleaseComObject for
      // non-COM objects.
      m_Impl = impl;
    }
  }
  
  
  internal DocumentInstance(IDocumentInstance impl)
  {
    // This wrapper takes charge of the given reference: its Dispose calls ReleaseComObject on it.
    m_Impl = impl;
  }

  ~DocumentInstance()
  {
    // An explicit Dispose calls GC.SuppressFinalize, so the finalizer then does not run and the
    // reference is released once.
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
      if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
      // Clearing the field makes a second Dispose do nothing; a member called later dereferences
      // null and throws NullReferenceException, which the COMException handlers do not convert.
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }


 
  #endregion
  #region IDocumentInstance Members

  public int SelectedReport 
  {
    get { 
      try 
      {
        // Converts from the engine's unsigned index; values above int.MaxValue would come back
        // negative.
        return (int) m_Impl.SelectedReport;
      }
      catch (COMException ex) 
      {
        // All members follow this pattern: only COMException is converted, and every other
        // exception type passes through unchanged.
        throw REException.ConvertInteropToREException(ex);
      }
    }
    set { 
      try 
      {
        // A negative value converts to a large unsigned index instead of being rejected here.
        m_Impl.SelectedReport = (uint) value;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public string ReadPassword 
  {
    get { 
      try 
      {
        return m_Impl.ReadPassword;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
    set { 
      try 
      {
        m_Impl.ReadPassword = value;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public int MediaDpi 
  {
    get { 
      try 
      {
        return m_Impl.MediaDPI;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
    set { 
      try 
      {
        m_Impl.MediaDPI = value;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  /// <summary>
  /// The path string is forwarded unchecked, so null or empty values reach the engine as they are.
  /// </summary>
  public BusinessObjects.Enterprise.RE.IReport SetPath(string path) 
  {
    try 
    {
      IReport impl = m_Impl.SetPath(path);
      // A null from the engine is passed on as null rather than wrapped, so callers must check for
      // it.
      if (impl == null) return null;
      else return new Report(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public BusinessObjects.Enterprise.RE.IPrompts GetPrompts() 
  {
    try 
    {
      // Each call builds a new Prompts wrapper, so two calls return two separate wrapper objects.
      IPrompts impl = m_Impl.GetPrompts();
      if (impl == null) return null;
      else return new Prompts(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public BusinessObjects.Enterprise.RE.IContexts GetContexts() 
  {
    try 
    {
      IContexts impl = m_Impl.GetContexts();
      if (impl == null) return null;
      else return new Contexts(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  /// <summary>
  /// Sends the context values entered through GetContexts back to the engine; call it before
  /// Refresh when MustFillContexts is true.
  /// </summary>
  public void SetContexts() 
  {
    try 
    {
      m_Impl.SetContexts();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }

  }

  /// <summary>
  /// Sends the prompt answers entered through GetPrompts to the engine; call it before Refresh when
  /// MustFillPrompts is true.
  /// </summary>
  public void SetPrompts() 
  {
    try 
    {
      m_Impl.SetPrompts();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public void Refresh() 
  {
    try 
    {
      m_Impl.Refresh();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public IViewBase GetView(BusinessObjects.Enterprise.RE.OutputFormatType outputFormat) 
  {
    try 
    {
      // The library enum is cast by numeric value, so both enums must keep matching values.
      object impl = m_Impl.GetView((OutputFormatType) outputFormat);
      if (impl == null) return null;
      else 
      {
        // ViewBase picks the concrete HTML, XML or binary wrapper from the requested format.
        ViewBase view = new ViewBase(impl);
        return view.createView(outputFormat);
      }
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public string GetStorageToken() 
  {
    try 
    {
      return m_Impl.GetStorageToken();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public BusinessObjects.Enterprise.RE.IImage GetImage(string imageName) 
  {
    try 
    {
      IImage impl = m_Impl.GetImage(imageName);
      if (impl == null) return null;
      else return new Image(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public string ServerInstance {
    get { 
      try 
      {
        // The property is read through the engine's GetServerInstance method, so each read is a
        // COM call and nothing is cached here.
        return m_Impl.GetServerInstance();
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }

    }
  }

  public BusinessObjects.Enterprise.RE.ILov GetLov(string objectID, BusinessObjects.Enterprise.RE.LovType lovType) 
  {
    try 
    {
      // The enum is cast by numeric value; both enums must stay aligned.
      ILov impl = m_Impl.GetLOV(objectID, (LovType) lovType);
      if (impl == null) return null;
      else return new Lov(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public BusinessObjects.Enterprise.RE.IDocumentProperties GetProperties() 
  {
    try 
    {
      IDocumentProperties impl = m_Impl.GetProperties();
      if (impl == null) return null;
      else return new DocumentProperties(impl);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  /// <summary>
  /// Sends the values changed through GetProperties back to the engine.
  /// </summary>
  public void SetProperties() 
  {
    try 
    {
      m_Impl.SetProperties();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }

  }

  /// <summary>
  /// Takes no arguments, while SaveDocumentTo below passes a name, a parent ID and two category
  /// lists straight through.
  /// </summary>
  public void SaveDocument() 
  {
    try 
    {
      m_Impl.SaveDocument();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public void SaveDocumentTo(string name, string parentID, string listOfCategories, string listOfPersonalCategories) 
  {
    try 
    {
      // The four strings are forwarded unchanged; any checks on them are made by the engine, not
      // here.
      m_Impl.SaveDocumentTo(name, parentID, listOfCategories, listOfPersonalCategories);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }

  }

  public void CloseDocument() 
  {
    try 
    {
      // Closing the document does not release m_Impl; Dispose is still needed to drop this
      // wrapper's COM reference.
      m_Impl.CloseDocument();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }

  }

  public void CancelQueries() 
  {
    try 
    {
      // Forwards the cancel request only; this wrapper keeps no query state of its own.
      m_Impl.CancelQueries();
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }
  }

  public BusinessObjects.Enterprise.RE.IReportMap ReportMap {
    get { 
      try 
      {
        // Each read of this property builds a new ReportMap wrapper, so repeated reads return
        // distinct objects rather than one cached instance.
        IReportMap impl = m_Impl.ReportMap;
        if (impl == null) return null;
        else return new ReportMap(impl);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.IReports Reports {
    get { 
      try 
      {
        // As with ReportMap, a new Reports wrapper is created on every read.
        IReports impl = m_Impl.Reports;
        if (impl == null) return null;
        else return new Reports(impl);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.IDataProviders DataProviders 
  {
    get 
    { 
      try 
      {
        IDataProviders impl = m_Impl.DataProviders;
        if (impl == null) return null;
        else return new DataProviders(impl);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public bool MustFillPassword 
  {
    get { 
      try 
      {
        // The three must-fill flags are read from the engine on every access, so their values can
        // differ before and after calls such as SetPrompts or Refresh.
        return m_Impl.MustFillPassword;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public bool MustFillContexts 
  {
    get 
    { 
      try 
      {
        return m_Impl.MustFillContexts;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public bool MustFillPrompts 
  {
    get 
    { 
      try 
      {
        return m_Impl.MustFillPrompts;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.IImageOption ImageOption {
    get { 
      try 
      {
        // A new ImageOption wrapper is created on every read, and a null from the engine is
        // returned as null.
        IImageOption impl = m_Impl.ImageOption;
        if (impl == null) return null;
        else return new ImageOption(impl);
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
