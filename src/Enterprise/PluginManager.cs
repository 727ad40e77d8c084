/*
 * Puts managed wrapper classes around native plug-in manager, plug-in, rights and roles objects.
 * Each wrapper holds one native interface in a field, forwards each member to it, and wraps any
 * native object it returns in a new wrapper that then owns that object. Dispose, or the finalizer
 * if Dispose was not called, releases the native reference and clears the field. After that,
 * members that go through the field's null check throw ObjectDisposedException. Each native call
 * is followed by GC.KeepAlive on the field, which keeps the wrapper reachable until the call
 * returns so the finalizer cannot release the object mid-call.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace AlraLios.Enterprise
{
    /// <summary>
    /// The catalogue of installed plug-ins: maps a kind, ProgID or id to its plug-in information.
    /// Wraps the native plug-in manager in the same way as the other wrappers of this part.
    /// </summary>
    public partial class PluginManager : System.MarshalByRefObject, IDisposable, ISPluginManager
    {
        /// <summary>
        /// The native manager this wrapper owns; null once disposed, which is the state every
        /// guarded member checks.
        /// </summary>
        private Internal.ISPluginManager m_Impl;

        /// <summary>
        /// Unlike the guarded members, this property does not throw after Dispose: the null field
        /// casts to null, and a non-null object of another class throws InvalidCastException.
        /// </summary>
        public Internal.PluginManager COM_CLASS { get { return (Internal.PluginManager)m_Impl; } }
        public Internal.ISPluginManager COM_INTERFACE { get { return m_Impl; } }

        /// <summary>
        /// Takes ownership of impl: Dispose releases it, so the caller must not release it
        /// separately.
        /// </summary>
        internal PluginManager(Internal.ISPluginManager impl)
        {
            m_Impl = impl;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~PluginManager()
        {
            Dispose();
        }

        /// <summary>
        /// Safe to call more than once: the null check makes later calls only suppress finalization
        /// again.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_Impl != null)
            {
                // Only runtime-callable wrappers are released; a managed implementation of the
                // interface is simply dropped.
                if (Marshal.IsComObject(m_Impl)) Marshal.ReleaseComObject(m_Impl);
                m_Impl = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Central disposed check for this class's forwarding members; returns the live native
        /// object or throws.
        /// </summary>
        private Internal.ISPluginManager Impl
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                return m_Impl;
            }
        }

        /// <summary>
        /// The four actions here are fire-and-forget: any failure surfaces as an exception from the
        /// native call.
        /// </summary>
        public void MarkDirty() { Impl.MarkDirty(); GC.KeepAlive(m_Impl); }
        public void InstallPlugin(object plgkey) { Impl.InstallPlugin(plgkey); GC.KeepAlive(m_Impl); }
        public void UpgradeAll() { Impl.UpgradeAll(); GC.KeepAlive(m_Impl); }
        public void Repair() { Impl.Repair(); GC.KeepAlive(m_Impl); }

        /// <summary>
        /// Returns the native object untouched, not wrapped, so the caller receives the raw interop
        /// object.
        /// </summary>
        public object GetPluginInterface(object plgkey)
        {
            object tmpObj = Impl.get_PluginInterface(plgkey);
            GC.KeepAlive(m_Impl);
            return tmpObj;
        }

        /// <summary>
        /// A null from the native side yields null rather than a wrapper around null; otherwise the
        /// caller owns the new PluginInfo and should dispose it.
        /// </summary>
        public PluginInfo GetPluginInfo(object plgkey)
        {
            Internal.ISPluginInfo tmpObj = Impl.get_PluginInfo(plgkey);
            GC.KeepAlive(m_Impl);
            return tmpObj == null ? null : new PluginInfo(tmpObj);
        }

        /// <summary>
        /// Same null handling as GetPluginInfo; the returned Plugins wrapper owns its native list.
        /// </summary>
        public Plugins GetPlugins(string category)
        {
            Internal.ISPlugins tmpObj = Impl.get_Plugins(category);
            GC.KeepAlive(m_Impl);
            return tmpObj == null ? null : new Plugins(tmpObj);
        }

        /// <summary>
        /// Same shape as GetPluginInfo but asks the native side for the installed entry of the key.
        /// </summary>
        public PluginInfo GetInstalledPluginInfo(object plgkey)
        {
            Internal.ISPluginInfo tmpObj = Impl.get_InstalledPluginInfo(plgkey);
            GC.KeepAlive(m_Impl);
            return tmpObj == null ? null : new PluginInfo(tmpObj);
        }

        public Plugins GetInstalledPlugins(string category)
        {
            Internal.ISPlugins tmpObj = Impl.get_InstalledPlugins(category);
            GC.KeepAlive(m_Impl);
            return tmpObj == null ? null : new Plugins(tmpObj);
        }

        /// <summary>
        /// Passes the ProgID through unchanged; the comparison itself happens on the native side.
        /// </summary>
        public bool GetIsOlderVersion(string progID)
        {
            bool tmpObj = Impl.get_IsOlderVersion(progID);
            GC.KeepAlive(m_Impl);
            return tmpObj;
        }

        /// <summary>
        /// The enum cast keeps the numeric value, so each CePictureState member must equal its
        /// internal counterpart in number for the right picture to be requested.
        /// </summary>
        public object GetPluginPicture(string progID, CePictureState requestedPicture)
        {
            object tmpObj = Impl.get_PluginPicture(progID, (Internal.CePictureState)requestedPicture);
            GC.KeepAlive(m_Impl);
            return tmpObj;
        }

        /// <summary>
        /// Leaves the picture state to the native side's default instead of passing one.
        /// </summary>
        public object GetPluginPicture(string progID)
        {
            object tmpObj = Impl.get_PluginPicture(progID);
            GC.KeepAlive(m_Impl);
            return tmpObj;
        }
    }

    /// <summary>Information on one plug-in: its ProgID and category.</summary>
    public partial class PluginInfo : System.MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// The native plug-in record; null after Dispose.
        /// </summary>
        private Internal.ISPluginInfo m_Impl;

        public Internal.PluginInfo COM_CLASS { get { return (Internal.PluginInfo)m_Impl; } }
        public Internal.ISPluginInfo COM_INTERFACE { get { return m_Impl; } }

        internal PluginInfo(Internal.ISPluginInfo impl)
        {
            m_Impl = impl;
        }

        ~PluginInfo()
        {
            Dispose();
        }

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
        /// Checks the field directly rather than through a helper, then reads the value across
        /// interop.
        /// </summary>
        public string ProgID
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string tmpObj = m_Impl.ProgID;
                GC.KeepAlive(m_Impl);
                return tmpObj;
            }
        }

        /// <summary>
        /// Guarded and kept alive in the same way as ProgID.
        /// </summary>
        public string Category
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                string tmpObj = m_Impl.Category;
                GC.KeepAlive(m_Impl);
                return tmpObj;
            }
        }
    }

    /// <summary>A list of plug-ins of one category.</summary>
    public partial class Plugins : System.MarshalByRefObject, IDisposable, IEnumerable, ISPlugins
    {
        /// <summary>
        /// The native plug-in list; enumeration, indexing and Count all read through it.
        /// </summary>
        private Internal.ISPlugins m_Impl;

        public Internal.Plugins COM_CLASS { get { return (Internal.Plugins)m_Impl; } }
        public Internal.ISPlugins COM_INTERFACE { get { return m_Impl; } }

        internal Plugins(Internal.ISPlugins impl)
        {
            m_Impl = impl;
        }

        ~Plugins()
        {
            Dispose();
        }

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
        /// Builds the whole list before returning, so the enumerator walks a snapshot taken at call
        /// time. For example, three native entries give an ArrayList of three new PluginInfo
        /// wrappers, each of which owns its native entry.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
            ArrayList list = new ArrayList();
            // Relies on the native list being enumerable through interop; each item is cast to the
            // plug-in info interface.
            foreach (Internal.ISPluginInfo info in m_Impl)
            {
                list.Add(new PluginInfo(info));
            }
            GC.KeepAlive(m_Impl);
            return list.GetEnumerator();
        }

        /// <summary>
        /// The index is passed through as an object, so whatever key kinds the native list accepts
        /// work here unchanged.
        /// </summary>
        public PluginInfo this[object index]
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                Internal.ISPluginInfo tmpObj = m_Impl[index];
                GC.KeepAlive(m_Impl);
                return tmpObj == null ? null : new PluginInfo(tmpObj);
            }
        }

        /// <summary>
        /// Reads the count live from the native list, so it can differ from a snapshot taken
        /// earlier by GetEnumerator.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int tmpObj = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return tmpObj;
            }
        }
    }

    /// <summary>The rights (or limits) a plug-in knows.</summary>
    public partial class PluginRights : System.MarshalByRefObject, IDisposable, ISPluginRights
    {
        /// <summary>
        /// The native rights list; unlike Plugins, this wrapper gives indexed access and Count but
        /// no enumeration.
        /// </summary>
        private Internal.ISPluginRights m_Impl;

        public Internal.PluginRights COM_CLASS { get { return (Internal.PluginRights)m_Impl; } }
        public Internal.ISPluginRights COM_INTERFACE { get { return m_Impl; } }

        internal PluginRights(Internal.ISPluginRights impl)
        {
            m_Impl = impl;
        }

        ~PluginRights()
        {
            Dispose();
        }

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
        /// As in Plugins, a null native right becomes null, and any other result becomes a new
        /// PluginRight owned by the caller.
        /// </summary>
        public PluginRight this[object index]
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                Internal.ISPluginRight tmpObj = m_Impl[index];
                GC.KeepAlive(m_Impl);
                return tmpObj == null ? null : new PluginRight(tmpObj);
            }
        }

        public int Count
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int tmpObj = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return tmpObj;
            }
        }
    }

    /// <summary>One right known to a plug-in.</summary>
    public partial class PluginRight : System.MarshalByRefObject, IDisposable, ISPluginRight
    {
        /// <summary>
        /// The native right; null after Dispose.
        /// </summary>
        private Internal.ISPluginRight m_Impl;

        public Internal.PluginRight COM_CLASS { get { return (Internal.PluginRight)m_Impl; } }
        public Internal.ISPluginRight COM_INTERFACE { get { return m_Impl; } }

        internal PluginRight(Internal.ISPluginRight impl)
        {
            m_Impl = impl;
        }

        ~PluginRight()
        {
            Dispose();
        }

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
        /// Same disposed check as in PluginManager, shared by the four property getters below.
        /// </summary>
        private Internal.ISPluginRight Impl
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                return m_Impl;
            }
        }

        /// <summary>
        /// Each getter reads one value across interop and keeps the wrapper alive until the read
        /// completes.
        /// </summary>
        public int Id { get { int v = Impl.Id; GC.KeepAlive(m_Impl); return v; } }
        public string Description { get { string v = Impl.Description; GC.KeepAlive(m_Impl); return v; } }
        public int DescriptionId { get { int v = Impl.DescriptionId; GC.KeepAlive(m_Impl); return v; } }
        public string Category { get { string v = Impl.Category; GC.KeepAlive(m_Impl); return v; } }
    }

    /// <summary>The roles a plug-in defines.</summary>
    public partial class PluginRoles : System.MarshalByRefObject, IDisposable, ISPluginRoles
    {
        /// <summary>
        /// The native roles list; indexed access and Count only, guarded like PluginRights.
        /// </summary>
        private Internal.ISPluginRoles m_Impl;

        public Internal.PluginRoles COM_CLASS { get { return (Internal.PluginRoles)m_Impl; } }
        public Internal.ISPluginRoles COM_INTERFACE { get { return m_Impl; } }

        internal PluginRoles(Internal.ISPluginRoles impl)
        {
            m_Impl = impl;
        }

        ~PluginRoles()
        {
            Dispose();
        }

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
        /// Wraps the native role in a new PluginRole unless it is null; the wrapper then owns the
        /// native role.
        /// </summary>
        public PluginRole this[object index]
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                Internal.ISPluginRole tmpObj = m_Impl[index];
                GC.KeepAlive(m_Impl);
                return tmpObj == null ? null : new PluginRole(tmpObj);
            }
        }

        public int Count
        {
            get
            {
                if (m_Impl == null) throw new ObjectDisposedException(this.GetType().ToString());
                int tmpObj = m_Impl.Count;
                GC.KeepAlive(m_Impl);
                return tmpObj;
            }
        }
    }
}
