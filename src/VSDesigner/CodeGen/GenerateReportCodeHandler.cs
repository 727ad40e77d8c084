using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;

namespace AlraLios.VSDesigner.CodeGen
{
	/// <summary>
	/// Writes the code file of a report in the project's language beside the report: the typed
	/// report class and its cached wrapper, in the project's root namespace.
	/// </summary>
	public class GenerateReportCodeHandler
	{
		/// <summary>Project kinds, as EnvDTE.Project.Kind gives them.</summary>
		public const string LANGUAGE_CSHARP = VSLangProj.PrjKind.prjKindCSharpProject;
		public const string LANGUAGE_VB = VSLangProj.PrjKind.prjKindVBProject;

		public static ReportClassWriterLanguage GetLanguage( string projectKind )
		{
			return string.Compare( projectKind, LANGUAGE_VB, true ) == 0 ? ReportClassWriterLanguage.VB : ReportClassWriterLanguage.CSharp;
		}

		public static string GetFileExtension( string projectKind )
		{
			return GetLanguage( projectKind ) == ReportClassWriterLanguage.VB ? ".vb" : ".cs";
		}

		/// <summary>
		/// A report file given without a folder is taken to be in the project folder.
		/// </summary>
		public static void GenerateReportCode( string reportFile, string rootNamespace, string projectDir, string projectKind )
		{
			// A VB project's compiler puts all its code in the root namespace itself.
			CodeNamespace ns = new CodeNamespace( GetLanguage( projectKind ) == ReportClassWriterLanguage.VB ? string.Empty : rootNamespace );
			ns.Imports.Add( new CodeNamespaceImport( "System" ) );
			ns.Imports.Add( new CodeNamespaceImport( "System.ComponentModel" ) );
			ns.Imports.Add( new CodeNamespaceImport( "AlraLios.Shared" ) );
			ns.Imports.Add( new CodeNamespaceImport( "AlraLios.ReportSource" ) );
			ns.Imports.Add( new CodeNamespaceImport( "AlraLios.FenraBex.Engine" ) );
			ns.Types.Add( new ReportClassWriter( reportFile ).WriteClass() );
			ns.Types.Add( new CachedReportClassWriter( reportFile ).WriteClass() );
			CodeCompileUnit unit = new CodeCompileUnit();
			unit.Namespaces.Add( ns );

			string codeFile = Path.Combine( projectDir, Path.ChangeExtension( reportFile, GetFileExtension( projectKind ) ) );
			CodeDomProvider provider = CodeDomProvider.CreateProvider( GetLanguage( projectKind ) == ReportClassWriterLanguage.VB ? "VisualBasic" : "CSharp" );
			using( StreamWriter writer = new StreamWriter( codeFile ) )
			{
				provider.GenerateCodeFromCompileUnit( unit, writer, new CodeGeneratorOptions() );
			}
		}
	}
}
