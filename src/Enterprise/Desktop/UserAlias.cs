/*
 * Wraps an inner alias object and exposes a settable Disabled flag plus read-only ID, name,
 * authentication string and alias type. Each accessor throws ObjectDisposedException after Dispose
 * and keeps the inner object reachable with GC.KeepAlive until its call returns. The Interface
 * getter hands out a new UserAlias holding its own COM reference, which has to be disposed
 * separately from this one.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	public partial class UserAlias:
		System.MarshalByRefObject,
		System.IDisposable,
		ISAlias
	{	
		private AlraLios.Enterprise.Desktop.Internal.ISAlias m_Impl;
		internal ISAlias Interface
		{			
			get
			{
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				return new UserAlias((AlraLios.Enterprise.Desktop.Internal.ISAlias)oIf);			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.UserAlias COM_CLASS
		{
			get
			{															
				// The cast throws InvalidCastException when the inner alias is not the
				// Internal.UserAlias class; after Dispose it yields null.
				return (AlraLios.Enterprise.Desktop.Internal.UserAlias)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISAlias COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		/// <summary>
		/// Keeps impl as is, taking over the caller's reference for this wrapper to release in
		/// Dispose.
		/// </summary>
		internal UserAlias(AlraLios.Enterprise.Desktop.Internal.ISAlias impl)
		{
			m_Impl = impl;
		}

		public UserAlias(ISAlias impl)
		{
			// impl must be a UserAlias; any other ISAlias implementation fails this cast with
			// InvalidCastException.
			AlraLios.Enterprise.Desktop.Internal.ISAlias src = ((AlraLios.Enterprise.Desktop.UserAlias)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISAlias)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		/// <summary>
		/// Covers wrappers that are never disposed explicitly. Dispose calls SuppressFinalize, so a
		/// wrapper that was disposed explicitly skips this.
		/// </summary>
		~UserAlias()
		{
			Dispose();
		}
		public virtual void Dispose()
		{
			if ( m_Impl != null )
			{ 
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}
		
		public bool Disabled
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				bool oRet = m_Impl.Disabled;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			set
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				m_Impl.Disabled = value;
				System.GC.KeepAlive(m_Impl);				
			}
		}

		
		public string Id
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				// Reads the inner member ID, which this wrapper exposes as Id.
				string oRet = m_Impl.ID;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
		}

		
		public string Name
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				string oRet = m_Impl.Name;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
		}

		
		public string Authentication
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				string oRet = m_Impl.Authentication;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
		}

		
		public AlraLios.Enterprise.Desktop.CeAlias Type
		{			
			get
			{
				AlraLios.Enterprise.Desktop.CeAlias oRet;
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				// Converts the inner enum to the public CeAlias by its underlying numeric value,
				// with no check that the value is a defined member.
				oRet = (AlraLios.Enterprise.Desktop.CeAlias) m_Impl.Type;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
		}

		
	}
}
