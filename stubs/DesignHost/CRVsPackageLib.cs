// Stands in for CRVsPackageLib, the interop library of the product's native Visual Studio package:
// the interfaces the native package calls the managed parts through (logging, project migration)
// and its web.config helper, CRVSConfigWebFileClass, which here edits the web project's web.config
// itself.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace CRVsPackageLib
{
    /// <summary>The native package's service provider; the managed parts only hand it on.</summary>
    [ComImport, Guid("6D5140C1-7436-11CE-8034-00AA006009FA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IServiceProvider
    {
    }

    [ComImport, Guid("E5A0A1E4-5E3B-4F8B-9C11-3D1B0A4C5E01"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IComLoggingWrapper
    {
        bool IsDebugEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsInitialized { get; }
        void Initialize(string loggerName);
        void Debug(string msg);
        void Info(string msg);
        void Warn(string msg);
        void Error(string msg);
        void Fatal(string msg);
    }

    [ComImport, Guid("E5A0A1E4-5E3B-4F8B-9C11-3D1B0A4C5E02"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IProjectMigrationHelper
    {
        void ReplaceEnvironmentVariable(string path, out string updatedPath);
        void GetParentDirectory(string path, out string parentPath);
        void GetDirectoryPath(string path, out string directoryPath);
        void BackupFile(string fileName, string destinationDirectory);
    }

    [ComImport, Guid("E5A0A1E4-5E3B-4F8B-9C11-3D1B0A4C5E03"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IProjectMigrationWizard
    {
        uint RunWizard(int ownerHWND, string defaultBackupFolder);
        void GetBackupPath(out string strBackupPath);
    }

    [ComImport, Guid("E5A0A1E4-5E3B-4F8B-9C11-3D1B0A4C5E04"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICRVSConfigWebFile
    {
        void AddAssemblies(object pServiceProvider, EnvDTE.ProjectItem pProjectItem);
        void CreateSymbolicLink(object pServiceProvider, EnvDTE.Project pProject);
    }

    [ComImport, Guid("E5A0A1E4-5E3B-4F8B-9C11-3D1B0A4C5E04"), CoClass(typeof(CRVSConfigWebFileClass))]
    public interface CRVSConfigWebFile : ICRVSConfigWebFile
    {
    }

    /// <summary>
    /// Adds the product's assembly to the compilation/assemblies section of the web.config beside
    /// the project, creating the file or section when missing. Windows projects have no web.config
    /// and are left alone.
    /// </summary>
    public class CRVSConfigWebFileClass : CRVSConfigWebFile
    {
        public void AddAssemblies(object pServiceProvider, EnvDTE.ProjectItem pProjectItem)
        {
            string webConfig = WebConfigPath(pProjectItem.ContainingProject);
            if (webConfig == null)
                return;
            XmlDocument doc = new XmlDocument();
            if (File.Exists(webConfig))
                doc.Load(webConfig);
            else
                doc.AppendChild(doc.CreateElement("configuration"));
            XmlElement assemblies = Child(Child(Child(doc.DocumentElement, "system.web"), "compilation"), "assemblies");
            string name = typeof(CRVSConfigWebFileClass).Assembly.FullName;
            foreach (XmlElement add in assemblies.GetElementsByTagName("add"))
                if (add.GetAttribute("assembly") == name)
                    return;
            XmlElement entry = doc.CreateElement("add");
            entry.SetAttribute("assembly", name);
            assemblies.AppendChild(entry);
            doc.Save(webConfig);
        }

        /// <summary>The viewer's client files live with the package on the developer's machine;
        /// there is nothing to link to here.</summary>
        public void CreateSymbolicLink(object pServiceProvider, EnvDTE.Project pProject)
        {
        }

        private static string WebConfigPath(EnvDTE.Project project)
        {
            if (!(project.Object is VsWebSite.VSWebSite))
                return null;
            string dir = project.FullName;
            if (!Directory.Exists(dir))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "web.config");
        }

        private static XmlElement Child(XmlElement parent, string name)
        {
            XmlElement child = parent[name];
            if (child == null)
            {
                child = parent.OwnerDocument.CreateElement(name);
                parent.AppendChild(child);
            }
            return child;
        }
    }
}
