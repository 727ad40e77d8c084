using System;

namespace AlraLios.Enterprise
{	
	#region Actions
    /// <summary>
    /// Summary description for Actions.
    /// </summary>
    [CLSCompliant(false)]
    public partial class Actions : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISActions
    {
		private AlraLios.Enterprise.Internal.ISActions m_Impl;
		#region Constructors
        internal ISActions Interface
        {
            get
            {
                IntPtr pIUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object o = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnk, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(pIUnk);
                // Produces an independent runtime callable wrapper over the same COM object.
                // Disposing the result leaves this instance usable.
                return new Actions((Internal.ISActions) o);
            }
        }

        /// <summary>
        /// Gets the COM CLASS pointer
        /// </summary>
        public Internal.Actions COM_CLASS
        {
            get
            {
                return (Internal.Actions)this.m_Impl;
            }
        }

        /// <summary>
        /// Gets the COM INTERFACE pointer
        /// </summary>
        public Internal.ISActions COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        internal Actions(Internal.ISActions impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// Create Actions from Interface
        /// </summary>
        /// <param name="impl">Object to wrap</param>
        public Actions(ISActions impl)
        {
            // Only accepts an Actions instance, otherwise InvalidCastException. The new wrapper
            // takes its own reference, so disposing one leaves the other usable.
            AlraLios.Enterprise.Internal.ISActions source = ((Actions)impl).COM_INTERFACE;
            System.IntPtr unknown = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            this.m_Impl = (AlraLios.Enterprise.Internal.ISActions)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unknown, source.GetType()) : source);
            System.Runtime.InteropServices.Marshal.Release(unknown);
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~Actions()
        {
            this.Dispose();
        }

		/// <summary>
		/// Return an enumerator for use with the For Each syntax
		/// </summary>
		/// <returns>The system IEnumerator interface</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// There is no disposed check, so calling this after Dispose throws
			// NullReferenceException. The enumerator outlives the wrapper's COM reference.
			System.Collections.IEnumerator ret = new ActionsEnum(this.m_Impl.GetEnumerator());
			System.GC.KeepAlive(this.m_Impl);
			return ret;
		}

		/// <summary>
		/// Releases the internal implementation object
		/// </summary>
		public virtual void Dispose()
		{
			if (this.m_Impl != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
			}
			System.GC.SuppressFinalize(this);
		}

        /// <summary> Get an Action object, given it's ID (a number, or string ID value) or its index (from zero to count-1). </summary>
        public Action this[object index]
        {
            get
            {
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                Internal.ISAction ret = m_Impl[index];
                System.GC.KeepAlive(this.m_Impl);
                if (ret==null)
                    return null;
                else
                    return new Action(ret);
            }
        }
		#endregion
		#region Methods
		/// <summary>
		/// Add adds a new action to the collection with the specified ID, name, and flags. 
		/// You can also add a picture to the notification. This picture will be displayed to the user 
		/// in notification emails above the hyperlink to the object that changed.
		/// </summary>
		/// <param name="iD">A string or numeric identifier for the new action. You will use this identifier to specify that 
		/// you want to add notification for a certain action.</param>
		/// <param name="name">A name for the action, just like column names they should follow certain rules.</param>
		/// <param name="flags">A flag that specifies a valid action. Usually you'll pass CeActionFlags.ceAF_CREATE.</param>
		/// <param name="picture">An optional picture that can be added to the notification.  This picture will be displayed to the user in notification emails 
		/// above the hyperlink to the object that changed. You can specify the picture as an .ico file or bitmap.</param>
		/// 
        public void Add(int iD, string name, CeActionFlags flags, object picture)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // picture is cast to stdole.IPictureDisp. Null passes through, but any other type
            // throws InvalidCastException before the COM call is made. The flags are cast
            // numerically, so the public and internal enums must share their values.
            this.m_Impl.Add(iD,name,(Internal.CeActionFlags)flags,(stdole.IPictureDisp)picture);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// Add adds a new action to the collection with the specified ID, name, and flags. 
		/// You can also add a picture to the notification. This picture will be displayed to the user 
		/// in notification emails above the hyperlink to the object that changed.
		/// </summary>
		/// <param name="iD">A string or numeric identifier for the new action. You will use this identifier to specify that 
		/// you want to add notification for a certain action.</param>
		/// <param name="name">A name for the action, just like column names they should follow certain rules.</param>
		/// <param name="flags">A flag that specifies a valid action. Usually you'll pass CeActionFlags.ceAF_CREATE.</param>
		/// 
        public void Add(int iD, string name, CeActionFlags flags)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Add(iD,name,(Internal.CeActionFlags)flags,null);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// Add adds a new action to the collection with the specified ID, name, and flags. 
		/// You can also add a picture to the notification. This picture will be displayed to the user 
		/// in notification emails above the hyperlink to the object that changed.
		/// </summary>
		/// <param name="iD">A string or numeric identifier for the new action. You will use this identifier to specify that 
		/// you want to add notification for a certain action.</param>
		/// <param name="name">A name for the action, just like column names they should follow certain rules.</param>
		/// 
        public void Add(int iD, string name)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // This shortcut passes the raw flag value 4 rather than a named member. The code gives
            // no name for it, so changing the default means checking what CeActionFlags assigns to
            // 4.
            this.m_Impl.Add(iD,name,(Internal.CeActionFlags)4,null);
            System.GC.KeepAlive(this.m_Impl);
		}

		/// <summary>
		/// Clears all actions within this Actions collection.
		/// </summary>
		/// 
        public void Clear()
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            this.m_Impl.Clear();
            System.GC.KeepAlive(this.m_Impl);
		}
		#endregion
		#region Properties
		/// <summary>
		/// The count of action objects in the collection.
		/// </summary>
        public int Count
        {
            get
            {
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                int ret = this.m_Impl.Count;
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }
        }

		/// <summary>
		/// Returns whether the collection supports the action 
		/// with the specified id.
		/// </summary>
        public bool GetSupports(int actionID)
        {
            if (this.m_Impl == null)
                throw new System.ObjectDisposedException(this.GetType().ToString());
            // This calls the COM property accessor get_Supports, which takes a parameter and
            // therefore cannot be exposed as an ordinary C# property.
            bool ret = this.m_Impl.get_Supports(actionID);
            System.GC.KeepAlive(this.m_Impl);
            return ret;
        }
		#endregion

        #region Actions Enumerator class
        private class ActionsEnum : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            internal ActionsEnum(System.Collections.IEnumerator e)
            {
                this.m_Impl = e;
            }

            /// <summary>
            /// Moves to the next element in the Actions collection for use with the For Each syntax
            /// </summary>
            /// <returns>True if the next element is valid, false otherwise</returns>
            public bool MoveNext()
            {
                bool ret = this.m_Impl.MoveNext();
                System.GC.KeepAlive(this.m_Impl);
                return ret;
            }

            /// <summary>
            /// Resets the enumerator to the beginning
            /// </summary>
            public void Reset()
            {
                this.m_Impl.Reset();
                System.GC.KeepAlive(this.m_Impl);
            }

            /// <summary>
            /// Gets the current element in the Actions collection
            /// </summary>
            public object Current
            {
                get
                {
                    // Each read of Current wraps the COM item in a new Action. An element that is
                    // not an ISAction throws InvalidCastException.
                    object ret = new Action((Internal.ISAction)this.m_Impl.Current);
                    System.GC.KeepAlive(this.m_Impl);
                    return ret;
                }
            }
        }
        #endregion

	}
	#endregion

}
