/*
 * Carries an exception to the handlers of an exception event, along with a settable Handled flag
 * and an untyped user data slot; the exception itself is fixed by the constructor.
 */
using System;

namespace AlraLios.Shared
{
  /// <summary>
  /// An event args used to pass the arguments used with an exception event. 
  /// </summary>
  [CLSCompliant(true)]
  public class ExceptionEventArgs : EventArgs
  {
    /// <summary>
    /// Stays false until a handler sets it.
    /// </summary>
    private bool m_Handled = false;
    private Exception m_Exception = null;
    private Object m_UserData = null;

    /// <summary>
    /// Leaves Exception null.
    /// </summary>
    public ExceptionEventArgs()
    {
    }

    public ExceptionEventArgs(Exception e)
    {
      m_Exception = e;
    }

    public bool Handled
    {
      get
      {
        return m_Handled;
      }
      set
      {
        m_Handled = value;
      }
    }

    public Exception Exception
    {
      get
      {
        return m_Exception;
      }
    }

    public Object UserData
    {
      get
      {
        return m_UserData;
      }
      set
      {
        m_UserData = value;
      }
    }
  }
}
