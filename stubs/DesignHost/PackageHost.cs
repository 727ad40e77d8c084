// Stands in for Visual Studio's side of loading a managed package. The environment sites the
// package (IVsPackage.SetSite, which the MPF Package answers by calling Initialize), offers it
// its services, and on the first start asks it to set up its toolbox items
// (IVsPackage.ResetDefaults with PKGRF_TOOLBOXITEMS). SetSite needs the environment's main thread
// (WPF), which is not here, so the package's services go into its own service container and its
// Initialize is called as SetSite would.
using System;
using System.ComponentModel.Design;
using System.Reflection;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;

namespace AlraLios.DesignHost
{
    public static class PackageHost
    {
        /// <summary>Loads the package with the given services and has it set up its toolbox items.</summary>
        public static void LoadAndResetToolbox(Package package, params object[] services)
        {
            IServiceContainer container = package;
            foreach (object service in services)
                foreach (Type type in service.GetType().GetInterfaces())
                    container.AddService(type, service);
            typeof(Package).GetMethod("Initialize", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(package, null);
            ((IVsPackage)package).ResetDefaults((uint)__VSPKGRESETFLAGS.PKGRF_TOOLBOXITEMS);
        }
    }
}
