// Stands in for a Visual Studio project as the automation model (EnvDTE, VSLangProj) shows it to
// the designers: a folder on disk holding items, project properties (RootNamespace, ...), item
// properties (CustomToolNamespace, ...) and the project's assembly references. Items added from
// files are copied or linked into the project as Visual Studio does; members no designer calls
// throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EnvDTE;
using VSLangProj;

namespace AlraLios.DesignHost
{
    public class StandInProperties : Properties
    {
        private readonly Dictionary<string, StandInProperty> m_items = new Dictionary<string, StandInProperty>(StringComparer.OrdinalIgnoreCase);
        private readonly object m_parent;

        public StandInProperties(object parent) { m_parent = parent; }

        /// <summary>Sets a value, adding the property when it is new.</summary>
        public void Set(string name, object value)
        {
            StandInProperty p;
            if (!m_items.TryGetValue(name, out p))
                m_items[name] = p = new StandInProperty(this, name);
            p.Value = value;
        }

        public Property Item(object index)
        {
            StandInProperty p;
            if (!m_items.TryGetValue(index.ToString(), out p))
                throw new ArgumentException("No property " + index);
            return p;
        }

        public int Count { get { return m_items.Count; } }
        public IEnumerator GetEnumerator() { return m_items.Values.GetEnumerator(); }
        public object Parent { get { return m_parent; } }
        public object Application { get { throw new NotSupportedException(); } }
        public DTE DTE { get { throw new NotSupportedException(); } }
    }

    public class StandInProperty : Property
    {
        private readonly StandInProperties m_collection;
        private readonly string m_name;

        public StandInProperty(StandInProperties collection, string name) { m_collection = collection; m_name = name; }

        public object Value { get; set; }
        public string Name { get { return m_name; } }
        public Properties Collection { get { return m_collection; } }
        public Properties Parent { get { return m_collection; } }
        public object get_IndexedValue(object Index1, object Index2, object Index3, object Index4) { throw new NotSupportedException(); }
        public void set_IndexedValue(object Index1, object Index2, object Index3, object Index4, object Val) { throw new NotSupportedException(); }
        public short NumIndices { get { return 0; } }
        public object Application { get { throw new NotSupportedException(); } }
        public DTE DTE { get { throw new NotSupportedException(); } }
        public void let_Value(object lppvReturn) { Value = lppvReturn; }
        public object Object { get { return Value; } set { Value = value; } }
    }

    public class StandInProjectItems : ProjectItems
    {
        private readonly List<StandInProjectItem> m_items = new List<StandInProjectItem>();
        private readonly StandInProject m_project;
        private readonly object m_parent;
        private readonly string m_folder;

        public StandInProjectItems(StandInProject project, object parent, string folder)
        {
            m_project = project;
            m_parent = parent;
            m_folder = folder;
        }

        /// <summary>Adds a file that is already where it belongs.</summary>
        public ProjectItem AddFromFile(string FileName)
        {
            StandInProjectItem item = new StandInProjectItem(m_project, this, Path.GetFullPath(FileName));
            m_items.Add(item);
            return item;
        }

        /// <summary>Copies the file into the project folder first.</summary>
        public ProjectItem AddFromFileCopy(string FilePath)
        {
            string target = Path.Combine(m_folder, Path.GetFileName(FilePath));
            if (Path.GetFullPath(FilePath) != Path.GetFullPath(target))
                File.Copy(FilePath, target, true);
            return AddFromFile(target);
        }

        public ProjectItem Item(object index)
        {
            if (index is int)
                return m_items[(int)index - 1];
            foreach (StandInProjectItem item in m_items)
                if (string.Equals(item.Name, index.ToString(), StringComparison.OrdinalIgnoreCase))
                    return item;
            throw new ArgumentException("No item " + index);
        }

        public int Count { get { return m_items.Count; } }
        public IEnumerator GetEnumerator() { return m_items.GetEnumerator(); }
        public object Parent { get { return m_parent; } }
        public Project ContainingProject { get { return m_project; } }
        public string Kind { get { return Constants.vsProjectItemKindPhysicalFile; } }
        public DTE DTE { get { throw new NotSupportedException(); } }
        public ProjectItem AddFromDirectory(string Directory) { throw new NotSupportedException(); }
        /// <summary>Copies the template in under the name; as in Visual Studio, a file of that name already there is an error.</summary>
        public ProjectItem AddFromTemplate(string FileName, string Name)
        {
            string target = Path.Combine(m_folder, Name);
            File.Copy(FileName, target);
            return AddFromFile(target);
        }
        public ProjectItem AddFolder(string Name, string Kind = "{6BB5F8EF-4483-11D3-8BCF-00C04F8EC28C}") { throw new NotSupportedException(); }
    }

    public class StandInProjectItem : ProjectItem
    {
        private readonly StandInProject m_project;
        private readonly StandInProjectItems m_collection;
        private readonly string m_path;
        private readonly StandInProjectItems m_children;
        private readonly StandInProperties m_properties;

        public StandInProjectItem(StandInProject project, StandInProjectItems collection, string path)
        {
            m_project = project;
            m_collection = collection;
            m_path = path;
            m_children = new StandInProjectItems(project, this, Path.GetDirectoryName(path));
            m_properties = new StandInProperties(this);
            m_properties.Set("FullPath", path);
            m_properties.Set("CustomToolNamespace", string.Empty);
        }

        public string Name { get { return Path.GetFileName(m_path); } set { throw new NotSupportedException(); } }
        /// <summary>
        /// The index is ignored and the one path comes back for any value, whereas Visual Studio's
        /// FileNames is indexed from 1 over the item's files.
        /// </summary>
        public string get_FileNames(short index) { return m_path; }
        public short FileCount { get { return 1; } }
        public Project ContainingProject { get { return m_project; } }
        public ProjectItems ProjectItems { get { return m_children; } }
        public ProjectItems Collection { get { return m_collection; } }
        public Properties Properties { get { return m_properties; } }
        public string Kind { get { return Constants.vsProjectItemKindPhysicalFile; } }
        public bool IsDirty { get; set; }
        public bool Saved { get; set; }
        public object Object { get { return this; } }
        /// <summary>
        /// Always null in this stub, whereas Visual Studio gives a FileCodeModel for a C# code
        /// item; the project-wide CodeModel is the only code model here.
        /// </summary>
        public FileCodeModel FileCodeModel { get { return null; } }
        public Project SubProject { get { return null; } }
        public Document Document { get { return null; } }

        /// <summary>Nothing to show a window in; the item is opened and no window is given.</summary>
        public Window Open(string ViewKind = "{00000000-0000-0000-0000-000000000000}") { return null; }

        public bool SaveAs(string NewFileName) { throw new NotSupportedException(); }
        public DTE DTE { get { throw new NotSupportedException(); } }
        public object get_Extender(string ExtenderName) { throw new NotSupportedException(); }
        public object ExtenderNames { get { return new string[0]; } }
        public string ExtenderCATID { get { return string.Empty; } }
        /// <summary>
        /// Answers false even after Open, unlike Visual Studio, which reports an opened item as
        /// open.
        /// </summary>
        public bool get_IsOpen(string ViewKind = "{FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF}") { return false; }
        public void Remove() { throw new NotSupportedException(); }
        /// <summary>
        /// Does nothing here, whereas Visual Studio expands the item in Solution Explorer.
        /// </summary>
        public void ExpandView() { }
        public void Delete() { throw new NotSupportedException(); }
        /// <summary>
        /// Writes nothing, unlike Visual Studio, which saves the item's file.
        /// </summary>
        public void Save(string FileName = "") { }
        public ConfigurationManager ConfigurationManager { get { return null; } }
    }

    /// <summary>A C# or web project in a folder. Object is the VSProject of a C# project, the VSWebSite of a web site.</summary>
    public class StandInProject : Project, VSProject, References, VsWebSite.VSWebSite, VsWebSite.AssemblyReferences
    {
        private readonly string m_file;
        private readonly string m_kind;
        private readonly StandInProjectItems m_items;
        private readonly StandInProperties m_properties;
        private readonly List<string> m_references = new List<string>();

        public StandInProject(string projectFile, string kind, string rootNamespace)
        {
            m_file = Path.GetFullPath(projectFile);
            m_kind = kind;
            m_items = new StandInProjectItems(this, this, Path.GetDirectoryName(m_file));
            m_properties = new StandInProperties(this);
            m_properties.Set("RootNamespace", rootNamespace);
            m_properties.Set("FullPath", Path.GetDirectoryName(m_file) + Path.DirectorySeparatorChar);
        }

        /// <summary>The web site kind of project.</summary>
        public const string WebSiteKind = "{E24C65DC-7377-472B-9ABA-BC803B73C61A}";

        /// <summary>The files the project references, in the order added.</summary>
        public IList<string> ReferencedFiles { get { return m_references.AsReadOnly(); } }

        public string Kind { get { return m_kind; } }
        public string FullName { get { return m_file; } }
        public string FileName { get { return m_file; } }
        public string UniqueName { get { return Path.GetFileName(m_file); } }
        public string Name { get { return Path.GetFileNameWithoutExtension(m_file); } set { throw new NotSupportedException(); } }
        public ProjectItems ProjectItems { get { return m_items; } }
        public Properties Properties { get { return m_properties; } }
        public object Object { get { return this; } }
        /// <summary>The namespaces and classes of the project's C# files (StandInCodeModel).</summary>
        public CodeModel CodeModel { get { return StandInCodeModel.Create(CodeFiles(m_items)); } }
        public bool IsDirty { get; set; }
        public bool Saved { get; set; }
        public Projects Collection { get { throw new NotSupportedException(); } }
        public void SaveAs(string NewFileName) { throw new NotSupportedException(); }
        /// <summary>The environment the project is open in (StandInDte.Create).</summary>
        public DTE DTE { get; set; }
        public object get_Extender(string ExtenderName) { throw new NotSupportedException(); }
        public object ExtenderNames { get { return new string[0]; } }
        public string ExtenderCATID { get { return string.Empty; } }
        public ConfigurationManager ConfigurationManager { get { return null; } }
        public Globals Globals { get { return null; } }
        /// <summary>
        /// Writes nothing, unlike Visual Studio, which saves the project file.
        /// </summary>
        public void Save(string FileName = "") { }
        public ProjectItem ParentProjectItem { get { return null; } }
        public void Delete() { throw new NotSupportedException(); }

        private static IEnumerable<string> CodeFiles(ProjectItems items)
        {
            foreach (ProjectItem item in items)
            {
                if (item.Name.EndsWith(".cs", StringComparison.OrdinalIgnoreCase))
                    yield return item.get_FileNames(1);
                foreach (string file in CodeFiles(item.ProjectItems))
                    yield return file;
            }
        }

        // VSProject / VSWebSite
        References VSProject.References { get { return m_kind == WebSiteKind ? null : this; } }
        VsWebSite.AssemblyReferences VsWebSite.VSWebSite.References { get { return m_kind == WebSiteKind ? this : null; } }
        Project VSProject.Project { get { return this; } }

        // References / AssemblyReferences
        public Reference Add(string bstrPath)
        {
            if (m_references.Contains(bstrPath))
                throw new System.Runtime.InteropServices.COMException("The reference is there already", -2147166395);
            m_references.Add(bstrPath);
            // Only the path is recorded and null is returned, whereas VSLangProj returns the new
            // Reference; a path added twice throws a COMException.
            return null;
        }

        public void AddFromFile(string bstrPath)
        {
            if (!m_references.Contains(bstrPath))
                m_references.Add(bstrPath);
        }
            // Not called by the designers
        ProjectItem VSProject.AddWebReference(string bstrUrl) { throw new NotSupportedException(); }
        BuildManager VSProject.BuildManager { get { throw new NotSupportedException(); } }
        void VSProject.CopyProject(string bstrDestFolder, string bstrDestUNCPath, prjCopyProjectOption copyProjectOption, string bstrUsername, string bstrPassword) { throw new NotSupportedException(); }
        ProjectItem VSProject.CreateWebReferencesFolder() { throw new NotSupportedException(); }
        VSProjectEvents VSProject.Events { get { throw new NotSupportedException(); } }
        void VSProject.Exec(prjExecCommand command, int bSuppressUI, object varIn, out object pVarOut) { throw new NotSupportedException(); }
        void VSProject.GenerateKeyPairFiles(string strPublicPrivateFile, string strPublicOnlyFile) { throw new NotSupportedException(); }
        string VSProject.GetUniqueFilename(object pDispatch, string bstrRoot, string bstrDesiredExt) { throw new NotSupportedException(); }
        Imports VSProject.Imports { get { throw new NotSupportedException(); } }
        void VSProject.Refresh() { }
        string VSProject.TemplatePath { get { throw new NotSupportedException(); } }
        ProjectItem VSProject.WebReferencesFolder { get { throw new NotSupportedException(); } }
        /// <summary>
        /// Always true and any value set is ignored, whereas in VSLangProj the property can be
        /// changed.
        /// </summary>
        bool VSProject.WorkOffline { get { return true; } set { } }
        IEnumerator IEnumerable.GetEnumerator() { return m_references.GetEnumerator(); }
        IEnumerator References.GetEnumerator() { return m_references.GetEnumerator(); }
        Reference References.AddActiveX(string bstrTypeLibGuid, int lMajorVer, int lMinorVer, int lLocaleId, string bstrWrapperTool) { throw new NotSupportedException(); }
        Reference References.AddProject(Project pProject) { throw new NotSupportedException(); }
        Project References.ContainingProject { get { return this; } }
        int References.Count { get { return m_references.Count; } }
        Reference References.Find(string bstrIdentity) { throw new NotSupportedException(); }
        Reference References.Item(object index) { throw new NotSupportedException(); }
        object References.Parent { get { return this; } }
    }
}
