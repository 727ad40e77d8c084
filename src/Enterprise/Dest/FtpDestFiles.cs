/*
 * Wraps a COM collection of destination file names as FtpDestFiles, forwarding enumeration,
 * indexing, Add, Delete and Count to the ISDestinationFiles kept in m_Impl. The internal
 * constructor adopts the reference it is given, while the public one copies another FtpDestFiles
 * by taking a reference of its own. Dispose releases the reference and clears m_Impl; afterwards
 * the indexer, Add, Delete and Count throw ObjectDisposedException.
 */
using AlraLios.Enterprise.Dest.Internal;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Dest;
using AlraLios.Enterprise;
using System.Runtime.InteropServices;
using AlraLios.Enterprise.Dest;
namespace AlraLios.Enterprise.Dest
{
	#region Class FtpDestFiles
	public partial class FtpDestFiles : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable , ISDestinationFiles
	{
			private AlraLios.Enterprise.Dest.Internal.ISDestinationFiles m_Impl;
			#region Interface to underlying object
			/// <summary>
			/// Returns a new wrapper over the same collection, which the caller must dispose
			/// separately.
			/// </summary>
			internal ISDestinationFiles Interface
			{
				get
				{
					System.IntPtr pIUnknown     = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
					object        unknownObject = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnknown,m_Impl.GetType()) : m_Impl);
					System.Runtime.InteropServices.Marshal.Release(pIUnknown);
					return (AlraLios.Enterprise.Dest.ISDestinationFiles)(new FtpDestFiles((AlraLios.Enterprise.Dest.Internal.ISDestinationFiles)unknownObject));
				}
			}
			public AlraLios.Enterprise.Dest.Internal.FtpDestFiles COM_CLASS {get{return (AlraLios.Enterprise.Dest.Internal.FtpDestFiles)m_Impl;} }
			public AlraLios.Enterprise.Dest.Internal.ISDestinationFiles COM_INTERFACE {get{return m_Impl;} }
			/// <summary>
			/// Adopts impl without taking a new reference, so this wrapper's Dispose releases the
			/// one passed in.
			/// </summary>
			internal FtpDestFiles(AlraLios.Enterprise.Dest.Internal.ISDestinationFiles impl){m_Impl=impl;}
			public FtpDestFiles(AlraLios.Enterprise.Dest.ISDestinationFiles impl) {
				// impl must be an FtpDestFiles: any other implementation throws
				// InvalidCastException, and null throws NullReferenceException.
				AlraLios.Enterprise.Dest.Internal.ISDestinationFiles src = ((AlraLios.Enterprise.Dest.FtpDestFiles)impl).COM_INTERFACE;
				// A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
				if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
				{
					System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
					src = (AlraLios.Enterprise.Dest.Internal.ISDestinationFiles)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
					System.Runtime.InteropServices.Marshal.Release(unk);
				}
				m_Impl = src;
			}
			#endregion

			#region Destructor
			~FtpDestFiles(){Dispose();}
			#endregion

			#region Methods
			public System.Collections.IEnumerator GetEnumerator()
			{	
				// There is no disposed check here, so after Dispose this throws
				// NullReferenceException instead of ObjectDisposedException.
				System.Collections.IEnumerator ret_val = m_Impl.GetEnumerator();
				System.GC.KeepAlive(m_Impl);
				return ret_val;
			}
			#endregion

			#region System.IDisposable Members
			/// <summary>
			/// Calling it again only repeats SuppressFinalize, because m_Impl is already null.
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
			/// <summary>
			/// The index object is passed to the COM collection unchanged.
			/// </summary>
			public string this [object index]
			{
				get
				{	
					if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
					string ret_val = m_Impl[index];
					return ret_val;
				}
			}

			public void Add(string fileName)
			{	
					if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
					// fileName goes to the COM collection as given, with no check here for null or
					// duplicates.
					m_Impl.Add(fileName); 
					System.GC.KeepAlive(m_Impl);
			}

			public void Delete(object fileToDelete)
			{	
					if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
					m_Impl.Delete(fileToDelete); 
					System.GC.KeepAlive(m_Impl);
			}

			public int Count
			{
				get
				{	
					if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
					int ret_val = m_Impl.Count;
					System.GC.KeepAlive(m_Impl);
					return ret_val;
				}
			}
			#endregion
	}
	#endregion
}
