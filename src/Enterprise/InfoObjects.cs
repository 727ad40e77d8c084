namespace AlraLios.Enterprise
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
    #pragma warning disable 618, 672


	/// <summary>
	/// This is a container object for InfoObject objects. Use InfoObjects to store collections of InfoObject
	/// objects retrieved from the InfoStore or to create collections of InfoObject objects to be created,
	/// modified, deleted, or moved in the InfoStore.
	/// You can create this object using <see cref="InfoStore.NewInfoObjectCollection"/> or 
	/// retrieved from the execution of a query with the query methods such as Query or QueryEx.
	/// </summary>
	/// <remarks>
	/// This interface is implemented by InfoObjects which is marshal by reference
	///</remarks>
	[Serializable]
	public partial class InfoObjects: MarshalByRefObject, IDisposable, 
		// This interface gives us enumeration
		IEnumerable, ISInfoObjects, System.Runtime.Serialization.ISerializable
	{
        private AlraLios.Enterprise.Internal.ISInfoObjects m_Impl;

        /// <summary>
        /// Builds a second wrapper over a typed runtime callable wrapper obtained through the
        /// IUnknown of m_Impl. The reference added by GetIUnknownForObject is released right away,
        /// so only the returned wrapper keeps the object alive.
        /// </summary>
        public ISInfoObjects Interface
        {
            get
            {
                IntPtr iunknown = Marshal.GetIUnknownForObject((object) m_Impl);
                object retVal = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iunknown, m_Impl.GetType()) : m_Impl);
                Marshal.Release(iunknown);

                return (ISInfoObjects)(new InfoObjects((Internal.ISInfoObjects) retVal));
            }
        }

        public Internal.InfoObjects COM_CLASS
        {
			get { return (AlraLios.Enterprise.Internal.InfoObjects) m_Impl; }
        }

        public Internal.ISInfoObjects COM_INTERFACE
        {
			get { return m_Impl; }
        }

        public InfoObjects(Internal.ISInfoObjects impl)
        {
            m_Impl = impl;
        }

        // Factory function
        public InfoObjects(ISInfoObjects impl)
        {
            // Throws InvalidCastException unless impl is an InfoObjects instance; this wrapper
            // then holds its own reference, so disposing one wrapper leaves the other usable.
            Internal.ISInfoObjects source = ((InfoObjects)impl).COM_INTERFACE;
            IntPtr iunknown = Marshal.GetIUnknownForObject((object) source);
            m_Impl = (Internal.ISInfoObjects)(Marshal.IsComObject(source) ? Marshal.GetTypedObjectForIUnknown(iunknown, source.GetType()) : source);
            Marshal.Release(iunknown);
        }

		/// <summary>
		/// The finalizer calls the same Dispose as user code, so the COM reference is released even
		/// when the caller never disposes.
		/// </summary>
		~InfoObjects()
		{
			Dispose();
		}

		/// <summary>
		/// This property allows for a foreach loop to iterate
		/// </summary>
		/// <returns>The element of the collection that is pointed to by the iterator.</returns>
		public IEnumerator GetEnumerator()
		{
			IEnumerator result = new InfoObjectsEnum(m_Impl.GetEnumerator());
			// Keeps m_Impl reachable until the native call has returned, so the finalizer cannot
			// release the COM object mid-call. Every later member repeats this after its native
			// call.
			GC.KeepAlive(m_Impl);
			return result;
		}

		/// <summary>
		/// This method removes all of the objects from the collection and releases any internal
		/// variables.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				// Releases this wrapper's reference to the native collection; setting m_Impl to
				// null makes a second Dispose do nothing and makes the other members throw
				// ObjectDisposedException.
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This method returns the number of InfoObjects in the collection as a string.
		/// </summary>
		/// <returns>The number of InfoObjects in the collection.</returns>
		public override string ToString()
		{
			return Count.ToString();
		}

		/// <summary>
		/// This property allows us to get the indexed InfoObject 
		/// </summary>
		public InfoObject this[object index]
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				// index is passed through to the native collection unchanged; a null result from
				// the native side is returned as null, not thrown.
				Internal.ISInfoObject comObject = m_Impl[index];
				GC.KeepAlive(m_Impl);
				if (comObject == null)
					return null;
				return InfoObject.Factory(comObject);
			}
		}

		/// <summary>
		/// This method adds an InfoObject to the InfoObjects collection,
		/// based on the PluginInfo object passed in.
		/// </summary>
		/// <param name="plugin">The PluginInfo class that indicates the Kind of Plugin to add</param>
		/// <returns>A returned InfoObject that was added</returns>
		public InfoObject Add(PluginInfo plugin)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			// Throws NullReferenceException if plugin is null, because COM_CLASS is read before
			// the call.
			Internal.ISInfoObject comObject = m_Impl.Add(plugin.COM_CLASS);
			GC.KeepAlive(m_Impl);
			if (comObject == null)
				return null;
			return InfoObject.Factory(comObject);
		}

		/// <summary>
		/// This method Copies an InfoObject to the InfoObjects collection.
		/// </summary>
		/// <param name="sourceObject">Indicates the InfoObject that is to be copied</param>
		/// <param name="copyMode">Indicates whether to create all Security/Owner information on the new object</param>
		/// <returns>A returned InfoObject that was added</returns>
		public InfoObject Copy(InfoObject sourceObject, CeCopyObject copyMode)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			Internal.ISInfoObject comObject = m_Impl.Copy(sourceObject.COM_CLASS, (Internal.CeCopyObject)copyMode);
			GC.KeepAlive(m_Impl);
			if (comObject == null)
				return null;
			return InfoObject.Factory(comObject);
		}
		/// <summary>
		/// This method Copies an InfoObject to the InfoObjects collection.
		/// </summary>
		/// <param name="sourceObject">Indicates the InfoObject that is to be copied.
		/// The Security/Owner information will be copied to the new object by default.</param>
		/// <returns>A returned InfoObject that was added</returns>
		public InfoObject Copy(InfoObject sourceObject)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			// Same as the two-argument overload with ceCopySameObject, the native default, as the copy mode.
			Internal.ISInfoObject comObject = m_Impl.Copy(sourceObject.COM_CLASS, Internal.CeCopyObject.ceCopySameObject );
			GC.KeepAlive(m_Impl);
			if (comObject == null)
				return null;
			return InfoObject.Factory(comObject);
		}

		/// <summary>
		/// This method removes an InfoObject from the collection, and deletes it from the InfoStore.
		/// </summary>
		/// <param name="objectToDelete">Indicates the InfoObject or index (only supported index is an integer) that is to be deleted</param>
		public void Delete(object objectToDelete)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			// InfoObject arguments are unwrapped to their COM interface; anything else, such as an
			// index, is passed to the native Delete as is.
			if (objectToDelete is InfoObject)
			{
				m_Impl.Delete(((InfoObject)objectToDelete).COM_INTERFACE);
			}
			else
			{
				m_Impl.Delete(objectToDelete);
			}
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// This method merges the InfoObjectcs of another InfoObjects into this InfoObjects.
		/// </summary>
		/// <param name="pInfoObjs">Indicates the InfoObjects to be merged</param>
		public void Merge(InfoObjects pInfoObjs)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			m_Impl.Merge(pInfoObjs.COM_CLASS);
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// This method updates the InfoObject in the collection.
		/// </summary>
		/// <param name="pSrcObj">Indicates the InfoObject that is to be updated</param>
		public void Update(InfoObject pSrcObj)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			m_Impl.Update(pSrcObj.COM_CLASS);
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// This method adds an InfoObject to the InfoObjects collection,
		/// based on the Kind of InfoObject passed in.
		/// </summary>
		/// <param name="kind">Indicates a string of the Kind of Plugin to add</param>
		/// <returns>A returned InfoObject that was added</returns>
		public InfoObject AddEx(string kind)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			Internal.ISInfoObject comObject = m_Impl.AddEx(kind);
			GC.KeepAlive(m_Impl);
			if (comObject == null)
				return null;
			return InfoObject.Factory(comObject);
		}

		/// <summary>
		/// This method updates the InfoObject in the collection, 
		/// using another CUID to create the session under.
		/// </summary>
		/// <param name="pSrcObj">Indicates the InfoObject that is to be updated</param>
		/// <param name="destCUIDToMapTo">CUID of another object that is to be updated</param>
		public void UpdateWithCUID(InfoObject pSrcObj, string destCUIDToMapTo)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			m_Impl.UpdateWithCUID(pSrcObj.COM_CLASS, destCUIDToMapTo);
			GC.KeepAlive(m_Impl);
		}

		public string Serialize()
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			string retVal = m_Impl.Serialize();
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public void Deserialize(string serialString)
		{
			if (m_Impl == null)
				throw new ObjectDisposedException(GetType().ToString());
			m_Impl.Deserialize(serialString);
			GC.KeepAlive(m_Impl);
		}

		/// <summary>
		/// This method gets the total number of InfoObjects in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				int retVal = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// This property returns the InfoStore object associated with the collection.
		/// </summary>
		public InfoStore InfoStore
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				Internal.ISInfoStore comObject = m_Impl.InfoStore;
				GC.KeepAlive(m_Impl);
				if (comObject == null)
					return null;
				return new InfoStore(comObject);
			}
		}
		/// <summary>
		/// The number of InfoObjects in the collection that were results of the query.  
		/// Note: The result count does not include objects that were added to the collection after the query.
		/// </summary>
		public int ResultCount
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				int retVal = m_Impl.ResultCount;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

		/// <summary>
		/// The BatchSecurityItems container object is initialized and used on a per collection basis
		/// based on the object properties (i.e. Folder, Universe, Webi, etc.)
		/// </summary>
		public BatchSecurityItems BatchSecurityItems
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				Internal.ISBatchSecurityItems comObject = m_Impl.BatchSecurityItems;
				GC.KeepAlive(m_Impl);
				if (comObject == null)
					return null;
				return new BatchSecurityItems(comObject);
			}
		}

		/// <summary>
		/// This method adds an InfoObject to the InfoObjects collection,
		/// based on the progId passed in.
		/// </summary>
		/// <param name="progId">Indicates a string of the ProgId to add</param>
		/// <returns>A returned InfoObject that was added</returns>
		public InfoObject Add(String progId)
		{
			// Each getter here creates a new wrapper, so all three are disposed after Add. If any
			// step throws, the wrappers already created are left for their finalizers. If progId
			// has no plugin, Add(PluginInfo) is called with whatever GetPluginInfo returns.
			InfoStore infoStore = InfoStore;
			PluginManager pluginMgr = infoStore.PluginManager;
			PluginInfo pluginInfo = pluginMgr.GetPluginInfo(progId);
			InfoObject retVal = Add(pluginInfo);
			pluginMgr.Dispose();
			infoStore.Dispose();
			pluginInfo.Dispose();
			return retVal;
		}

        /// <summary>
        /// Writes two strings, "serialstring" for the objects and "serialsess" for the login
        /// session; the deserializing constructor reads back exactly these two names. There is no
        /// disposed check, so after Dispose this throws NullReferenceException instead of
        /// ObjectDisposedException.
        /// </summary>
        void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
			String serialStr = m_Impl.Serialize();
			info.AddValue("serialstring", serialStr);
			// The session string is taken from the COM InfoStore directly, without wrapping it in
			// the managed InfoStore class.
			String sessionStr = ((Internal.ISEnterpriseSession)m_Impl.InfoStore.EnterpriseSession).SerializedSession;
			info.AddValue("serialsess", sessionStr);
        }

        /// <summary>
        /// Rebuilds the collection from the two strings written by GetObjectData: the session is
        /// restored first, because the empty collection must come from that session's InfoStore
        /// before the object string can be loaded into it.
        /// </summary>
        protected InfoObjects(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) 
        {
			SessionMgr mgr = new SessionMgr();
			try
			{
				// Restoring the session can fail with COM error 0x80040817, in which case m_Impl
				// stays null and every later member throws ObjectDisposedException.
				EnterpriseSession session = mgr.GetSession(info.GetString("serialsess"));
				InfoStore infostore = (InfoStore)session.GetService("","InfoStore");
				InfoObjects newify = infostore.NewInfoObjectCollection();
				m_Impl = newify.COM_INTERFACE;
				GC.SuppressFinalize(newify);
				m_Impl.Deserialize(info.GetString("serialstring"));
			}
			catch(System.Runtime.InteropServices.COMException e)
			{
				// Any COM error with this code is swallowed, leaving m_Impl either null or a fresh
				// collection holding none of the serialized objects; every other COM error is
				// rethrown.
				if (e.ErrorCode != unchecked((int)0x80040817))
				{
					throw;
				}
			}
			finally
			{
				// The session manager is disposed whether or not restoring succeeded; the session,
				// InfoStore and the newify wrapper obtained through it are not disposed here.
				if (mgr != null)
					mgr.Dispose();
			}
        }

		#region Helper classes
		/// <summary>
		/// Wraps the native enumerator so that Current yields managed InfoObject wrappers; a new
		/// wrapper is created on every read of Current.
		/// </summary>
		private class InfoObjectsEnum: IEnumerator
	{
		private System.Collections.IEnumerator m_Impl;

		internal  InfoObjectsEnum(IEnumerator e)
		{
			m_Impl = e;
		}

		/// <summary>
		/// This property allows for a foreach loop to iterate
		/// </summary>
		/// <returns> True if the enumerator was successfully advanced to the next
        /// element; False if the enumerator has passed the end of the collection.</returns>
		public bool MoveNext()
		{
			bool retVal = m_Impl.MoveNext();
			GC.KeepAlive(m_Impl);
			return retVal;
		}

		public void Reset()
		{
			m_Impl.Reset();
			GC.KeepAlive(m_Impl);
		}

		public object Current
		{
			get
			{
				// Throws InvalidCastException if the native element does not implement
				// ISInfoObject.
				object retVal = InfoObject.Factory((Internal.ISInfoObject)m_Impl.Current);
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}
	}

		#endregion
    

	}

	/// <summary>
	/// This object is an internal class of the InfoObjects class.
    /// To create a collection of InfoObjects based on a collection of InfoObjects collections
    /// the InfoObjects class uses the InfoObjectsCollections class and this is a helper class .
	/// </summary>
	/// <remarks>
	/// This interface is implemented by .Net class AlraLios.Enterprise.InfoObjectsCollections which is marshal by reference
	///</remarks>
	public partial class InfoObjectsCollections : MarshalByRefObject, IDisposable, ISInfoObjectsCollection
	{
		private AlraLios.Enterprise.Internal.ISInfoObjectsCollection m_Impl;
		internal  ISInfoObjectsCollection Interface
        {
            get
            {
                IntPtr iunknown = Marshal.GetIUnknownForObject((object) m_Impl);
                object retVal = (Marshal.IsComObject(m_Impl) ? Marshal.GetTypedObjectForIUnknown(iunknown, m_Impl.GetType()) : m_Impl);
                Marshal.Release(iunknown);

                // Same IUnknown round trip as InfoObjects.Interface, giving a second wrapper with
                // its own reference.
                return (ISInfoObjectsCollection)(new InfoObjectsCollections((Internal.ISInfoObjectsCollection) retVal));
            }
        }

		public Internal.InfoObjectsCollections COM_CLASS
        {
			get { return (AlraLios.Enterprise.Internal.InfoObjectsCollections) m_Impl; }
        }

		public Internal.ISInfoObjectsCollection COM_INTERFACE
        {
			get { return m_Impl; }
        }

		internal  InfoObjectsCollections(Internal.ISInfoObjectsCollection impl)
        {
            m_Impl = impl;
        }
        
		// Factory function
		public InfoObjectsCollections(ISInfoObjectsCollection impl)
		{
			// Throws InvalidCastException unless impl is an InfoObjects.Collections instance; the new
			// wrapper then takes its own reference to the COM object.
			AlraLios.Enterprise.Internal.ISInfoObjectsCollection source = ((InfoObjectsCollections)impl).COM_INTERFACE;
			System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
			m_Impl = (AlraLios.Enterprise.Internal.ISInfoObjectsCollection)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
			System.Runtime.InteropServices.Marshal.Release(unknown);
		}
		~InfoObjectsCollections()
		{
			Dispose();
		}

		/// <summary>
		/// This method removes all of the objects from the collection and releases any internal
		/// variables.
		/// </summary>
		public virtual void Dispose()
		{
			if (m_Impl != null)
			{
				if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This method returns the InfoObjects Collection at the index specified.
		/// </summary>
		/// <param name="lIndex">The InfoObjects Collection to return</param>
		/// <returns>The InfoObjects Collection at the index specified.</returns>
		public InfoObjects GetItem(int lIndex)
		{
			if(m_Impl==null)
				throw new ObjectDisposedException(this.GetType().ToString());
			// lIndex is passed unchecked, so range handling is left to the native collection.
			Internal.ISInfoObjects comObject = m_Impl[lIndex];
			GC.KeepAlive(m_Impl);
			if (comObject == null)
				return null;
			return new InfoObjects(comObject);
		}

		/// <summary>
		/// This property returns the first InfoObjects Collection.
		/// </summary>
		public InfoObjects Item
		{
			get
			{
				if (m_Impl == null)
					throw new ObjectDisposedException(GetType().ToString());
				// Always index 0; on an empty collection the result depends on the native indexer.
				Internal.ISInfoObjects comObject = m_Impl[0];
				GC.KeepAlive(m_Impl);
				if (comObject == null)
					return null;
				return new InfoObjects(comObject);
			}
		}

		/// <summary>
		///  This method gets the total number of InfoObjects Collections in the collection.
		/// </summary>
		public int Count
		{
			get
			{
				if(m_Impl==null)
					throw new ObjectDisposedException(this.GetType().ToString());
				int retVal = m_Impl.Count;
				GC.KeepAlive(m_Impl);
				return retVal;
			}
		}

	}
}
