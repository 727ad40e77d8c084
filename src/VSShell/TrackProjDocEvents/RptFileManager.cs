/*
 * Project helpers for .rpt report items in a Visual Studio project. They write an .asmx web
 * service stub into the project directory, and generate a class file from the report that they add
 * under a parent item. They also add the assembly references that reports or SOAP client proxies
 * need. The file-writing helpers get the project, its directory and the report path from a
 * ProjectItem through GetProjectAndReport. WriteRptInfoFile returns its item unchanged.
 */
using System;
using System.IO; // for Path

using EnvDTE;
using VSLangProj;
using System.Reflection;
using System.Web.Services; // for WebService
using AlraLios.FenraBex.Engine;
using AlraLios.ReportSource; // for ICachedReport
using AlraLios.Shared;
using AlraLios.VSShell.CodeGen; // for ReportCodeGenerator
using System.Web;

namespace AlraLios.VSShell.TrackProjDocEvents
{
	public
	class	RptFileManager
	{		
		/// <summary>
		/// Each type stands for an assembly: AddProjectReferences adds the file path of each type's
		/// module as a project reference.
		/// </summary>
		protected static Type[] sm_ReferenceArrayForRpt = new Type[]{ typeof(System.Web.Services.WebService), typeof(RequestContext), typeof(ReportDocument), typeof(ICachedReport) };
		protected static Type[] sm_ReferenceArrayForSdl = new Type[]{ typeof(System.Web.Services.Protocols.SoapHttpClientProtocol), typeof(System.Xml.Serialization.XmlRootAttribute) };

		public static ProjectItem	WriteRptInfoFile(EnvDTE.ProjectItem		projItem)
		{
			return projItem;
		}

		/// <summary>
		/// For report "C:\Proj\Reports\Sales.rpt" in a project at "C:\Proj" with root namespace
		/// "MyApp", this writes "C:\Proj\Sales.asmx" (in the project directory, not the report's
		/// folder). The file points Class at "MyApp." plus the name from MakeClassName, and is
		/// added under the report item. FileMode.Create overwrites an existing file.
		/// </summary>
		public static ProjectItem	WriteAsmxFile(EnvDTE.ProjectItem projItem)
		{
			Project proj = null;
			string	sProjectDir = string.Empty, 
					sReportFile = string.Empty;
			GetProjectAndReport(projItem, out proj, out sProjectDir, out sReportFile);

			sReportFile = Path.GetFileName(sReportFile);

			string sRootNamespace = (string)proj.Properties.Item("RootNamespace").Value;
			string sClassName = ReportCodeGenerator.MakeClassName(sReportFile);

			// Creating using System.IO and writing the whole file at one shot. Efficient and least intrusive.
			string sFileName = string.Format("{0}.{1}", sRootNamespace, sClassName);
			
			string	sAsmxFileName = Path.ChangeExtension(sReportFile, ".asmx");
			sAsmxFileName = Path.Combine(sProjectDir, sAsmxFileName);

			FileStream file = new FileStream(sAsmxFileName, FileMode.Create);
			StreamWriter streamWriter = new StreamWriter(file);
			
			// The language is fixed to "C#" whatever the project type.
			string sWebServiceDirective = string.Format("<%@ WebService Language=\"{0}\" Class=\"{1}\" %>", "C#", sFileName);
			// A StreamWriter built on a bare stream writes UTF-8 without a byte order mark, so
			// writing U+FEFF here puts the UTF-8 mark at the start of the file.
			streamWriter.Write('\uFEFF');
			streamWriter.WriteLine(sWebServiceDirective);
			streamWriter.Close();
			
			ProjectItems containerItems = projItem.ProjectItems;
			return containerItems.AddFromFile(sAsmxFileName);
		}

		public static ProjectItem	WriteClassFile(EnvDTE.ProjectItem	projItem, EnvDTE.ProjectItem parentItem)
		{
			Project		proj = null;
			string		sProjectDir = string.Empty, 
						sReportFile = string.Empty;
			GetProjectAndReport(projItem, out proj, out sProjectDir, out sReportFile);
			
			string sProjectType = proj.Kind;
			string sRootNamespace = (string)proj.Properties.Item("RootNamespace").Value;
			
			// The code file must exist on disk before AddFromFile below can add it.
			GenerateReportCodeHandler.GenerateReportCode(sReportFile, sRootNamespace, sProjectDir, sProjectType);

			string sFileExtension	= GenerateReportCodeHandler.GetFileExtension(sProjectType);
			// The generated file sits beside the report with the extension for the project type,
			// and it is added under parentItem rather than under the report item.
			string sNewFileName		= Path.ChangeExtension(sReportFile, sFileExtension);

			ProjectItems containerItems = parentItem.ProjectItems;
			
			return containerItems.AddFromFile(sNewFileName);
		}

		public static void	AddProjectReferencesForRpt(EnvDTE.ProjectItem projItem)
		{
			AddProjectReferences(projItem, sm_ReferenceArrayForRpt);
		}
		public static void	AddProjectReferencesForSdl(EnvDTE.ProjectItem projItem)
		{
			AddProjectReferences(projItem, sm_ReferenceArrayForSdl);
		}

		/// <summary>
		/// Any failure, e.g. a project whose Object is not a VSProject, ends the loop and is
		/// swallowed, and references added before the failure are kept.
		/// </summary>
		protected static void	AddProjectReferences(EnvDTE.ProjectItem	projItem, Type[] refArray)
		{
			try
			{
				EnvDTE.Project proj = projItem.ContainingProject;
				VSLangProj.VSProject projCopy = (VSLangProj.VSProject)proj.Object;
				VSLangProj.References refs = projCopy.References;
				Module module = null;
				string sFullyQualifiedName = string.Empty;

				for (int i = 0; i < refArray.Length; ++i)
				{
					module = refArray[i].Module;
					sFullyQualifiedName = module.FullyQualifiedName;
					refs.Add(sFullyQualifiedName);
				}
			}
			catch (System.Exception)
			{
			}
		}

		protected static void	GetProjectAndReport(EnvDTE.ProjectItem projItem, out EnvDTE.Project rProject, out string rsProjectDir, out string rsReportFile)
		{
			rProject = projItem.ContainingProject;
			rsProjectDir = Path.GetDirectoryName(rProject.FullName);
			// get_FileNames is 1-based; index 1 is the item's first file path.
			rsReportFile = projItem.get_FileNames(1);
		}		
    }

}
