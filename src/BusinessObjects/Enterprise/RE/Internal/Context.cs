/*
 * Wraps one COM prompt context and forwards value entry and value queries to it, turning each
 * COMException into an REException. Its data providers come back as a new DataProviders wrapper,
 * while the value lists and descriptions are passed through as the untyped objects COM returns.
 * Contexts builds these wrappers around items of its COM collection, and Dispose, called directly
 * or from the finalizer, releases the COM object once.
 */
namespace BusinessObjects.Enterprise.RE.Internal 
{
using System;
using System.Runtime.InteropServices;

/// <summary container="IContext">
/// 
/// A container for a parameter for the report
/// 
/// </summary>
internal class Context : System.MarshalByRefObject, IContext 
{
  #region Internal Representation
  private ICDZContext m_Impl;
  internal ICDZContext Interface
  {
    get { return m_Impl; }
  }
  #endregion
  
  
  #region constructor and destructor
  
  internal Context(ICDZContext impl)
  {
    m_Impl = impl;
  }

  ~Context()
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
      // Dispose nulls m_Impl so a second call, such as from the finalizer after an explicit call,
      // does nothing; SuppressFinalize stops the finalizer running after an explicit Dispose.
      Marshal.ReleaseComObject(m_Impl);
      m_Impl = null;
    }
    GC.SuppressFinalize(this);
  }


 
  #endregion
  #region IContext Members

  public void EnterValues(object vt) 
  {
    try 
    {
      // The value object is handed to COM as is, with no checking or conversion here.
      m_Impl.EnterValues(vt);
    }
    catch (COMException ex) 
    {
      throw REException.ConvertInteropToREException(ex);
    }


  }

  public BusinessObjects.Enterprise.RE.IDataProviders DataProviders 
  {
    get 
    { 
      try 
      {
        IDataProviders impl = m_Impl.DataProviders;
        // A null from COM stays null; otherwise each access builds a fresh wrapper that the caller
        // may dispose.
        if (impl == null) return null;
        else return new DataProviders(impl);
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public object PreviousValues 
  {
    get 
    { 
      try 
      {
        return m_Impl.PreviousValues;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public object CurrentValues 
  {
    get 
    { 
      try 
      {
        return m_Impl.CurrentValues;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public object AllValues 
  {
    get 
    { 
      try 
      {
        return m_Impl.AllValues;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public BusinessObjects.Enterprise.RE.PromptType Type 
  {
    get 
    { 
      try 
      {
        // This is a numeric cast, so the COM enum and PromptType must share the same values.
        return (BusinessObjects.Enterprise.RE.PromptType)m_Impl.Type;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public object Descriptions 
  {
    get 
    { 
      try 
      {
        return m_Impl.Descriptions;
      }
      catch (COMException ex) 
      {
        throw REException.ConvertInteropToREException(ex);
      }
    }
  }

  public bool RequireAnswer 
  {
    get 
    { 
      try 
      {
        return m_Impl.RequireAnswer;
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
