/*
 * Wraps an inner profile-value object and forwards its profile ID, default formula,
 * per-document-kind formulas, target type and list of value items. Every member first checks for a
 * disposed wrapper, then calls the inner object and keeps it alive with GC.KeepAlive until the
 * call returns. Enum values cross between the public and Internal CeTargetType types by numeric
 * cast. The value-item list comes back wrapped in a new UserProfileValueItems. Dispose and the
 * finalizer share one release path that gives up the COM reference once.
 */
namespace AlraLios.Enterprise.Desktop
{
	using System;
	using System.Runtime.InteropServices;

	public partial class UserProfileValue:
		System.MarshalByRefObject,
		System.IDisposable,
		ISProfileValue
	{	
		internal ISProfileValue Interface
		{			
			get
			{
				// The Release below undoes the AddRef from GetIUnknownForObject, so only the typed
				// RCW's own reference passes to the new wrapper.
				IntPtr pUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
				object oIf = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pUnk, m_Impl.GetType()) : m_Impl);
				System.Runtime.InteropServices.Marshal.Release(pUnk);
				// The wrapper is built as object and then cast, so the result is returned through
				// the ISProfileValue interface this class implements.
				object oRet = new UserProfileValue((AlraLios.Enterprise.Desktop.Internal.ISProfileValue)oIf);
				return (ISProfileValue)oRet;			
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.UserProfileValue COM_CLASS
		{
			get
			{															
				return (AlraLios.Enterprise.Desktop.Internal.UserProfileValue)m_Impl;				
			}
		}

		public AlraLios.Enterprise.Desktop.Internal.ISProfileValue COM_INTERFACE
		{
			get
			{												
				return m_Impl;												
			}
		}

		/// <summary>
		/// Takes impl without an extra reference; Dispose later releases the one passed in.
		/// </summary>
		internal UserProfileValue(AlraLios.Enterprise.Desktop.Internal.ISProfileValue impl)
		{
			m_Impl = impl;
		}

		public UserProfileValue(ISProfileValue impl)
		{
			// Throws InvalidCastException if impl is an ISProfileValue that is not this class.
			AlraLios.Enterprise.Desktop.Internal.ISProfileValue src = ((AlraLios.Enterprise.Desktop.UserProfileValue)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISProfileValue)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}
		
		~UserProfileValue()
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
		
		public int ProfileID
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				int oRet = m_Impl.ProfileID;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			set
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				m_Impl.ProfileID = value;
				System.GC.KeepAlive(m_Impl);				
			}
		}

		
		public string Formula
		{			
			get
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				string oRet = m_Impl.Formula;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			set
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				m_Impl.Formula = value;
				System.GC.KeepAlive(m_Impl);				
			}
		}

		
		/// <summary>
		/// Forwards docKind unchanged; the result for a kind that has no formula is whatever the
		/// inner object returns.
		/// </summary>
		public string GetFormula(string docKind)
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			string oRet = m_Impl.GetFormula(docKind);
			System.GC.KeepAlive(m_Impl);			
			return  oRet;
		}

		
		public void SetFormula(string docKind, string formula)
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			m_Impl.SetFormula(docKind, formula);
			System.GC.KeepAlive(m_Impl);			
		}

		
		public void RemoveFormula(string docKind)
		{
			if ( m_Impl == null )
			{
				throw new System.ObjectDisposedException(GetType().ToString());
			}
			m_Impl.RemoveFormula(docKind);
			System.GC.KeepAlive(m_Impl);			
		}

		
		public AlraLios.Enterprise.Desktop.CeTargetType TargetType
		{			
			get
			{
				AlraLios.Enterprise.Desktop.CeTargetType oRet;
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				// The enum conversion keeps the numeric value. Both the getter and the setter cast
				// without checking that the value is defined in the target enum.
				oRet = (AlraLios.Enterprise.Desktop.CeTargetType) m_Impl.TargetType;
				System.GC.KeepAlive(m_Impl);				
				return oRet;
			}
			set
			{
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				m_Impl.TargetType = (AlraLios.Enterprise.Desktop.Internal.CeTargetType)value;
				System.GC.KeepAlive(m_Impl);				
			}
		}

		
		public UserProfileValueItems ValueItems
		{			
			get
			{
				AlraLios.Enterprise.Desktop.Internal.ISProfileValueItems oRet;
				if ( m_Impl == null )
				{
					throw new System.ObjectDisposedException(GetType().ToString());
				}
				oRet = m_Impl.ValueItems;
				System.GC.KeepAlive(m_Impl);				
				// Each read builds a new UserProfileValueItems that owns the returned reference,
				// so every wrapper obtained this way needs its own Dispose. A null list from the
				// inner object stays null.
				return (oRet == null)? null : new UserProfileValueItems(oRet);
			}
		}

		
	}
}
