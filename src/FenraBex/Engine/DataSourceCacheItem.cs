/*
 * Holds one cached data source entry: a data set object, a conversion delegate, a raw COM pointer,
 * a connection and a stored COMException. Dispose releases the COM reference and drops the data
 * set and delegate, but it disposes the data set itself only when IsDisposable has been set to
 * true.
 */
using System;
using System.Runtime.InteropServices;
using AlraLios.ReportAppServer.DataSetConversion;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
    internal class DataSourceCacheItem : IDisposable
    {
        /// <summary>
        /// Defaults to false, so Dispose only drops the data set reference unless a caller opts in.
        /// </summary>
        private bool m_IsDisposable = false;

        internal DataSourceCacheItem()
        { }

        public virtual void Dispose()
        {
            // Both the flag and the IDisposable check must hold; otherwise the data set object is
            // left for its other owners.
            if (this.m_IsDisposable && this.m_DataSet != null)
                if (this.m_DataSet is IDisposable)
                    ((IDisposable)this.m_DataSet).Dispose();

            // Releases the one COM reference held through PUnknown. The pointer is reset to
            // zero afterwards, so calling Dispose a second time does not release it again.
            if (this.m_PUnknown != IntPtr.Zero)
            {
                Marshal.Release(this.m_PUnknown);
                this.m_PUnknown = IntPtr.Zero;
            }

            // Cleared whatever the flag says, so DataSet returns null after Dispose.
            this.m_DataSet = null;
            this.m_AdoPlusDelegate = null;
        }

        private object m_DataSet = null;
        internal object DataSet
        {
            get { return this.m_DataSet; }
            set { this.m_DataSet = value; }
        }

        private DataSetConverter.CrdbAdoPlusDelegate m_AdoPlusDelegate = null;
        internal DataSetConverter.CrdbAdoPlusDelegate AdoPlusDelegate
        {
            get { return this.m_AdoPlusDelegate; }
            set { this.m_AdoPlusDelegate = value; }
        }

        private IntPtr m_PUnknown = IntPtr.Zero;
        internal IntPtr PUnknown
        {
            get { return this.m_PUnknown; }
            set { this.m_PUnknown = value; }
        }

        /// <summary>
        /// Dispose neither clears nor disposes this connection or CachedException.
        /// </summary>
        private ConnectionInfo m_cachedConnection = null;
        internal ConnectionInfo CachedConnection
        {
            get { return this.m_cachedConnection; }
            set { this.m_cachedConnection = value; }
        }

        private COMException m_cachedException = null;
        internal COMException CachedException
        {
            get { return this.m_cachedException; }
            set { this.m_cachedException = value; }
        }

        internal bool IsDisposable
        {
            get { return this.m_IsDisposable; }
            set { this.m_IsDisposable = value; }
        }
    }
}
