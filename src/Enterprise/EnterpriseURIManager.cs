/*
 * Wraps a COM URI manager and hands its ObjectFromURI calls straight through to it. Dispose
 * releases the COM reference once and clears the field, so a second Dispose does nothing. Because
 * the class derives from MarshalByRefObject, callers in another AppDomain work through a proxy,
 * not a copy.
 */
namespace AlraLios.Enterprise
{
    using System;
    using System.Runtime.InteropServices;

    public class URIManager : MarshalByRefObject, IDisposable
    {
        private ISURIManager m_Impl;

        internal URIManager(ISURIManager impl)
        {
            this.m_Impl = impl;
        }

        public void Dispose()
        {
            if (this.m_Impl != null)
            {
                // The release only applies when the wrapped object really is a COM object. Any
                // other ISURIManager implementation is simply dropped when the field is cleared.
                if (Marshal.IsComObject(this.m_Impl)) Marshal.ReleaseComObject(this.m_Impl);
                this.m_Impl = null;
            }
        }

        public object ObjectFromURI(string uri)
        {
            // The one-argument overload fills in null for the optional session argument.
            return this.m_Impl.ObjectFromURI(uri, null);
        }

        public object ObjectFromURI(string uri, object session)
        {
            return this.m_Impl.ObjectFromURI(uri, session);
        }

        /// <summary>
        /// Gives code in the same assembly the raw wrapped interface.
        /// </summary>
        internal ISURIManager Interface
        {
            get
            {
                return this.m_Impl;
            }
        }
    }
}
