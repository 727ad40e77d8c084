/*
 * Wraps a COM collection of address strings, held in m_Impl, and forwards enumeration, indexed
 * reads, Add, Delete and Count to it. Most members throw ObjectDisposedException once Dispose has
 * set m_Impl to null. The public constructor accepts only another SMTPAddresses. For a COM object
 * it takes a separate reference through an IUnknown round trip, so each wrapper is disposed on its
 * own. Interface does the same and hands back a new wrapper.
 */
namespace AlraLios.Enterprise.Dest
{
  public partial class SMTPAddresses:  System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISSMTPAddresses
  {
    /// <summary>
    /// Null after Dispose; the members guard against this before calling through.
    /// </summary>
    private AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses m_Impl;

    internal ISSMTPAddresses Interface {
      get {
        System.IntPtr us = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
        System.Object iImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( us, m_Impl.GetType() ) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release( us );
        // The internal constructor adopts iImpl, whose reference was taken just above.
        System.Object iOurInstance = new SMTPAddresses( ( AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses ) iImpl );
        return ( ISSMTPAddresses ) iOurInstance;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.SMTPAddresses COM_CLASS {
      get {
        return ( AlraLios.Enterprise.Dest.Internal.SMTPAddresses ) m_Impl;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses COM_INTERFACE {
      get {
        return  m_Impl;
      }
    }
    /// <summary>
    /// Stores impl without adding a reference; this wrapper's Dispose later releases it.
    /// </summary>
    internal SMTPAddresses( AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses impl )
    {
      this.m_Impl = impl;
    }
    public SMTPAddresses( ISSMTPAddresses impl )
    {
      // The cast throws InvalidCastException for any ISSMTPAddresses that is not an SMTPAddresses.
      AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses src = ((SMTPAddresses)impl).COM_INTERFACE;
      // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
      if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
      {
          System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
          src = (AlraLios.Enterprise.Dest.Internal.ISSMTPAddresses)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
          System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = src;
    }

    ~SMTPAddresses()
    {
      this.Dispose();
    }



    public System.Collections.IEnumerator GetEnumerator()
    {
      // The enumerator comes straight from the COM collection, so it reflects that collection
      // rather than a copy held here.
      System.Collections.IEnumerator ret = m_Impl.GetEnumerator();
      System.GC.KeepAlive( m_Impl );
      return ret;
    }


    public virtual void Dispose()
    {
      if ( m_Impl != null )
      {
        // ReleaseComObject drops this wrapper's reference; wrappers built by the public
        // constructor hold their own.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl )) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_Impl );
        m_Impl = null;
      }
      System.GC.SuppressFinalize( this );
    }


    /// <summary>
    /// The index object is passed through unchanged, and the collection decides how it is
    /// interpreted and what a bad index does.
    /// </summary>
    public System.String this[System.Object index]
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        return m_Impl[index];
      }
    }

    /// <summary>
    /// The address string goes to the COM collection as given; no format check happens in this
    /// wrapper.
    /// </summary>
    public void Add( System.String address)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      m_Impl.Add( address);
      System.GC.KeepAlive( m_Impl );
    }


    /// <summary>
    /// Like the indexer, the index object is passed through unchanged.
    /// </summary>
    public void Delete( System.Object index)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      m_Impl.Delete( index);
      System.GC.KeepAlive( m_Impl );
    }



    /// <summary>
    /// The count is read from the COM collection on each call and is not cached.
    /// </summary>
    public System.Int32 Count
    {
      get
      {
        if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
        System.Int32 ret = m_Impl.Count;
        System.GC.KeepAlive( m_Impl );
        return ret;
      }
    }
  }

}
