/*
 * Wraps an FTP destination plugin's COM object as Ftp, forwarding each call to the ISFtp interface
 * kept in m_Impl and wrapping any returned ISFiles in a new Files object. For a COM object each
 * constructor takes a reference of its own, and the object is also handed to the DestinationPlugin
 * base. Dispose releases that reference, clears m_Impl and then disposes the base; from then on
 * every method throws ObjectDisposedException.
 */
using AlraLios.Enterprise.Dest.Internal;
using AlraLios.Enterprise.Internal;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Dest;
using AlraLios.Enterprise;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Class Ftp
	public partial class Ftp : DestinationPlugin, System.IDisposable , ISFtp
	{
			/// <summary>
			/// The ISFtp side of the wrapped object; it becomes null once Dispose runs, and every
			/// method checks that before forwarding.
			/// </summary>
			private AlraLios.Enterprise.Dest.Internal.ISFtp m_Impl;
			#region Interface to underlying object
			/// <summary>
			/// Returns a new Ftp wrapper over the same underlying object rather than this instance,
			/// so the caller owns it and disposes it separately; GetIUnknownForObject adds a
			/// reference that the following Release gives back.
			/// </summary>
			internal ISFtp Interface
			{
				get
				{
					System.IntPtr pIUnknown     = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object        unknownObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnknown,m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(pIUnknown);
					return (AlraLios.Enterprise.Dest.ISFtp)(new Ftp((AlraLios.Enterprise.Dest.Internal.ISFtp)unknownObject));
				}
			}
			/// <summary>
			/// A direct cast of m_Impl to the COM class: it throws InvalidCastException if the
			/// object is not that class, and it yields null after Dispose.
			/// </summary>
			public AlraLios.Enterprise.Dest.Internal.Ftp COM_CLASS {get{return (AlraLios.Enterprise.Dest.Internal.Ftp)m_Impl;} }
			/// <summary>
			/// Returns the same reference that Dispose releases, not a new one.
			/// </summary>
			public AlraLios.Enterprise.Dest.Internal.ISFtp COM_INTERFACE {get{return m_Impl;} }
			/// <summary>
			/// The base receives existingObject first; the final cast to ISFtp throws
			/// InvalidCastException when the plugin's object does not provide that interface.
			/// </summary>
			public Ftp(PluginInterface existingObject) : base(existingObject) {
					System.IntPtr pIUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
					object unknownObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnknown,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
					System.Runtime.InteropServices.Marshal.Release(pIUnknown);
					m_Impl = (AlraLios.Enterprise.Dest.Internal.ISFtp)unknownObject;
			}
			/// <summary>
			/// Each conversion builds a separate wrapper holding its own reference, so each one
			/// needs its own Dispose.
			/// </summary>
			public static explicit operator Ftp (PluginInterface existingObject){return new AlraLios.Enterprise.Dest.Ftp(existingObject);}
			internal Ftp(AlraLios.Enterprise.Dest.Internal.ISFtp impl) : base((AlraLios.Enterprise.Internal.ISDestinationPlugin)impl)
			{
				// The base keeps impl itself; a COM object gets a reference of its own here, so each
				// Dispose releases only its own.
				if (impl != null && System.Runtime.InteropServices.Marshal.IsComObject(impl))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(impl);
					impl = (AlraLios.Enterprise.Dest.Internal.ISFtp)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, impl.GetType());
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl=impl;
			}
			#endregion

			#region Destructor
			~Ftp(){Dispose();}
			#endregion

			#region System.IDisposable Members
			/// <summary>
			/// The base is disposed after m_Impl is cleared, and a second call skips the release
			/// because m_Impl is already null.
			/// </summary>
			public override void Dispose()
			{
				if (m_Impl != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
					m_Impl = null;
				}
				base.Dispose();
				System.GC.SuppressFinalize(this);
			}
			#endregion

			#region Methods
			public string GetDeltaEx(int nDeltaFlags)
			{	
				// The message is the runtime type's full name, for a plain Ftp
				// "AlraLios.Enterprise.Dest.Ftp".
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				string ret_val = m_Impl.get_DeltaEx(nDeltaFlags);
				// Reading m_Impl after the COM call keeps this wrapper reachable until the call
				// returns, so its finalizer cannot release the object mid-call; the other methods
				// repeat this pattern.
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}

			public string GetMLTitle(int lLocaleVal)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				string ret_val = m_Impl.get_MLTitle(lLocaleVal);
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}

			public string GetMLTitleEx(int lLocaleVal,bool bFallBack)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				string ret_val = m_Impl.get_MLTitleEx(lLocaleVal,bFallBack);
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}

			public string GetMLDescription(int lLocaleVal)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				string ret_val = m_Impl.get_MLDescription(lLocaleVal);
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}

			public string GetMLDescriptionEx(int lLocaleVal,bool bFallBack)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				string ret_val = m_Impl.get_MLDescriptionEx(lLocaleVal,bFallBack);
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}

			public Files GetFilesEx(string bstrLocale,CeLocaleOptions locOptions)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				AlraLios.Enterprise.Internal.ISFiles ret_val = m_Impl.get_FilesEx(bstrLocale,locOptions);
				System.GC.KeepAlive(m_Impl);
				// A null result stays null; otherwise each call yields a fresh Files wrapper
				// around the returned collection.
				if (ret_val == null) return null; else return new Files(ret_val);
			}

			public Files GetSourceFiles(CeLocaleOptions locOptions)
			{	
				if (m_Impl == null) throw new System.ObjectDisposedException(base.GetType().ToString());
				AlraLios.Enterprise.Internal.ISFiles ret_val = m_Impl.get_SourceFiles(locOptions);
				System.GC.KeepAlive(m_Impl);
				if (ret_val == null) return null; else return new Files(ret_val);
			}
			#endregion
	}
	#endregion
}
