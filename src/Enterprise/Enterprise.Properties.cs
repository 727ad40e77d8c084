using System;

namespace AlraLios.Enterprise
{
	#region Properties
    /// <summary>
    /// Summary description for Properties.
    /// </summary>
    [CLSCompliant(false)]
    public partial class Properties : MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, ISProperties
    {
        private AlraLios.Enterprise.Internal.ISProperties m_Impl;

        #region Constructors

        /// <summary>
        /// Public here, whereas the matching members in Files and Actions are internal. Like them,
        /// it returns a separate wrapper built from a re-typed IUnknown, with the extra reference
        /// released straight away.
        /// </summary>
        public ISProperties Interface
        {
            get
            {
                IntPtr pIUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object o = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(pIUnk, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(pIUnk);
                return new Properties((Internal.ISProperties) o);
            }
        }

        /// <summary>
        /// Gets the COM CLASS pointer
        /// </summary>
        public Internal.Properties COM_CLASS
        {
            get
            {
                return (Internal.Properties)this.m_Impl;
            }
        }

        /// <summary>
        /// Gets the COM INTERFACE pointer
        /// </summary>
        public Internal.ISProperties COM_INTERFACE
        {
            get
            {
                return this.m_Impl;
            }
        }

        public Properties(Internal.ISProperties impl)
        {
            this.m_Impl = impl;
        }

        /// <summary>
        /// Create Properties from Interface
        /// </summary>
        /// <param name="impl">Object to wrap</param>
        public Properties(ISProperties impl)
        {
            // impl must be a Properties instance, or the cast throws. The new wrapper holds its own
            // runtime callable wrapper, so disposing either one leaves the other usable.
            Internal.ISProperties source = ((Properties)impl).COM_INTERFACE;
            if (source == null)
            {
                this.m_Impl = null;
                return;
            }
            IntPtr pIUnk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(source);
            try
            {
                this.m_Impl = (Internal.ISProperties)(System.Runtime.InteropServices.Marshal.IsComObject(source) ? System.Runtime.InteropServices.Marshal.GetUniqueObjectForIUnknown(pIUnk) : source);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.Release(pIUnk);
            }
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~Properties()
        {
            // Runs only for wrappers that were never disposed, since Dispose suppresses
            // finalization.
            this.Dispose();
        }
        #endregion
        /// <summary> An IEnumerator for use with the For Each syntax </summary>
		/// <returns>A system IEnumerator object</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// The enumerator is not checked for disposal, and it keeps its own COM enumerator even
			// after this wrapper is disposed.
			System.Collections.IEnumerator ret = new PropertiesEnum(this.m_Impl.GetEnumerator());
			System.GC.KeepAlive(this.m_Impl);
			return ret;
		}

		/// <summary>
		/// Releases the internal implementation object.  Use instead
		/// of a destructor as well to clean up references properly.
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

        /// <summary>
        /// Returns count of elements as an overridden string for the Properties object
        /// </summary>
        public override System.String ToString()
        {
            // This goes through Count, so calling ToString after Dispose throws
            // ObjectDisposedException. Debugger displays and string formatting of a disposed
            // instance will fail.
            return this.Count.ToString();
        }
        /// <summary>Gets the Property object from the collection with the specified index/key</summary>
        public Property this[object index]
        {
            get
            {
                if (this.m_Impl == null)
                    throw new System.ObjectDisposedException(this.GetType().ToString());
                Internal.ISProperty ret = m_Impl[index];
                System.GC.KeepAlive(this.m_Impl);
                if (ret==null)
                    return null;
                else
                    return new Property(ret);
            }
        }

        #region Methods
		/// <summary> Add allows you to add Property object to the collection. </summary>
		/// <param name="propertyName">The name of the property to add</param>
		/// <param name="flags">The flags to associate with the property</param>
		/// <param name="value">The value for the new property</param>
		/// <returns>The Property that was added.</returns>
		public Property Add(string propertyName, object value, CePropFlags flags)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // The public CePropFlags value is cast numerically to the internal enum. The two enums
            // must keep matching underlying values.
            Internal.ISProperty ret = this.m_Impl.Add(propertyName,value,(Internal.CePropFlags)flags);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new Property(ret);
		}

		/// <summary> Add allows you to add Property object to the collection. </summary>
		/// <param name="propertyName">The name of the property to add</param>
		/// <param name="value">The value for the new property</param>
		/// <returns>The Property that was added.</returns>
		public Property Add(string propertyName, object value)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // Flags value 0 means no flags are set. The one-argument overload uses the same value.
            Internal.ISProperty ret = this.m_Impl.Add(propertyName,value,(Internal.CePropFlags)0);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new Property(ret);
		}

		/// <summary> Add allows you to add Property object to the collection. </summary>
		/// <param name="propertyName">The name of the property to add</param>
		/// <returns>The Property that was added.</returns>
		public Property Add(string propertyName)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // The property is created with a null value. What that becomes on the COM side is
            // decided there.
            Internal.ISProperty ret = this.m_Impl.Add(propertyName,null,(Internal.CePropFlags)0);
            System.GC.KeepAlive(this.m_Impl);
            if (ret==null)
                return null;
            else
                return new Property(ret);
		}

		/// <summary> Delete removes a Property object from the collection. </summary>
		/// <param name="propertyToDelete">The property object to remove from the collection</param>
		/// 
		public void Delete(object propertyToDelete)
		{
			if (this.m_Impl == null)
				throw new System.ObjectDisposedException(this.GetType().ToString());
            // A Property wrapper is unwrapped to its COM interface. A name, an index or a raw COM
            // object is forwarded unchanged.
            if (propertyToDelete is Property)
            {
                this.m_Impl.Delete(((Property)propertyToDelete).COM_INTERFACE);
            }
            else
            {
                this.m_Impl.Delete(propertyToDelete);
            }
            System.GC.KeepAlive(this.m_Impl);
		}
		#endregion
		#region Properties
		/// <summary> Returns the count of Property objects defined in the Properties collection </summary>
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
        #endregion

        #region Properties Enumerator class
        private class PropertiesEnum : System.Collections.IEnumerator
        {
            private System.Collections.IEnumerator m_Impl;

            internal PropertiesEnum(System.Collections.IEnumerator e)
            {
                this.m_Impl = e;
            }

            /// <summary>
            /// Moves to the next element in the Properties collection for use with the For Each syntax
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
            /// Gets the current element in the Properties collection
            /// </summary>
            public object Current
            {
                get
                {
                    // Each read creates a new Property wrapper. A non-property element fails the
                    // cast with InvalidCastException.
                    object ret = new Property((Internal.ISProperty)this.m_Impl.Current);
                    System.GC.KeepAlive(this.m_Impl);
                    return ret;
                }
            }
        }
        #endregion
    }
	#endregion

}
