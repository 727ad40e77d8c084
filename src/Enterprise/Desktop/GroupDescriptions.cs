using System;
using System.Collections;
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop
{
	public interface ISGroupDescriptions
	{
		string this[object index] {get;}
		int Count {get;}
	}

	public partial class GroupDescriptions : MarshalByRefObject,IDisposable, IEnumerable, ISGroupDescriptions
	{
		private AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions m_Impl;

		/// <summary>
		/// Returns a separate wrapper over a fresh typed object that the caller must dispose; the
		/// IUnknown obtained for it is released at once.
		/// </summary>
		internal ISGroupDescriptions Interface 
		{ 
	get
	{
		IntPtr iUnknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
		object typedObj = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(iUnknown, m_Impl.GetType()) : m_Impl); 
		System.Runtime.InteropServices.Marshal.Release(iUnknown); 

		return (ISGroupDescriptions)(new GroupDescriptions((AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions)typedObj));

	}
	}

	public AlraLios.Enterprise.Desktop.Internal.GroupDescriptions COM_CLASS{ get { return (AlraLios.Enterprise.Desktop.Internal.GroupDescriptions)(m_Impl); } }

		public AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions COM_INTERFACE{ get { return m_Impl; } }


		internal GroupDescriptions(AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions impl) 
		{
			m_Impl = impl;	
		}


		/// <summary>
		/// impl must be a GroupDescriptions instance, or the cast throws. The new wrapper holds its
		/// own reference to the COM object, so disposing either one leaves the other usable.
		/// </summary>
		public GroupDescriptions(ISGroupDescriptions impl) 
		{
			AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions src = ((GroupDescriptions)impl).COM_INTERFACE;
			// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
			if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
			{
				System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
				src = (AlraLios.Enterprise.Desktop.Internal.ISGroupDescriptions)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
				System.Runtime.InteropServices.Marshal.Release(unk);
			}
			m_Impl = src;
		}

		~GroupDescriptions()
		{
			Dispose();
		}


		/// <summary>
		/// This has no disposal check, so calling it after Dispose gives NullReferenceException
		/// instead of ObjectDisposedException.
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
				// Releases this wrapper's reference to the runtime-callable wrapper; wrappers built
				// by the public constructor hold their own.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			} 
			GC.SuppressFinalize(this);		
		}


		public string this[object index]
		{ 
			get 
			{ 				
				if(m_Impl == null)
				{
					throw new ObjectDisposedException(this.GetType().ToString());
				}

				// The object index goes straight to COM, and the returned string comes from the
				// server as it stands.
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
