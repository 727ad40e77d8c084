/*
 * Wraps an underlying batch security item collection interface, forwarding lookups, adds, deletes,
 * fetches and counts to it and wrapping each returned item interface in a BatchSecurityItem. Every
 * member except GetEnumerator first checks that the held interface is non-null, throwing
 * ObjectDisposedException once Dispose has cleared it. After each forwarded call, GC.KeepAlive
 * holds the wrapper and its interface reachable, so the finalizer cannot release the object while
 * the call is still running. The nested enumerator wraps each element in the same way during
 * iteration.
 */
using System;
using System.Resources;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise
{
	/// <summary>
	/// Wrapper for BatchSecurityItems
	/// </summary>

	public partial class BatchSecurityItems : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISBatchSecurityItems
	{
		private AlraLios.Enterprise.Internal.ISBatchSecurityItems m_Impl;
		///<summary>
		///Interface to underlying BatchSecurityItems by reference.
		///</summary>        
		internal ISBatchSecurityItems Interface
		{
			get
			{
				// GetIUnknownForObject adds a reference, which the Release below balances, so the
				// property leaves the reference count where it found it.
				IntPtr rawPtr = Marshal.GetIUnknownForObject(this.m_Impl);
				System.Object newIf = (Marshal.IsComObject(this.m_Impl) ? Marshal.GetTypedObjectForIUnknown(rawPtr, this.m_Impl.GetType()) : this.m_Impl);
				Marshal.Release(rawPtr);
				System.Object retVal = new AlraLios.Enterprise.BatchSecurityItems((Internal.ISBatchSecurityItems)newIf);
				return (ISBatchSecurityItems)retVal;
			}
		}

		///<summary>
		///Underlying COM Class.
		///</summary>        
		public AlraLios.Enterprise.Internal.BatchSecurityItems COM_CLASS
		{
			get { return ((AlraLios.Enterprise.Internal.BatchSecurityItems)(this.m_Impl)); }
		}

		///<summary>
		///Underlying COM interface.
		///</summary>        
		public AlraLios.Enterprise.Internal.ISBatchSecurityItems COM_INTERFACE
		{
			get { return this.m_Impl; }
		}

		///<summary>
		///Constructor.
		///</summary>        
		internal BatchSecurityItems(AlraLios.Enterprise.Internal.ISBatchSecurityItems impl)
		{
			this.m_Impl = impl;
		}

		///<summary>
		///Constructor.
		///</summary>        
		public BatchSecurityItems(ISBatchSecurityItems impl)
		{
			// The cast requires impl to be this wrapper class; any other implementation throws
			// InvalidCastException.
			AlraLios.Enterprise.Internal.ISBatchSecurityItems src = ((AlraLios.Enterprise.BatchSecurityItems)impl).COM_INTERFACE;
			// With no source interface, m_Impl stays null and every checked member then throws
			// ObjectDisposedException.
			if (src == null)
			    return;
			// The copy takes its own reference on the native object, so releasing it leaves the
			// source's reference intact.
			IntPtr rawPtr = Marshal.GetIUnknownForObject(src);
			this.m_Impl = (AlraLios.Enterprise.Internal.ISBatchSecurityItems)(Marshal.IsComObject(src) ? Marshal.GetTypedObjectForIUnknown(rawPtr, src.GetType()) : src);
			Marshal.Release(rawPtr);
		}

		///<summary>
		///Finalizer.
		///</summary>        
		~BatchSecurityItems()  
		{
		    // Runs only if Dispose was never called, because Dispose suppresses finalization.
		    Dispose();
		}

		///<summary>
		///Get the enumerator over the collection.
		///</summary>        
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Wraps the underlying enumerator so that iterating yields BatchSecurityItem objects
			// rather than raw item interfaces.
			System.Collections.IEnumerator retVal = new AlraLios.Enterprise.BatchSecurityItems.BatchSecurityItemsEnum(this.m_Impl.GetEnumerator());
			GC.KeepAlive(this.m_Impl);
			return retVal;
		}

		///<summary>
		///Dispose
		///</summary>        
		public virtual void Dispose()
		{
		    if (this.m_Impl != null)
		    {
		        // The held interface may be a plain managed object, and ReleaseComObject accepts
		        // only COM objects, hence the check.
		        if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
		        // Clearing the field makes a second Dispose skip the release, and makes later
		        // calls report disposal.
		        this.m_Impl = null;
		    }
		    GC.SuppressFinalize(this);
		}

		///<summary>
		///Implements IndexAccess for BatchSecurityItems.
		///</summary>        
		public AlraLios.Enterprise.BatchSecurityItem this[object index]
		{
			get
			{
				bool bNotNull;
				if (!(this.m_Impl != null))
				    throw new ObjectDisposedException(this.GetType().ToString());

				// The index object passes through unchanged, so the underlying collection decides
				// which key types it accepts.
				AlraLios.Enterprise.Internal.ISBatchSecurityItem retVal = this.m_Impl[index];
				GC.KeepAlive(this.m_Impl);
				bNotNull = (retVal != null);
				// A missing item comes back as null instead of as a wrapper around null.
				if (!(bNotNull)) return null;
				return new BatchSecurityItem(retVal);

			}
		}

		///<summary>
		///Add
		///</summary>        
		public AlraLios.Enterprise.BatchSecurityItem Add(int objectID, int rightID, string kind)
		{
			bool bNotNull;
			if (!(this.m_Impl != null))
			    throw new ObjectDisposedException(this.GetType().ToString());

			AlraLios.Enterprise.Internal.ISBatchSecurityItem retVal = this.m_Impl.Add(objectID, rightID, kind);
			GC.KeepAlive(this.m_Impl);
			bNotNull = (retVal != null);
			if (!(bNotNull)) return null;
			return new BatchSecurityItem(retVal);
		}

		///<summary>
		///Add
		///</summary>        
		public AlraLios.Enterprise.BatchSecurityItem Add(int objectID, int rightID)
		{
			bool bNotNull;
			if (!(this.m_Impl != null))
			    throw new ObjectDisposedException(this.GetType().ToString());

			// Behaves like the three-argument overload called with an empty kind string.
			AlraLios.Enterprise.Internal.ISBatchSecurityItem retVal = this.m_Impl.Add(objectID, rightID, "");
			GC.KeepAlive(this.m_Impl);
			bNotNull = (retVal != null);
			if (!(bNotNull)) return null;
			return new BatchSecurityItem(retVal);
		}

		///<summary>
		///Delete
		///</summary>        
		public void Delete(int index)
		{
			if (!(this.m_Impl != null))
			    throw new ObjectDisposedException(this.GetType().ToString());

			// The index passes straight through, so the underlying collection sets its valid range
			// and base.
			this.m_Impl.Delete(index);
			GC.KeepAlive(this.m_Impl);
		}

		///<summary>
		///Fetch
		///</summary>        
		public void Fetch()
		{
			if (!(this.m_Impl != null))
			    throw new ObjectDisposedException(this.GetType().ToString());

			this.m_Impl.Fetch();
			GC.KeepAlive(this.m_Impl);
		}

		///<summary>
		///Count
		///</summary>        
		public int Count
		{
			get 
			{
				if (!(this.m_Impl != null))
				    throw new ObjectDisposedException(this.GetType().ToString());

				int retVal = this.m_Impl.Count;
				GC.KeepAlive(this.m_Impl);
				return retVal;
			}
		}
		private class BatchSecurityItemsEnum : System.Collections.IEnumerator
		{
			private System.Collections.IEnumerator m_Impl;

			internal BatchSecurityItemsEnum(System.Collections.IEnumerator e)
			{
				this.m_Impl = e;
			}
			public bool MoveNext()
			{
				bool retVal = this.m_Impl.MoveNext();
				GC.KeepAlive(this.m_Impl);
				return retVal;
			}
			public void Reset()
			{
				this.m_Impl.Reset();
				GC.KeepAlive(this.m_Impl);
			}
			public object Current
			{
				get
				{
					// Each read of Current builds a new wrapper, so two reads of the same element
					// give distinct BatchSecurityItem objects.
					object retVal = new AlraLios.Enterprise.BatchSecurityItem((AlraLios.Enterprise.Internal.ISBatchSecurityItem)this.m_Impl.Current);
					GC.KeepAlive(this.m_Impl);
					return retVal;
				}
			}
		}
	}
}
