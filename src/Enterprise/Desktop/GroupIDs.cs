using System;
using System.Collections;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
	public interface ISGroupIDs
	{
		int this[object index] {get;}
		int Count {get;}
	}

	public partial class GroupIDs : MarshalByRefObject,IDisposable, IEnumerable, ISGroupIDs
	{
		private AlraLios.Enterprise.Desktop.Internal.ISGroupIDs m_Impl;

		/// <summary>
		/// Returns an independent wrapper over a fresh typed object; the temporary IUnknown
		/// reference is released right after use.
		/// </summary>
		internal ISGroupIDs Interface 
		{ 
	get
	{
		IntPtr iUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		object typedObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknown, m_Impl.GetType()) : m_Impl); 
		System.Runtime.InteropServices.Marshal.Release(iUnknown); 

		return (ISGroupIDs)(new GroupIDs((AlraLios.Enterprise.Desktop.Internal.ISGroupIDs)typedObj));

	}
	}

	public AlraLios.Enterprise.Desktop.Internal.GroupIDs COM_CLASS{ get { return (AlraLios.Enterprise.Desktop.Internal.GroupIDs)(m_Impl); } }

		public AlraLios.Enterprise.Desktop.Internal.ISGroupIDs COM_INTERFACE{ get { return m_Impl; } }


		internal GroupIDs(AlraLios.Enterprise.Desktop.Internal.ISGroupIDs impl) 
		{
			m_Impl = impl;	
		}


		/// <summary>
		/// impl must be a GroupIDs instance, or the cast throws. The new wrapper holds its own
		/// reference to the COM object, so disposing either one leaves the other usable.
		/// </summary>
		public GroupIDs(ISGroupIDs impl) 
		{
			AlraLios.Enterprise.Desktop.Internal.ISGroupIDs src = ((GroupIDs)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISGroupIDs)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~GroupIDs()
		{
			Dispose();
		}


		/// <summary>
		/// No disposal check here: after Dispose, m_Impl is null and this throws
		/// NullReferenceException. The enumerator comes from the COM object.
		/// </summary>
		public IEnumerator GetEnumerator()
		{ 
			IEnumerator retVal = m_Impl.GetEnumerator();
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public virtual void Dispose()
		{			
			if(m_Impl != null)
			{
				// Releases this wrapper's reference; wrappers built by the public constructor hold
				// their own.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			} 
			GC.SuppressFinalize(this);		
		}


		public int this[object index]
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// The index is passed to the COM object untouched; what keys it accepts and how a
				// miss is reported depend on that object.
				return m_Impl[index];

			}
		}


		public int Count
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				int retVal = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return retVal;  				
			}
		}


	}
}
