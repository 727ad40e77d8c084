/*
 * Wraps one COM attachment object, held in m_Impl, in a managed class and forwards MimeType and
 * EmbedName reads and writes to it. Each accessor throws ObjectDisposedException once Dispose has
 * set m_Impl to null, and calls GC.KeepAlive after the COM call. Interface and the public
 * constructor build a second wrapper that takes its own reference through an IUnknown round trip,
 * so each wrapper is released separately. Dispose, which the finalizer also calls, releases the
 * COM reference once and then suppresses finalization.
 */
namespace AlraLios.Enterprise.Dest
{
  public partial class Attachment:  System.MarshalByRefObject, System.IDisposable, ISAttachment
  {
    /// <summary>
    /// Null after Dispose; every forwarding member checks this before it calls through.
    /// </summary>
    private AlraLios.Enterprise.Dest.Internal.ISAttachment m_Impl;

    internal ISAttachment Interface {
      get {
        // GetIUnknownForObject adds an IUnknown count, which the Release below undoes; the typed
        // object it yields is the new wrapper's reference.
        System.IntPtr us = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
        System.Object iImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( us, m_Impl.GetType() ) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release( us );
        // The internal constructor stores iImpl as is, because the extra reference was already
        // taken above.
        System.Object iOurInstance = new Attachment( ( AlraLios.Enterprise.Dest.Internal.ISAttachment ) iImpl );
        return ( ISAttachment ) iOurInstance;
      }
    }
    /// <summary>
    /// Unlike the forwarding members, COM_CLASS and COM_INTERFACE do not check for disposal and
    /// return null after Dispose.
    /// </summary>
    public AlraLios.Enterprise.Dest.Internal.Attachment COM_CLASS {
      get {
        return ( AlraLios.Enterprise.Dest.Internal.Attachment ) m_Impl;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.ISAttachment COM_INTERFACE {
      get {
        return  m_Impl;
      }
    }
    /// <summary>
    /// Adopts impl without adding a reference, so this wrapper's Dispose releases the reference the
    /// caller passed in.
    /// </summary>
    internal Attachment( AlraLios.Enterprise.Dest.Internal.ISAttachment impl )
    {
      this.m_Impl = impl;
    }
    /// <summary>
    /// A non-Attachment argument throws InvalidCastException. The new wrapper holds its own
    /// reference to the COM object, so disposing either one leaves the other usable.
    /// </summary>
    public Attachment( ISAttachment impl )
    {
      AlraLios.Enterprise.Dest.Internal.ISAttachment src = ((Attachment)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Dest.Internal.ISAttachment)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~Attachment()
    {
      // Dispose checks m_Impl for null first, so running it again after an explicit Dispose
      // releases nothing twice.
      this.Dispose();
    }




    public virtual void Dispose()
    {
      if ( m_Impl != null )
      {
        // A non-COM implementation is only dropped, with nothing released.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl )) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_Impl );
        m_Impl = null;
      }
      System.GC.SuppressFinalize( this );
    }


    public System.String MimeType
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.MimeType;
        // Keeps the implementation reachable until the COM call above has returned.
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.MimeType = value;
        System.GC.KeepAlive( m_Impl );
      }
    }


    public System.String EmbedName
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.String ret = m_Impl.EmbedName;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
      set
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        m_Impl.EmbedName = value;
        System.GC.KeepAlive( m_Impl );
      }
    }
  }

}
