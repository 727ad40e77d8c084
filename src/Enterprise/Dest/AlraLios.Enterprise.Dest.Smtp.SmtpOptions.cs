/*
 * Wraps the COM SMTP destination options object, held in m_Impl, and forwards server,
 * authentication, sender, message and recipient settings to it. Every property throws
 * ObjectDisposedException once Dispose has set m_Impl to null, and calls GC.KeepAlive after the
 * COM call. The values set here are handed to the COM object unchanged, with no validation in this
 * class. A SmtpOptions can be built from a DestinationOptions, whose COM object is re-acquired as
 * ISSmtpOptions, or copied from another SmtpOptions. Each path takes its own COM reference, so
 * each wrapper is disposed separately. The collection properties build a new wrapper on every
 * read, and the caller must dispose each one.
 */
namespace AlraLios.Enterprise.Dest
{
  public partial class SmtpOptions:  System.MarshalByRefObject, System.IDisposable, ISSmtpOptions
  {
    /// <summary>
    /// Null after Dispose; each property tests it before calling through.
    /// </summary>
    private AlraLios.Enterprise.Dest.Internal.ISSmtpOptions m_Impl;

    internal ISSmtpOptions Interface {
      get {
        System.IntPtr us = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
        System.Object iImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( us, m_Impl.GetType() ) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release( us );
        System.Object iOurInstance = new SmtpOptions( ( AlraLios.Enterprise.Dest.Internal.ISSmtpOptions ) iImpl );
        return ( ISSmtpOptions ) iOurInstance;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.SmtpOptions COM_CLASS {
      get {
        return ( AlraLios.Enterprise.Dest.Internal.SmtpOptions ) m_Impl;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.ISSmtpOptions COM_INTERFACE {
      get {
        return  m_Impl;
      }
    }

    public SmtpOptions(  DestinationOptions existingObject )
    {

      // The IUnknown count added here is released two lines down; the typed object stays as this
      // wrapper's reference.
      System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( existingObject.COM_INTERFACE );
      System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( ptr, existingObject.COM_INTERFACE.GetType() ) : existingObject.COM_INTERFACE);
      System.Runtime.InteropServices.Marshal.Release( ptr );
      // Throws InvalidCastException when the options object does not implement ISSmtpOptions.
      this.m_Impl = ( AlraLios.Enterprise.Dest.Internal.ISSmtpOptions ) obj;
    }
    /// <summary>
    /// Each conversion makes a new wrapper with its own reference, so each result needs its own
    /// Dispose.
    /// </summary>
    public static explicit operator SmtpOptions( DestinationOptions existingObject )
    {
      return new SmtpOptions( existingObject );
    }
    /// <summary>
    /// Adopts impl as is; its reference is released by this wrapper's Dispose.
    /// </summary>
    internal SmtpOptions( AlraLios.Enterprise.Dest.Internal.ISSmtpOptions impl )
    {
      this.m_Impl = impl;
    }
    /// <summary>
    /// Only works for an SmtpOptions instance; the new wrapper holds its own reference to the COM
    /// object and is released separately.
    /// </summary>
    public SmtpOptions( ISSmtpOptions impl )
    {
      AlraLios.Enterprise.Dest.Internal.ISSmtpOptions src = ((SmtpOptions)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if ( src != null && System.Runtime.InteropServices.Marshal.IsComObject( src ) )
      {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( src );
        src = ( AlraLios.Enterprise.Dest.Internal.ISSmtpOptions ) System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( unk, src.GetType() );
        System.Runtime.InteropServices.Marshal.Release( unk );
      }
      this.m_Impl = src;
    }

    ~SmtpOptions()
    {
      this.Dispose();
    }




    public virtual void Dispose()
    {
      if ( m_Impl != null )
      {
        // Non-COM implementations are just dropped; only a COM object is released.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl )) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_Impl );
        m_Impl = null;
      }
      System.GC.SuppressFinalize( this );
    }


    /// <summary>
    /// Forwarded as a plain string, with no format check in this wrapper.
    /// </summary>
    public System.String DomainName
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.DomainName;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.DomainName = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// The server name is stored on the COM object as given; nothing here resolves or checks it.
    /// </summary>
    public System.String ServerName
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.ServerName;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.ServerName = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// No range check happens in this wrapper, so a negative value or one above 65535 reaches the
    /// COM object unchanged.
    /// </summary>
    public System.Int32 Port
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.Int32 ret = m_Impl.Port;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.Port = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// Exposes the internal CeAuthentication enum directly, with values 0, 1 and 2. A cast integer
    /// outside that range passes through this wrapper unchecked.
    /// </summary>
    public AlraLios.Enterprise.Dest.Internal.CeAuthentication SMTPAuthentication
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        AlraLios.Enterprise.Dest.Internal.CeAuthentication ret = m_Impl.SMTPAuthentication;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.SMTPAuthentication = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// The user name and password are plain strings, forwarded and returned unchanged; this wrapper
    /// does not tie them to SMTPAuthentication.
    /// </summary>
    public System.String SMTPUserName
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.SMTPUserName;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.SMTPUserName = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// The getter returns whatever string the COM object holds, and the setter passes the value
    /// through without any transformation.
    /// </summary>
    public System.String SMTPPassword
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.SMTPPassword;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.SMTPPassword = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// Forwarded as given; no address syntax check happens in this wrapper.
    /// </summary>
    public System.String SenderAddress
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.SenderAddress;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.SenderAddress = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// The subject and message text are stored on the COM object exactly as set.
    /// </summary>
    public System.String Subject
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.Subject;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.Subject = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    public System.String Message
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.Message;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.Message = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// A plain boolean forwarded to the COM object; nothing here links it to the Attachments
    /// collection.
    /// </summary>
    public System.Boolean EnableAttachments
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.Boolean ret = m_Impl.EnableAttachments;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.EnableAttachments = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// Forwarded unchanged; this wrapper does not connect it to Port.
    /// </summary>
    public System.Boolean EnableSSL
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.Boolean ret = m_Impl.EnableSSL;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.EnableSSL = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    /// <summary>
    /// Stored and returned as given; nothing in this class splits address lists with it.
    /// </summary>
    public System.String Delimiter
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.Delimiter;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.Delimiter = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    public SMTPAddresses ToAddresses
    {
      get
      {
        AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses ret;
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        // The collection reference returned here is adopted by the internal SMTPAddresses
        // constructor, so disposing that wrapper releases it.
        ret = m_Impl.ToAddresses;
        System.GC.KeepAlive( m_Impl );
        if ( ret == null ) return null;
        // Every read builds a new wrapper, so two reads give two objects that must be disposed
        // separately.
        return new SMTPAddresses( ret );
      }
    }


    public SMTPAddresses CCAddresses
    {
      get
      {
        AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses ret;
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        ret = m_Impl.CCAddresses;
        System.GC.KeepAlive( m_Impl );
        if ( ret == null ) return null;
        // Uses the same null handling and one-wrapper-per-read rule as ToAddresses.
        return new SMTPAddresses( ret );
      }
    }


    public Attachments Attachments
    {
      get
      {
        AlraLios.Enterprise.Dest.Internal.ISAttachments ret;
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        ret = m_Impl.Attachments;
        System.GC.KeepAlive( m_Impl );
        if ( ret == null ) return null;
        // A null collection stays null; otherwise it is wrapped in a new Attachments object.
        return new Attachments( ret );
      }
    }
  }

}
