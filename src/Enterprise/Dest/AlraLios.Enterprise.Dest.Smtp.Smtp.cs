/*
 * Wraps a COM SMTP destination plugin as a subclass of DestinationPlugin and forwards the
 * locale-aware title, description, delta and file queries to its own ISSmtp reference, m_Impl. The
 * base class is built from the same object, so the base and this class each hold their own
 * reference to it. Each query throws ObjectDisposedException after Dispose and returns strings as
 * given. File collections come back wrapped in new Files objects, or null when the COM call
 * returns null. Dispose releases this class's reference, then calls base.Dispose, and the
 * finalizer runs the same path.
 */
namespace AlraLios.Enterprise.Dest
{
  public partial class Smtp:  DestinationPlugin, System.IDisposable, ISSmtp
  {
    /// <summary>
    /// This class's own reference, separate from whatever the base holds. It is null after Dispose.
    /// </summary>
    private AlraLios.Enterprise.Dest.Internal.ISSmtp m_Impl;

    internal ISSmtp Interface {
      get {
        System.IntPtr us = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( m_Impl );
        System.Object iImpl = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( us, m_Impl.GetType() ) : m_Impl);
        System.Runtime.InteropServices.Marshal.Release( us );
        System.Object iOurInstance = new Smtp( ( AlraLios.Enterprise.Dest.Internal.ISSmtp ) iImpl );
        return ( ISSmtp ) iOurInstance;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.Smtp COM_CLASS {
      get {
        return ( AlraLios.Enterprise.Dest.Internal.Smtp ) m_Impl;
      }
    }
    public AlraLios.Enterprise.Dest.Internal.ISSmtp COM_INTERFACE {
      get {
        return  m_Impl;
      }
    }

    /// <summary>
    /// Re-acquires existingObject's COM object as ISSmtp. The final cast throws
    /// InvalidCastException when that object does not implement ISSmtp.
    /// </summary>
    public Smtp(  PluginInterface existingObject ) : base( existingObject )
    {

      System.IntPtr ptr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject( existingObject.COM_INTERFACE );
      System.Object obj = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown( ptr, existingObject.COM_INTERFACE.GetType() ) : existingObject.COM_INTERFACE);
      // Undoes only the IUnknown count added two lines up; the typed object returned above stays
      // owned by this wrapper.
      System.Runtime.InteropServices.Marshal.Release( ptr );
      this.m_Impl = ( AlraLios.Enterprise.Dest.Internal.ISSmtp ) obj;
    }
    /// <summary>
    /// The conversion builds a new wrapper each time, so every cast result must be disposed on its
    /// own.
    /// </summary>
    public static explicit operator Smtp( PluginInterface existingObject )
    {
      return new Smtp( existingObject );
    }
    /// <summary>
    /// The base receives impl cast to ISDestinationPlugin. That cast throws InvalidCastException
    /// when impl lacks that interface, before this body runs.
    /// </summary>
    internal Smtp( AlraLios.Enterprise.Dest.Internal.ISSmtp impl ) : base( ( AlraLios.Enterprise.Internal.ISDestinationPlugin ) impl )
    {
      // The base keeps impl itself; a COM object gets a reference of its own here, so each
      // Dispose releases only its own.
      if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
      {
        System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
        impl = (AlraLios.Enterprise.Dest.Internal.ISSmtp)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
        System.Runtime.InteropServices.Marshal.Release(unk);
      }
      this.m_Impl = impl;
    }

    ~Smtp()
    {
      this.Dispose();
    }




    public override void Dispose()
    {
      if ( m_Impl != null )
      {
        // This releases only this class's reference. base.Dispose on the next lines handles the
        // base's reference.
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl )) System.Runtime.InteropServices.Marshal.ReleaseComObject( m_Impl );
        m_Impl = null;
      }
      base.Dispose();
      System.GC.SuppressFinalize( this );
    }


    public System.String GetDeltaEx(System.Int32 nDeltaFlags)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      // nDeltaFlags is passed through unchanged, and the COM object alone interprets the flags.
      System.String ret = m_Impl.get_DeltaEx(nDeltaFlags);
      System.GC.KeepAlive( m_Impl );
        return ret;
    }





    public System.String GetMLTitle(System.Int32 lLocaleVal)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      // The locale value goes through unchanged; the fallback choice is only exposed by the Ex
      // variants below.
      System.String ret = m_Impl.get_MLTitle(lLocaleVal);
      System.GC.KeepAlive( m_Impl );
        return ret;
    }





    public System.String GetMLTitleEx(System.Int32 lLocaleVal, System.Boolean bFallBack)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      // bFallBack is passed straight to the COM object, which decides what falling back means.
      System.String ret = m_Impl.get_MLTitleEx(lLocaleVal, bFallBack);
      System.GC.KeepAlive( m_Impl );
        return ret;
    }





    public System.String GetMLDescription(System.Int32 lLocaleVal)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      System.String ret = m_Impl.get_MLDescription(lLocaleVal);
      System.GC.KeepAlive( m_Impl );
        return ret;
    }





    public System.String GetMLDescriptionEx(System.Int32 lLocaleVal, System.Boolean bFallBack)
    {
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      System.String ret = m_Impl.get_MLDescriptionEx(lLocaleVal, bFallBack);
      System.GC.KeepAlive( m_Impl );
        return ret;
    }



    public Files GetFilesEx(  System.String bstrLocale,  AlraLios.Enterprise.CeLocaleOptions locOptions)
    {
      AlraLios.Enterprise.Internal.ISFiles ret;
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      // locOptions is converted by its underlying numeric value, so the public and internal
      // CeLocaleOptions enums must keep matching numbers.
      ret = m_Impl.get_FilesEx( bstrLocale,  (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
      System.GC.KeepAlive( m_Impl );
      if ( ret == null ) return null;
      // A null result stays null; anything else gets a new Files wrapper.
      return new Files( ret );
    }



    public Files GetSourceFiles(  AlraLios.Enterprise.CeLocaleOptions locOptions)
    {
      AlraLios.Enterprise.Internal.ISFiles ret;
      if ( m_Impl == null ) throw new System.ObjectDisposedException( this.GetType().ToString() );
      // Uses the same enum conversion by value and the same null handling as GetFilesEx.
      ret = m_Impl.get_SourceFiles( (AlraLios.Enterprise.Internal.CeLocaleOptions)locOptions);
      System.GC.KeepAlive( m_Impl );
      if ( ret == null ) return null;
      return new Files( ret );
    }
  }

}
