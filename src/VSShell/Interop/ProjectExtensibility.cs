/*
 * Wraps a Visual Studio project hierarchy and provides static helpers that enumerate the projects
 * loaded in a solution and find one by its full path. GetProjects walks the solution's project
 * enumerator and wraps each hierarchy. FindHierarchyWithFullName then reads each wrapper's root
 * extensibility object and compares its EnvDTE project path. All lookups go through the root item
 * of the hierarchy.
 */
using System;
using System.Collections;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using EnvDTE;
using VSLangProj;

namespace AlraLios.VSShell.Interop{
public class ProjectExtensibility
{
    private const int VSITEMID_ROOT = -2;
    private const int VSHPROPID_EXTOBJECT = -2027;

    private IVsHierarchy hierarchy = null;

    public ProjectExtensibility(IVsHierarchy hierarchy){
        this.hierarchy = hierarchy;
    }

    public IVsHierarchy VsHierarchy{
        get{return hierarchy;}
    }

    public IVsProject VsProject{
        get{
            IVsProject l_vsProject = null;
            try{
                // The cast asks the COM object for IVsProject and raises InvalidCastException when
                // the hierarchy does not implement it.
                l_vsProject = (IVsProject) hierarchy;
            }
            catch (Exception e) {
                throw e;
            }
            return l_vsProject;
        }
    }

    public object ExtensibilityObject{
        get{
            object[] res = new object[1];
            // Reads the extensibility object of the hierarchy's root item; a failed HRESULT yields
            // null instead of an exception.
            int hr = hierarchy.GetProperty(VSITEMID_ROOT, VSHPROPID_EXTOBJECT, res);
            if(HResultHelper.Succeeded(hr))
                return res[0];
            else
                return null;
        }
    }

//-----------------------------------------------
// 
//      Static methods
//
//-----------------------------------------------

    public static ProjectExtensibility[] GetProjects(Microsoft.VSDesigner.ServerExplorer.INodeSite nodesite){
        IVsSolution solution = (IVsSolution)nodesite.GetService(typeof(IVsSolution));
        // Without a solution service the result is an empty array, not null.
        if( solution == null ) return(new ProjectExtensibility[0]);
        return GetProjects(solution);
    }

    public static ProjectExtensibility[] GetProjects(IVsSolution solution){
        ArrayList projects = new ArrayList(); 
        Guid guid = Guid.Empty;
        IEnumHierarchies hierarchyEnum = solution.GetProjectEnum((uint)(__VSENUMPROJFLAGS.EPF_LOADEDINSOLUTION), ref guid);
        IVsHierarchy[] children = new IVsHierarchy[1];
        int[] fetched = new int[1];
        while (true){
            children[0] = null;
            // The loop stops as soon as a call reports zero fetched items; the reset keeps a count
            // of 1 from an earlier pass from being read again.
            fetched[0] = 0;
            hierarchyEnum.Next(1, children, fetched);
            if (fetched[0] == 0) break;
            projects.Add(new ProjectExtensibility(children[0]));
        }
        return (ProjectExtensibility[])projects.ToArray(typeof(ProjectExtensibility));
    }

    public static IVsHierarchy FindHierarchyWithFullName(IVsSolution vsSolution, string sProjFullName){
        ProjectExtensibility[] pProjExtDataArray = GetProjects(vsSolution);
        IVsHierarchy hierarchyTemp = null;
        IVsHierarchy retHierarchy = null;
        for(int i = 0; i < pProjExtDataArray.Length; i++){
            hierarchyTemp = pProjExtDataArray[i].VsHierarchy;
            // Stops at the first project whose path matches, so with duplicate paths the earliest
            // in enumeration order wins.
            retHierarchy = FindHierarchyWithFullNameRecursive(hierarchyTemp, sProjFullName);
            if(retHierarchy != null)
                break;
        }
        return retHierarchy;
    }

    public static IVsHierarchy FindHierarchyWithFullNameRecursive(IVsHierarchy vsHierarchy, string sProjFullName){
        int hr = 0;
        object[] objs = new object[1];
        IVsHierarchy retHierarchy = null;
        hr = vsHierarchy.GetProperty(VSITEMID_ROOT, VSHPROPID_EXTOBJECT, objs);
        EnvDTE.Project eProj = objs[0] as EnvDTE.Project;
        // Hierarchies whose root extensibility object is not an EnvDTE.Project never match.
        if(eProj == null)   return null;
        // The path comparison ignores case, so "C:\App\A.csproj" matches "c:\app\a.csproj".
        if(string.Compare(eProj.FullName, sProjFullName, true) == 0)
            retHierarchy = vsHierarchy;
        return retHierarchy;
    }
}}
