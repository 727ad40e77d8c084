/*
 * Wraps a native profile-values collection behind the public ISProfileValues interface and turns
 * each native item it hands out into a UserProfileValue wrapper. Items leave through the indexer,
 * Add and the private enumerator. A UserProfileValue passed back into Delete is unwrapped to its
 * native interface first. The indexer, Add, Delete, Clear and Count throw ObjectDisposedException
 * once Dispose has nulled m_Impl. Each forwarded call is followed by GC.KeepAlive so the held
 * object stays reachable while the native call runs.
 */
namespace AlraLios.Enterprise.Desktop
{
    public partial class UserProfileValues : System.MarshalByRefObject, System.IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISProfileValues
    {
        internal ISProfileValues Interface
        {
            get
            {
                // GetIUnknownForObject adds a native reference, which the Release below gives back
                // once the typed object has been obtained.
                System.IntPtr hr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(this.m_Impl);
                // A non-COM implementation is reused directly rather than looked up by its
                // pointer.
                object temp = (System.Runtime.InteropServices.Marshal.IsComObject(this.m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(hr, this.m_Impl.GetType()) : this.m_Impl);
                System.Runtime.InteropServices.Marshal.Release(hr);
                // Yields another UserProfileValues wrapper over the same underlying object, with
                // its own Dispose and finalizer.
                return (AlraLios.Enterprise.Desktop.ISProfileValues)(new AlraLios.Enterprise.Desktop.UserProfileValues((AlraLios.Enterprise.Desktop.Internal.ISProfileValues)temp));
            }
        }

        /// <summary>
        /// Casts the held object to the internal class; after Dispose the cast of null gives null.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.UserProfileValues COM_CLASS { get { return (AlraLios.Enterprise.Desktop.Internal.UserProfileValues)m_Impl; } }

        public AlraLios.Enterprise.Desktop.Internal.ISProfileValues COM_INTERFACE { get { return m_Impl; } }

        internal UserProfileValues(AlraLios.Enterprise.Desktop.Internal.ISProfileValues impl)
        {
            // Keeps the object as given without adding a reference, and this wrapper's Dispose
            // later releases it if it is a COM object.
            m_Impl = impl;
        }
        /// <summary>
        /// Expects a UserProfileValues; any other implementation throws InvalidCastException. The
        /// new wrapper holds its own reference to the COM object, so disposing either one leaves
        /// the other usable.
        /// </summary>
        public UserProfileValues(AlraLios.Enterprise.Desktop.ISProfileValues impl)
        {
            AlraLios.Enterprise.Desktop.Internal.ISProfileValues src = ((UserProfileValues)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISProfileValues)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Only runs when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~UserProfileValues()
        {
            Dispose();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Native items are wrapped one at a time by UserProfileValuesEnum, at the moment
            // Current is read.
            System.Collections.IEnumerator __retval = new UserProfileValuesEnum(m_Impl.GetEnumerator());
            System.GC.KeepAlive(m_Impl);
            return __retval;
        }

        public virtual void Dispose()
        {
            // Calling Dispose twice does no harm, because the second call finds m_Impl null.
            if (m_Impl != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            System.GC.SuppressFinalize(this);
        }

        public AlraLios.Enterprise.Desktop.UserProfileValue this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISProfileValue __retval = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                // A null native item is passed back as null instead of being wrapped.
                if (__retval == null) return null;
                // Every read builds a new UserProfileValue, so two reads of the same index return
                // two distinct wrapper objects over one native item.
                return new AlraLios.Enterprise.Desktop.UserProfileValue(__retval);
            }
        }
        public AlraLios.Enterprise.Desktop.UserProfileValue Add(int profileID)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            AlraLios.Enterprise.Desktop.Internal.ISProfileValue __retval = m_Impl.Add(profileID);
            System.GC.KeepAlive(m_Impl);
            // As with the indexer, a null result from the native Add stays null.
            if (__retval == null) return null;
            return new AlraLios.Enterprise.Desktop.UserProfileValue(__retval);
        }

        public void Delete(object index)
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            // The native side receives its own object rather than the managed wrapper, so a
            // UserProfileValue is unwrapped to its COM_INTERFACE, and any other index value passes
            // through unchanged.
            if (index is AlraLios.Enterprise.Desktop.UserProfileValue)
            {
                m_Impl.Delete(((AlraLios.Enterprise.Desktop.UserProfileValue)index).COM_INTERFACE);
            }
            else
            {
                m_Impl.Delete(index);
            }
            System.GC.KeepAlive(m_Impl);
        }


        public void Clear()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
            m_Impl.Clear();
            System.GC.KeepAlive(m_Impl);
        }


        public int Count
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(GetType().ToString());
                int __retval = m_Impl.Count;
                System.GC.KeepAlive(m_Impl);
                return __retval;
            }
        }


        /// <summary>
        /// Adapts the native enumerator so that callers see UserProfileValue wrappers instead of
        /// internal ISProfileValue objects, while MoveNext and Reset are forwarded as they are.
        /// </summary>
        private class UserProfileValuesEnum : System.Collections.IEnumerator
        {
            System.Collections.IEnumerator m_Impl;
            internal UserProfileValuesEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }

            public bool MoveNext()
            {
                bool __retval = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return __retval;
            }

            public void Reset()
            {
                m_Impl.Reset();
                System.GC.KeepAlive(m_Impl);
            }

            public object Current
            {
                get
                {
                    // Wraps the native current item on every read, and an item that is not an
                    // internal ISProfileValue makes the cast throw InvalidCastException.
                    object __retval = new AlraLios.Enterprise.Desktop.UserProfileValue((AlraLios.Enterprise.Desktop.Internal.ISProfileValue)m_Impl.Current);
                    System.GC.KeepAlive(m_Impl);
                    return __retval;
                }
            }

        }
    }
}
