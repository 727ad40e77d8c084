/*
 * Static helpers that manage files and assembly references for report items in a project.
 * WriteAsmxFile writes a web-service directive file into the project directory and nests it under
 * the report item. WriteClassFile runs report code generation and nests the generated source under
 * a given parent item. The AddProjectReferencesFor methods pass fixed type arrays to
 * AddProjectReferences, which chooses the class-library or web-site path by project type. Each
 * type contributes the file of the module that defines it. GetProjectAndReport supplies the
 * project, its directory and the report path to both file writers.
 */
#region Using Directives

using System;
using System.IO;
using System.Web.Services;
using AlraLios.Shared;
using AlraLios.ReportAppServer.CommLayer;
using AlraLios.ReportAppServer.XmlSerialize;
using AlraLios.ReportAppServer.ClientDoc;
using AlraLios.ReportAppServer.CommonObjectModel;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.CubeDefModel;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.FenraBex.Engine;
using AlraLios.ReportSource;

using VSLangProj;
using VsWebSite;
using EnvDTE;

using AlraLios.VSDesigner.CodeGen;

#endregion


namespace AlraLios.VSDesigner.TrackProjDocEvents
{
    public class RptFileManager
    {
		
        public static ProjectItem WriteRptInfoFile( ProjectItem projItem )
        {
            return projItem;
        }
		
        /// <summary>
        /// For report "Sales.rpt" in a project with root namespace Root, this writes "Sales.asmx"
        /// in the project directory. The file holds a WebService directive with Language "C#" and
        /// Class set to Root plus the generated class name.
        /// </summary>
        public static ProjectItem WriteAsmxFile( ProjectItem projItem )
        {
            Project project = null;
            string  sProjectDir = string.Empty;
            string  sRptFile = string.Empty;

            GetProjectAndReport( projItem, out project, out sProjectDir, out sRptFile );
            // Only the file name is kept, so the .asmx lands in the project directory even when
            // the report sits in a subfolder.
            sRptFile = Path.GetFileName(sRptFile);

            //---[ Get the project's Root Namespace ]---
            string sRootNamespace = (string)project.Properties.Item("RootNamespace").Value;
            string sClassName = ReportCodeGenerator.MakeClassName( sRptFile );
            string sFullClassName = string.Format( "{0}.{1}", sRootNamespace, sClassName );

            //---[ Create the .asmx file ]---
            string sAsmxPath = Path.ChangeExtension( sRptFile, ".asmx" );
            sAsmxPath = Path.Combine( sProjectDir, sAsmxPath );

            // FileMode.Create overwrites any existing .asmx of the same name.
            FileStream file = new FileStream( sAsmxPath, System.IO.FileMode.Create );
            StreamWriter sw = new StreamWriter( file );
            string sTheFile = string.Format( "<%@ WebService Language=\"{0}\" Class=\"{1}\" %>", "C#", sFullClassName );

            //---[ Write the file ]---
            sw.Write( (Char)0xFEFF );       // Set the file signature (a 3-byte mark)
            sw.WriteLine( sTheFile );
            // Closing flushes the content to disk before the file is added to the project.
            sw.Close();

            //---[ Add the .asmx file to the ProjectItems collection ]---
            ProjectItems  projectItems = projItem.ProjectItems;
            // Adding through the report item's ProjectItems nests the .asmx beneath the report.
            return projectItems.AddFromFile( sAsmxPath );
        }

        ///<summary>
        ///Return a proj item for the class file
        ///</summary>
        public static ProjectItem WriteClassFile( ProjectItem projItem, ProjectItem parentItem )
        {
            Project project = null;
            string  sProjectDir = string.Empty;
            string  sReportFile = string.Empty;

            GetProjectAndReport( projItem, out project, out sProjectDir, out sReportFile );

            string sProjectKind = project.Kind;

            //---[ Write out the file ]---

            string sProjectRootNamespace = (string)project.Properties.Item("RootNamespace").Value;
            // The class file path assumes generated source sits beside the report, with the
            // extension GetFileExtension returns for this project kind; both calls use the same
            // kind so they agree.
            GenerateReportCodeHandler.GenerateReportCode( sReportFile, sProjectRootNamespace, sProjectDir, sProjectKind );
            string fileExtension = GenerateReportCodeHandler.GetFileExtension(sProjectKind);
            string sClassFilePath = Path.ChangeExtension( sReportFile, fileExtension );

            //---[ Add the file to ProjectItems collection ]---
            ProjectItems  projectItems = parentItem.ProjectItems;
            // The generated file is nested under parentItem, not under the report item.
            return projectItems.AddFromFile( sClassFilePath );

        }

        /// <summary>
        /// Compared with COMException.ErrorCode when adding references: only this code is
        /// tolerated, and any other COM error is rethrown.
        /// </summary>
        private static int ERR_REF_ALREADY_EXISTS = -2147166395;
        /// <summary>
        /// Each type stands for the assembly file that holds its module, so the array selects which
        /// assemblies get referenced.
        /// </summary>
        protected static Type[] sm_ReferenceArrayForRpt = new Type[]
												   {
													   typeof( System.Web.Services.WebService ),
													   typeof( AlraLios.Shared.RequestContext ),
													   typeof( AlraLios.FenraBex.Engine.ReportDocument ),
                                                       typeof( ICachedReport )
												   };

        protected static Type[] sm_ReferenceArrayForEromRpt = new Type[]
													   {
														   typeof( TCPIPCommunicationAdapter ),
														   typeof( XmlSerializer ),
														   typeof( ReportClientDocument ),
														   typeof( ISAResultInfo ),
														   typeof( AlraLios.ReportAppServer.Controllers.ReportSource ),
														   typeof( Dimension ),
														   typeof( AlraLios.ReportAppServer.DataDefModel.ConnectionInfo ),
														   typeof( AlraLios.ReportAppServer.ReportDefModel.ReportDefinition )
													   };

        protected static Type[] sm_ReferenceArrayForSdl = new Type[]
												   {
													   typeof( System.Web.Services.Protocols.SoapHttpClientProtocol ),
													   typeof( System.Xml.Serialization.XmlRootAttribute )
												   };

        /// <summary>
        /// With throwOnError false, an unloadable type yields a null entry. Reading its Module then
        /// throws inside the adder's try and is swallowed, so no reference is added.
        /// </summary>
        protected static Type[] sm_ReferenceArrayForEnterprise = new Type[]
											{
												Type.GetType("AlraLios.Enterprise.WebControls.Identity, AlraLios", false, true)
											};

        ///<summary>
        ///Add the project references required for an rpt file
        ///</summary>
        public static void AddProjectReferencesForRpt(ProjectItem projItem)
        {
            AddProjectReferences(projItem, sm_ReferenceArrayForRpt);
        }

        ///<summary>
        ///Add the project references required for the Enterprise report ClassFile.
        ///</summary>
        public static void AddProjectReferencesForEromRpt(ProjectItem projItem)
        {
            AddProjectReferences( projItem, sm_ReferenceArrayForEromRpt );
        }

        ///<summary>
        ///Add the project references required for an SDL file
        ///</summary>
        public static void AddProjectReferencesForSdl(ProjectItem projItem)
        {
            AddProjectReferences(projItem, sm_ReferenceArrayForSdl);
        }

        ///<summary>
        ///Add the project references required for an Enterprise file
        ///</summary>
        public static void AddProjectReferencesForEnterprise(ProjectItem projItem)
        {
            AddProjectReferences(projItem, sm_ReferenceArrayForEnterprise);
        }

        ///<summary>
        ///Common helper function to Add references to a project
        ///</summary>
        protected static void AddProjectReferences( ProjectItem projItem, Type[] refArray)
        {
            // Projects whose Object is a VSProject take the class-library path; anything else goes
            // to the web path, which itself checks for VSWebSite.
            Project project = projItem.ContainingProject;
            VSProject vsProj = project.Object as VSProject;
            if (vsProj != null)
                AddVSLangProjReferences(projItem, refArray);
            else
                AddWebProjectReferences( projItem, refArray );
        }

        ///<summary>
        ///Add VS project references
        ///</summary>
        protected static void AddVSLangProjReferences( ProjectItem projItem, Type[] refArray)
        {
            // The outer catches swallow every failure, so an error stops the remaining references
            // silently and callers never see it.
            try
            {
                Project project = projItem.ContainingProject;
                VSProject vsProj = (VSProject)project.Object;
                //---[ Add the reference ]---
                References references = vsProj.References;

                System.Reflection.Module module = null;
                string sFilePath = string.Empty;
                for (int i=0; i < refArray.Length; ++i)
                {
                    module = refArray[i].Module;
                    // FullyQualifiedName is the module's file path on disk, which is what
                    // References.Add takes.
                    sFilePath = module.FullyQualifiedName;
                    try
                    {
                        references.Add(sFilePath);
                    }
                    catch(System.Runtime.InteropServices.COMException comex)	//---[ Ignore inner exception if oLanguageReferences.Add fails since the file may exist in the directory ]---
                    {
                        // A rethrown error reaches the outer catch, which ends the loop for the
                        // remaining types.
                        if( comex.ErrorCode != ERR_REF_ALREADY_EXISTS )
                            throw;
                    }
                }
            }
            catch (System.Exception)
            {
                // Fail
            }
            catch
            {
            }

            return;
        }

        ///<summary>
        ///Add Web project references
        ///</summary>
        protected static void AddWebProjectReferences( ProjectItem projItem, Type[] refArray)
        {
            try
            {
                Project project = projItem.ContainingProject;
                VSWebSite webProj = project.Object as VSWebSite;
                if (webProj != null)
                {
                    AssemblyReferences references = webProj.References;
                    //---[ Add the reference ]---
                    if( references != null )
                    {
                        System.Reflection.Module module = null;
                        string sFilePath = string.Empty;
                        for( int i=0; i < refArray.Length; ++i )
                        {
                            module = refArray[i].Module;
                            sFilePath = module.FullyQualifiedName;
                            // There is no already-exists check here, so any exception from
                            // AddFromFile ends the loop through the outer catch.
                            references.AddFromFile( sFilePath );
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Fail
            }
            catch
            {
            }

            return;
        }


        protected static void GetProjectAndReport( ProjectItem projItem, out Project rProject, out string rsProjectDir, out string rsReportFile )
        {
            rProject = projItem.ContainingProject;
            rsProjectDir = Path.GetDirectoryName( rProject.FullName );
            // EnvDTE file-name indexes start at 1, so this returns the item's first file path.
            rsReportFile = projItem.get_FileNames( 1 );
        }


    }   // RptFileManager
}   // namespace AlraLios.VSDesigner.TrackProjDocEvents
