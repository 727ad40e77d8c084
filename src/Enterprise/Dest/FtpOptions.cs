/*
 * Wraps the COM options object of an FTP destination as FtpOptions, forwarding the server, port,
 * login and account settings to the ISFtpOptions kept in m_Impl. It can be built from an existing
 * DestinationOptions wrapper, from another FtpOptions, or internally from a raw interface; for a
 * COM object the first two take a reference of their own. Every property read or write checks for
 * disposal first, and DestinationFiles hands out a new FtpDestFiles wrapper on each read. Dispose
 * releases the reference and clears m_Impl, and the finalizer runs Dispose for wrappers that were
 * never disposed.
 */
using AlraLios.Enterprise.Dest.Internal;
using AlraLios.Enterprise.Dest;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Class FtpOptions
	public partial class FtpOptions : System.MarshalByRefObject, System.IDisposable , ISFtpOptions
	{
			private AlraLios.Enterprise.Dest.Internal.ISFtpOptions m_Impl;
			#region Interface to underlying object
			/// <summary>
			/// Builds a new FtpOptions over the same object; the caller owns it and disposes it.
			/// </summary>
			internal ISFtpOptions Interface
			{
				get
				{
					System.IntPtr pIUnknown     = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object        unknownObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnknown,m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(pIUnknown);
					return (AlraLios.Enterprise.Dest.ISFtpOptions)(new FtpOptions((AlraLios.Enterprise.Dest.Internal.ISFtpOptions)unknownObject));
				}
			}
			public AlraLios.Enterprise.Dest.Internal.FtpOptions COM_CLASS {get{return (AlraLios.Enterprise.Dest.Internal.FtpOptions)m_Impl;} }
			public AlraLios.Enterprise.Dest.Internal.ISFtpOptions COM_INTERFACE {get{return m_Impl;} }
			/// <summary>
			/// The final cast throws InvalidCastException when the options object does not provide
			/// ISFtpOptions.
			/// </summary>
			public FtpOptions(DestinationOptions existingObject) 
			{	
					System.IntPtr pIUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(existingObject.COM_INTERFACE);
					object unknownObject = (System.Runtime.InteropServices.Marshal.IsComObject(existingObject.COM_INTERFACE) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnknown,existingObject.COM_INTERFACE.GetType()) : existingObject.COM_INTERFACE);
					System.Runtime.InteropServices.Marshal.Release(pIUnknown);
					m_Impl = (AlraLios.Enterprise.Dest.Internal.ISFtpOptions)unknownObject;
			}
			/// <summary>
			/// Every conversion yields a separate wrapper with its own reference.
			/// </summary>
			public static explicit operator FtpOptions (DestinationOptions existingObject) {return new AlraLios.Enterprise.Dest.FtpOptions(existingObject);}
			/// <summary>
			/// Adopts impl as it is, so Dispose releases the reference the caller passed.
			/// </summary>
			internal FtpOptions(AlraLios.Enterprise.Dest.Internal.ISFtpOptions impl){m_Impl=impl;}
			public FtpOptions(AlraLios.Enterprise.Dest.ISFtpOptions impl)
			{
					// impl must be an FtpOptions; any other ISFtpOptions throws
					// InvalidCastException, and null throws NullReferenceException.
					AlraLios.Enterprise.Dest.Internal.ISFtpOptions src = ((AlraLios.Enterprise.Dest.FtpOptions)impl).COM_INTERFACE;
					// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
					if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
					{
							System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
							src = (AlraLios.Enterprise.Dest.Internal.ISFtpOptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
							System.Runtime.InteropServices.Marshal.Release(unk);
					}
					m_Impl = src;
			}
			#endregion

			#region Destructor
			~FtpOptions(){Dispose();}
			#endregion

			#region System.IDisposable Members
			/// <summary>
			/// A repeated call finds m_Impl null and only suppresses finalization again.
			/// </summary>
			public virtual void Dispose()
			{
				if (m_Impl != null)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
					m_Impl = null;
				}
				System.GC.SuppressFinalize(this);
			}
			#endregion

			#region Properties
				public string ServerName
				{
					get
					{	
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						string ret_val = m_Impl.ServerName;
						// Reading m_Impl after the call keeps this wrapper reachable, so its
						// finalizer cannot release the object before the call returns.
						System.GC.KeepAlive(m_Impl);
						return ret_val;
					}
					set
					{				
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						m_Impl.ServerName = value;
						System.GC.KeepAlive(m_Impl);
					}
				}

				public int Port
				{
					get
					{	
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						int ret_val = m_Impl.Port;
						System.GC.KeepAlive(m_Impl);
						return ret_val;
					}
					set
					{				
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						// The value is passed through unchecked; this wrapper enforces no port
						// range.
						m_Impl.Port = value;
						System.GC.KeepAlive(m_Impl);
					}
				}

				public string UserName
				{
					get
					{	
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						string ret_val = m_Impl.UserName;
						System.GC.KeepAlive(m_Impl);
						return ret_val;
					}
					set
					{				
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						m_Impl.UserName = value;
						System.GC.KeepAlive(m_Impl);
					}
				}

				public string Password
				{
					get
					{	
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						string ret_val = m_Impl.Password;
						System.GC.KeepAlive(m_Impl);
						return ret_val;
					}
					set
					{				
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						// The password travels to and from the COM object as a plain string.
						m_Impl.Password = value;
						System.GC.KeepAlive(m_Impl);
					}
				}

				public string Account
				{
					get
					{	
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						string ret_val = m_Impl.Account;
						System.GC.KeepAlive(m_Impl);
						return ret_val;
					}
					set
					{				
						if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
						m_Impl.Account = value;
						System.GC.KeepAlive(m_Impl);
					}
				}

				public AlraLios.Enterprise.Dest.FtpDestFiles DestinationFiles
			{
				get
				{		
					if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
				 AlraLios.Enterprise.Dest.Internal.ISDestinationFiles ret_val = m_Impl.DestinationFiles;
				 System.GC.KeepAlive(m_Impl);
				// Each read wraps the returned collection in a new FtpDestFiles that adopts that
				// reference, so every result needs its own Dispose; a null collection gives null.
				if (ret_val == null) return null; else return new AlraLios.Enterprise.Dest.FtpDestFiles(ret_val);
				}
			}
			#endregion
	}
	#endregion
}
