/*
 * Wraps report logon, table prefix and report parameter objects from the Internal namespace in
 * managed classes that callers can dispose. Each wrapper holds one Internal interface reference in
 * m_Impl. Most members first throw ObjectDisposedException if that reference is null, then forward
 * the call and pass m_Impl to GC.KeepAlive. The two collection wrappers build a new item wrapper
 * for every indexer read and every enumerator Current, and ReportLogon builds a new TablePrefixes
 * the same way. Dispose releases the held COM reference and sets m_Impl to null, after which the
 * guarded members throw.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using AlraLios.Enterprise;

namespace AlraLios.Enterprise.Desktop
{
    public partial class TablePrefix : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Desktop.ISTablePrefix
    {
        /// <summary>
        /// The one object every member forwards to. It becomes null in Dispose, and from then on
        /// the guarded members throw ObjectDisposedException instead of calling through.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISTablePrefix m_Impl;
        internal AlraLios.Enterprise.Desktop.ISTablePrefix Interface
        {
            get
            {
                // GetIUnknownForObject adds a reference to the pointer it returns, and the Release
                // below removes it once the typed object has been obtained. A managed (non-COM)
                // m_Impl skips that step and is reused as is. There is no disposal check here, so
                // this getter relies on m_Impl still being set.
                IntPtr obj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object inter = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(obj);
                // The second wrapper is built with the internal constructor, so disposing it calls
                // ReleaseComObject on whatever object inter refers to.
                return (AlraLios.Enterprise.Desktop.ISTablePrefix)(new AlraLios.Enterprise.Desktop.TablePrefix((AlraLios.Enterprise.Desktop.Internal.ISTablePrefix)inter));
            }
        }

        /// <summary>
        /// A direct cast, so it throws InvalidCastException when m_Impl is some other ISTablePrefix
        /// implementation. After Dispose it returns null instead.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.TablePrefix COM_CLASS
        {
            get { return (AlraLios.Enterprise.Desktop.Internal.TablePrefix)m_Impl; }
        }

        /// <summary>
        /// Hands out the raw reference with no disposal check. A later Dispose of this wrapper
        /// still calls ReleaseComObject on that same object.
        /// </summary>
        public AlraLios.Enterprise.Desktop.Internal.ISTablePrefix COM_INTERFACE
        {
            get { return m_Impl; }
        }

        // Standard internal constructor
        internal TablePrefix(AlraLios.Enterprise.Desktop.Internal.ISTablePrefix impl)
        {
            // Stores impl without adding a COM reference, so this wrapper's Dispose releases the
            // reference the caller passed in.
            m_Impl = impl;
        }

        public TablePrefix(AlraLios.Enterprise.Desktop.ISTablePrefix impl)
        {
            // Only a TablePrefix instance is accepted here; any other ISTablePrefix implementation
            // fails the cast with InvalidCastException. The new wrapper holds its own reference to
            // the COM object, so disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISTablePrefix src = ((AlraLios.Enterprise.Desktop.TablePrefix)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                // The pointer's extra reference lasts only until the Release two lines down, which
                // keeps the reference count balanced.
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISTablePrefix)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~TablePrefix()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // Only a COM object is passed to ReleaseComObject; a managed implementation is simply
            // dropped. Clearing the field turns a second Dispose into a no-op apart from
            // SuppressFinalize.
            if (m_Impl != null) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null; }

            // Stops the finalizer from running Dispose again after an explicit call.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The value is forwarded without any check or change here, so null or empty strings reach
        /// the COM side as given.
        /// </summary>
        public string MappedTablePrefix
        {
            // Reading m_Impl again after the call keeps this wrapper reachable until the call
            // returns. Without it, the finalizer, which releases the COM object, could run while
            // the call is still in progress.
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.MappedTablePrefix; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.MappedTablePrefix = value; System.GC.KeepAlive(m_Impl); }
        }

        public bool UseMappedTablePrefix
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.UseMappedTablePrefix; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseMappedTablePrefix = value; System.GC.KeepAlive(m_Impl); }
        }

        public string Name
        {
            // Read-only and backed by the underlying TablePrefix property; the name differs but
            // the value passes through unchanged.
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.TablePrefix; System.GC.KeepAlive(m_Impl); return __r; }
        }

    }
    
    public partial class TablePrefixes : System.MarshalByRefObject, IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISTablePrefixes
    {
        /// <summary>
        /// Same role as in TablePrefix: the Internal collection every member forwards to, set to
        /// null by Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes m_Impl;
        internal AlraLios.Enterprise.Desktop.ISTablePrefixes Interface
        {
            get
            {
                // Same reference-balanced lookup as in TablePrefix.Interface, producing a second
                // TablePrefixes over the same collection.
                IntPtr obj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object inter = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(obj);
                return (AlraLios.Enterprise.Desktop.ISTablePrefixes)(new AlraLios.Enterprise.Desktop.TablePrefixes((AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes)inter));
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.TablePrefixes COM_CLASS
        {
            get { return (AlraLios.Enterprise.Desktop.Internal.TablePrefixes)m_Impl; }
        }

        public AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes COM_INTERFACE
        {
            get { return m_Impl; }
        }

        // Standard internal constructor
        internal TablePrefixes(AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes impl)
        {
            m_Impl = impl;
        }

        public TablePrefixes(AlraLios.Enterprise.Desktop.ISTablePrefixes impl)
        {
            // The argument must be a TablePrefixes instance or the cast throws
            // InvalidCastException. A null argument throws NullReferenceException when
            // COM_INTERFACE is read.
            AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes src = ((AlraLios.Enterprise.Desktop.TablePrefixes)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~TablePrefixes()
        {
            Dispose();
        }

        /// <summary>
        /// Unlike the properties, this method has no disposal check, so after Dispose the call on
        /// m_Impl throws NullReferenceException rather than ObjectDisposedException.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The as cast yields null if the COM enumerator does not implement IEnumerator, and
            // that null is what TablePrefixesEnum then holds.
            System.Collections.IEnumerator __retVal = (IEnumerator)new TablePrefixesEnum(m_Impl.GetEnumerator() as System.Collections.IEnumerator);
            System.GC.KeepAlive(m_Impl);
            return __retVal;
        }


        public virtual void Dispose()
        {
            // Releases only the collection reference. Item wrappers already handed out keep their
            // own references and must be disposed separately.
            if (m_Impl != null) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null; }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adapts the COM enumerator so that foreach over TablePrefixes yields TablePrefix wrappers
        /// instead of raw Internal objects.
        /// </summary>
        private class TablePrefixesEnum : System.Collections.IEnumerator
        {
            // Standard internal constructor
            internal TablePrefixesEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }

            private System.Collections.IEnumerator m_Impl;

            public bool MoveNext()
            {
                // The result comes straight from the COM enumerator; false marks the end of the
                // collection.
                bool __retVal = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return __retVal;
            }

            public void Reset()
            {
                // Reset is forwarded as is, so whether it works depends on the underlying
                // enumerator.
                m_Impl.Reset();
                System.GC.KeepAlive(m_Impl);
            }

            public object Current
            {
                get
                {
                    // Each read of Current builds a fresh wrapper with the internal constructor,
                    // so two reads of the same position give two wrappers whose Dispose each calls
                    // ReleaseComObject. The cast throws InvalidCastException for an item that is
                    // not ISTablePrefix.
                    object __retVal = (object)(new AlraLios.Enterprise.Desktop.TablePrefix((AlraLios.Enterprise.Desktop.Internal.ISTablePrefix)m_Impl.Current));
                    System.GC.KeepAlive(m_Impl);
                    return __retVal;
                }
            }
        }


        /// <summary>
        /// The index object is passed through unchanged. A null item from the COM side returns null
        /// instead of a wrapper, and each non-null item gets a new TablePrefix that the caller
        /// owns.
        /// </summary>
        public TablePrefix this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISTablePrefix __retVal = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                if (__retVal == null) { return null; } return new TablePrefix(__retVal);
            }
        }

        /// <summary>
        /// Comes from the COM collection on every read; nothing is cached.
        /// </summary>
        public int Count
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int __r = m_Impl.Count; System.GC.KeepAlive(m_Impl); return __r; }
        }

    }
    
    public partial class ReportLogon : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Desktop.ISReportLogon
    {
        /// <summary>
        /// The Internal logon object every member forwards to; null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportLogon m_Impl;
        internal AlraLios.Enterprise.Desktop.ISReportLogon Interface
        {
            get
            {
                // Same reference-balanced lookup as the other Interface getters, producing a
                // second ReportLogon over the same object.
                IntPtr obj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object inter = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(obj);
                return (AlraLios.Enterprise.Desktop.ISReportLogon)(new AlraLios.Enterprise.Desktop.ReportLogon((AlraLios.Enterprise.Desktop.Internal.ISReportLogon)inter));
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportLogon COM_CLASS
        {
            get { return (AlraLios.Enterprise.Desktop.Internal.ReportLogon)m_Impl; }
        }

        public AlraLios.Enterprise.Desktop.Internal.ISReportLogon COM_INTERFACE
        {
            get { return m_Impl; }
        }

        // Standard internal constructor
        internal ReportLogon(AlraLios.Enterprise.Desktop.Internal.ISReportLogon impl)
        {
            // Takes over impl without adding a reference, so this wrapper's Dispose releases it.
            m_Impl = impl;
        }

        public ReportLogon(AlraLios.Enterprise.Desktop.ISReportLogon impl)
        {
            // Only a ReportLogon instance is accepted. The new wrapper holds its own reference to
            // the COM object, so disposing either one leaves the other usable.
            AlraLios.Enterprise.Desktop.Internal.ISReportLogon src = ((AlraLios.Enterprise.Desktop.ReportLogon)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportLogon)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Runs only when Dispose was never called.
        /// </summary>
        ~ReportLogon()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // A second call finds m_Impl null and only suppresses finalization again.
            if (m_Impl != null) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null; }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Connection settings in this class are plain pass-throughs: a value that is set goes
        /// straight to the COM object, and a value that is read comes straight back from it.
        /// </summary>
        public string ServerName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.ServerName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ServerName = value; System.GC.KeepAlive(m_Impl); }
        }

        public string DatabaseName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.DatabaseName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.DatabaseName = value; System.GC.KeepAlive(m_Impl); }
        }

        public string UserName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.UserName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UserName = value; System.GC.KeepAlive(m_Impl); }
        }

        /// <summary>
        /// Forwarded like the other strings; nothing is stored in this wrapper.
        /// </summary>
        public string Password
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.Password; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.Password = value; System.GC.KeepAlive(m_Impl); }
        }

        public string SubReportName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.SubReportName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.SubReportName = value; System.GC.KeepAlive(m_Impl); }
        }

        public bool PromptOnDemandViewing
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.PromptOnDemandViewing; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.PromptOnDemandViewing = value; System.GC.KeepAlive(m_Impl); }
        }

        /// <summary>
        /// The Custom settings are kept as separate properties from ServerName, DatabaseName,
        /// UserName and Password, and each one forwards to its own COM property.
        /// </summary>
        public string CustomServerName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.CustomServerName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomServerName = value; System.GC.KeepAlive(m_Impl); }
        }

        public string CustomDatabaseName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.CustomDatabaseName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomDatabaseName = value; System.GC.KeepAlive(m_Impl); }
        }

        public string CustomUserName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.CustomUserName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomUserName = value; System.GC.KeepAlive(m_Impl); }
        }

        public string CustomPassword
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.CustomPassword; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomPassword = value; System.GC.KeepAlive(m_Impl); }
        }

        /// <summary>
        /// Settable, whereas ServerType below is read-only. Both use the same CeReportServerType
        /// enum.
        /// </summary>
        public AlraLios.Enterprise.Desktop.CeReportServerType CustomServerType
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.CeReportServerType __r = m_Impl.CustomServerType; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomServerType = value; System.GC.KeepAlive(m_Impl); }
        }

        public string CustomDatabaseDLLName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.CustomDatabaseDLLName; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.CustomDatabaseDLLName = value; System.GC.KeepAlive(m_Impl); }
        }

        public bool UseOriginalDataSource
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.UseOriginalDataSource; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.UseOriginalDataSource = value; System.GC.KeepAlive(m_Impl); }
        }

        public bool SSOEnabled
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.SSOEnabled; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.SSOEnabled = value; System.GC.KeepAlive(m_Impl); }
        }

        /// <summary>
        /// Forwarded as the CeReportLogonMode enum with no range check here.
        /// </summary>
        public AlraLios.Enterprise.Desktop.CeReportLogonMode ReportLogonMode
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.CeReportLogonMode __r = m_Impl.ReportLogonMode; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.ReportLogonMode = value; System.GC.KeepAlive(m_Impl); }
        }

        /// <summary>
        /// Read-only and forwarded unchanged.
        /// </summary>
        public AlraLios.Enterprise.Desktop.CeReportServerType ServerType
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.CeReportServerType __r = m_Impl.ServerType; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool OLAPDataSource
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.OLAPDataSource; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Every read creates a new TablePrefixes wrapper, so callers own each one and should
        /// dispose it. A null collection from the COM side comes back as null.
        /// </summary>
        public TablePrefixes TableLocationPrefixes
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISTablePrefixes __retVal = m_Impl.TableLocationPrefixes;
                System.GC.KeepAlive(m_Impl);
                if (__retVal == null) { return null; } return new TablePrefixes(__retVal);
            }
        }

        public bool IsCustomizable
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.IsCustomizable; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Returned as a raw int exactly as the COM object gives it, with no enum mapping.
        /// </summary>
        public int ConnectionInfoKind
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int __r = m_Impl.ConnectionInfoKind; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool DisplayOriginalDBConfiguration
        {
            // Read-only; forwarded unchanged.
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.DisplayOriginalDBConfiguration; System.GC.KeepAlive(m_Impl); return __r; }
        }

    }
    
    public partial class ReportLogons : System.MarshalByRefObject, IDisposable, System.Collections.IEnumerable, AlraLios.Enterprise.Desktop.ISReportLogons
    {
        /// <summary>
        /// The Internal logon collection every member forwards to; null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportLogons m_Impl;
        internal AlraLios.Enterprise.Desktop.ISReportLogons Interface
        {
            get
            {
                // Same reference-balanced lookup as the other Interface getters.
                IntPtr obj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object inter = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(obj);
                return (AlraLios.Enterprise.Desktop.ISReportLogons)(new AlraLios.Enterprise.Desktop.ReportLogons((AlraLios.Enterprise.Desktop.Internal.ISReportLogons)inter));
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportLogons COM_CLASS
        {
            get { return (AlraLios.Enterprise.Desktop.Internal.ReportLogons)m_Impl; }
        }

        public AlraLios.Enterprise.Desktop.Internal.ISReportLogons COM_INTERFACE
        {
            get { return m_Impl; }
        }

        // Standard internal constructor
        internal ReportLogons(AlraLios.Enterprise.Desktop.Internal.ISReportLogons impl)
        {
            m_Impl = impl;
        }

        public ReportLogons(AlraLios.Enterprise.Desktop.ISReportLogons impl)
        {
            // The argument must be a ReportLogons instance or the cast throws
            // InvalidCastException. A null argument throws NullReferenceException.
            AlraLios.Enterprise.Desktop.Internal.ISReportLogons src = ((AlraLios.Enterprise.Desktop.ReportLogons)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportLogons)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }

        /// <summary>
        /// Runs only if Dispose was never called.
        /// </summary>
        ~ReportLogons()
        {
            Dispose();
        }

        /// <summary>
        /// No disposal check here either, so calling this after Dispose throws
        /// NullReferenceException on m_Impl.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The as cast passes null to ReportLogonsEnum if the COM enumerator is not an
            // IEnumerator.
            System.Collections.IEnumerator __retVal = (IEnumerator)new ReportLogonsEnum(m_Impl.GetEnumerator() as System.Collections.IEnumerator);
            System.GC.KeepAlive(m_Impl);
            return __retVal;
        }


        public virtual void Dispose()
        {
            // Releases only the collection; ReportLogon wrappers already obtained from it stay
            // live until they are disposed themselves.
            if (m_Impl != null) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null; }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Lets foreach over ReportLogons yield ReportLogon wrappers, built one per read of
        /// Current.
        /// </summary>
        private class ReportLogonsEnum : System.Collections.IEnumerator
        {
            // Standard internal constructor
            internal ReportLogonsEnum(System.Collections.IEnumerator e)
            {
                m_Impl = e;
            }

            private System.Collections.IEnumerator m_Impl;

            public bool MoveNext()
            {
                // Forwarded to the COM enumerator; false ends iteration.
                bool __retVal = m_Impl.MoveNext();
                System.GC.KeepAlive(m_Impl);
                return __retVal;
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
                    // A new ReportLogon is built with the internal constructor on every read, so
                    // repeated reads give separate wrappers that each release on Dispose. A
                    // non-ISReportLogon item throws InvalidCastException.
                    object __retVal = (object)(new AlraLios.Enterprise.Desktop.ReportLogon((AlraLios.Enterprise.Desktop.Internal.ISReportLogon)m_Impl.Current));
                    System.GC.KeepAlive(m_Impl);
                    return __retVal;
                }
            }
        }


        /// <summary>
        /// The index is passed through unchanged. A null result is returned as null, and any other
        /// result gets a fresh ReportLogon owned by the caller.
        /// </summary>
        public ReportLogon this[object index]
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISReportLogon __retVal = m_Impl[index];
                System.GC.KeepAlive(m_Impl);
                if (__retVal == null) { return null; } return new ReportLogon(__retVal);
            }
        }

        public int Count
        {
            // Read from the COM collection on every access.
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); int __r = m_Impl.Count; System.GC.KeepAlive(m_Impl); return __r; }
        }

    }
    
    public partial class ReportParameter : System.MarshalByRefObject, IDisposable, AlraLios.Enterprise.Desktop.ISReportParameter
    {
        /// <summary>
        /// The Internal parameter object every member forwards to; null after Dispose.
        /// </summary>
        private AlraLios.Enterprise.Desktop.Internal.ISReportParameter m_Impl;
        /// <summary>
        /// Public here, unlike the internal Interface properties of the other wrappers; it builds
        /// the second wrapper the same way.
        /// </summary>
        public AlraLios.Enterprise.Desktop.ISReportParameter Interface
        {
            get
            {
                IntPtr obj = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_Impl);
                object inter = (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl) ? System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(obj, m_Impl.GetType()) : m_Impl);
                System.Runtime.InteropServices.Marshal.Release(obj);
                return (AlraLios.Enterprise.Desktop.ISReportParameter)(new AlraLios.Enterprise.Desktop.ReportParameter((AlraLios.Enterprise.Desktop.Internal.ISReportParameter)inter));
            }
        }

        public AlraLios.Enterprise.Desktop.Internal.ReportParameter COM_CLASS
        {
            get { return (AlraLios.Enterprise.Desktop.Internal.ReportParameter)m_Impl; }
        }

        public AlraLios.Enterprise.Desktop.Internal.ISReportParameter COM_INTERFACE
        {
            get { return m_Impl; }
        }

        /// <summary>
        /// Public in this class, but like the internal constructors elsewhere it stores impl
        /// without adding a reference, so this wrapper's Dispose releases it.
        /// </summary>
        public ReportParameter(AlraLios.Enterprise.Desktop.Internal.ISReportParameter impl)
        {
            m_Impl = impl;
        }

        public ReportParameter(AlraLios.Enterprise.Desktop.ISReportParameter impl)
        {
            // The argument must be a ReportParameter instance or the cast throws
            // InvalidCastException.
            AlraLios.Enterprise.Desktop.Internal.ISReportParameter src = ((AlraLios.Enterprise.Desktop.ReportParameter)impl).COM_INTERFACE;
            // A COM object gets a reference of its own, so each wrapper's Dispose releases only its own.
            if (src != null && System.Runtime.InteropServices.Marshal.IsComObject(src))
            {
                System.IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(src);
                src = (AlraLios.Enterprise.Desktop.Internal.ISReportParameter)System.Runtime.InteropServices.Marshal.GetTypedObjectForIUnknown(unk, src.GetType());
                System.Runtime.InteropServices.Marshal.Release(unk);
            }
            m_Impl = src;
        }


        /// <summary>
        /// Runs only when Dispose was never called.
        /// </summary>
        ~ReportParameter()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            // Clearing m_Impl makes later calls to the guarded members throw
            // ObjectDisposedException.
            if (m_Impl != null) { if (System.Runtime.InteropServices.Marshal.IsComObject(m_Impl)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_Impl); m_Impl = null; }

            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Checks for disposal first, then asks the COM object for a new single value. A null
        /// result passes through as null, and anything else is wrapped in a new
        /// ReportParameterSingleValue owned by the caller.
        /// </summary>
        public ReportParameterSingleValue CreateSingleValue()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Desktop.Internal.ISReportParameterSingleValue __retVal = m_Impl.CreateSingleValue();
            System.GC.KeepAlive(m_Impl);
            if (__retVal == null) { return null; } return new ReportParameterSingleValue(__retVal);
        }

        /// <summary>
        /// Same flow as CreateSingleValue, but it yields a ReportParameterRangeValue.
        /// </summary>
        public ReportParameterRangeValue CreateRangeValue()
        {
            if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
            AlraLios.Enterprise.Desktop.Internal.ISReportParameterRangeValue __retVal = m_Impl.CreateRangeValue();
            System.GC.KeepAlive(m_Impl);
            if (__retVal == null) { return null; } return new ReportParameterRangeValue(__retVal);
        }

        /// <summary>
        /// The only settable property of this class; the other properties here are read-only.
        /// </summary>
        public bool PromptOnDemandViewing
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.PromptOnDemandViewing; System.GC.KeepAlive(m_Impl); return __r; }
            set { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); m_Impl.PromptOnDemandViewing = value; System.GC.KeepAlive(m_Impl); }
        }

        public bool EnableShowDescriptionOnly
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableShowDescriptionOnly; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Forwarded as the CeReportVariableValueType enum with no mapping.
        /// </summary>
        public AlraLios.Enterprise.Desktop.CeReportVariableValueType ValueType
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); AlraLios.Enterprise.Desktop.CeReportVariableValueType __r = m_Impl.ValueType; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public string ParameterName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.ParameterName; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public string Prompt
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.Prompt; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool IsDefaultValueSet
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.IsDefaultValueSet; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public string ReportName
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.ReportName; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool IsCurrentValueSet
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.IsCurrentValueSet; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool EnableRangeLimit
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableRangeLimit; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Returned as an untyped object exactly as the COM side gives it; MaximumValue below works
        /// the same way.
        /// </summary>
        public object MinimumValue
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); object __r = m_Impl.MinimumValue; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public object MaximumValue
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); object __r = m_Impl.MaximumValue; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public string EditMask
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.EditMask; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool DisallowEditing
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.DisallowEditing; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Every read builds a new ReportParameterValues wrapper over the current COM collection,
        /// so callers should dispose each one. A null collection returns null.
        /// </summary>
        public ReportParameterValues DefaultValues
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues __retVal = m_Impl.DefaultValues;
                System.GC.KeepAlive(m_Impl);
                if (__retVal == null) { return null; } return new ReportParameterValues(__retVal);
            }
        }

        /// <summary>
        /// Same as DefaultValues: a fresh wrapper on each read, or null when the COM side has none.
        /// </summary>
        public ReportParameterValues CurrentValues
        {
            get
            {
                if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString());
                AlraLios.Enterprise.Desktop.Internal.ISReportParameterValues __retVal = m_Impl.CurrentValues;
                System.GC.KeepAlive(m_Impl);
                if (__retVal == null) { return null; } return new ReportParameterValues(__retVal);
            }
        }

        public bool EnableNullValue
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableNullValue; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool EnableMultipleValues
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableMultipleValues; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool PartOfGroup
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.PartOfGroup; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Returned as a short exactly as the COM object reports it.
        /// </summary>
        public short GroupNumber
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); short __r = m_Impl.GroupNumber; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool EnableExclusiveGroup
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableExclusiveGroup; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool SupportsDiscreteValues
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.SupportsDiscreteValues; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool SupportsRangeValues
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.SupportsRangeValues; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public string ValueDisplayString
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.ValueDisplayString; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool EnableSortBasedOnDesc
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.EnableSortBasedOnDesc; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool InUse
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.InUse; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Passed through as an untyped object without conversion.
        /// </summary>
        public object DynamicCascadePromptData
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); object __r = m_Impl.DynamicCascadePromptData; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool HasDynamicCascadePrompt
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.HasDynamicCascadePrompt; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Forwarded unchanged; this wrapper does not check it against HasDynamicCascadePrompt.
        /// </summary>
        public string DynamicCascadePromptGroupID
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); string __r = m_Impl.DynamicCascadePromptGroupID; System.GC.KeepAlive(m_Impl); return __r; }
        }

        public bool IsOptional
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.IsOptional; System.GC.KeepAlive(m_Impl); return __r; }
        }

        /// <summary>
        /// Read-only and forwarded like the other flags, with the same disposal check.
        /// </summary>
        public bool IsDataParameter
        {
            get { if (m_Impl == null) throw new System.ObjectDisposedException(this.GetType().ToString()); bool __r = m_Impl.IsDataParameter; System.GC.KeepAlive(m_Impl); return __r; }
        }

    }
    
}
