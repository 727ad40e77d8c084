// Stands in for VsPackage, the managed package base of the first Visual Studio SDK, which later
// SDKs replaced by Package: the environment sites the package and calls ResetDefaults when the
// toolbox is set up; the package asks its site for the environment's services.
using System;

namespace Microsoft.VisualStudio.Shell
{
    public abstract class VsPackage : IServiceProvider
    {
        private IServiceProvider m_site;

        public void SetSite(IServiceProvider site) { m_site = site; }

        /// <summary>The flags of IVsPackage.ResetDefaults (1: set up the toolbox items).</summary>
        public virtual void ResetDefaults(int grfFlags) { }

        public object GetService(Type serviceType)
        {
            return m_site == null ? null : m_site.GetService(serviceType);
        }
    }
}
