using System;
using System.CodeDom;
using System.ComponentModel;
using System.IO;

namespace AlraLios.VSDesigner.CodeGen
{
	/// <summary>
	/// Writes the typed report class for a report file: a ReportClass whose ResourceName is the
	/// report's file name, so the class loads the report embedded beside it.
	/// </summary>
	public class ReportClassWriter
	{
		protected const string REPORT_CLASS = "AlraLios.FenraBex.Engine.ReportClass";

		protected string m_sReportFile;
		protected string m_sRptClassName;

		public ReportClassWriter( string reportFile )
		{
			m_sReportFile = reportFile;
			m_sRptClassName = ReportCodeGenerator.MakeClassName( reportFile );
		}

		public CodeTypeDeclaration WriteClass()
		{
			CodeTypeDeclaration cls = new CodeTypeDeclaration( m_sRptClassName );
			cls.IsClass = true;
			cls.TypeAttributes = System.Reflection.TypeAttributes.Public;
			cls.BaseTypes.Add( REPORT_CLASS );

			CodeConstructor constructor = new CodeConstructor();
			constructor.Attributes = MemberAttributes.Public;
			cls.Members.Add( constructor );

			CodeMemberProperty prop = new CodeMemberProperty();
			prop.Name = "ResourceName";
			prop.Type = new CodeTypeReference( typeof(string) );
			prop.Attributes = MemberAttributes.Public | MemberAttributes.Override;
			prop.GetStatements.Add( new CodeMethodReturnStatement( new CodePrimitiveExpression( Path.GetFileName( m_sReportFile ) ) ) );
			prop.SetStatements.Add( new CodeCommentStatement( "Do nothing" ) );
			AddAttributesToProp( prop );
			cls.Members.Add( prop );
			return cls;
		}

		/// <summary>
		/// Hides a generated property from the property grid and from designer serialization.
		/// </summary>
		public static void AddAttributesToProp( CodeMemberProperty prop )
		{
			prop.CustomAttributes.Add( new CodeAttributeDeclaration(
				new CodeTypeReference( typeof(BrowsableAttribute) ),
				new CodeAttributeArgument( new CodePrimitiveExpression( false ) ) ) );
			prop.CustomAttributes.Add( new CodeAttributeDeclaration(
				new CodeTypeReference( typeof(DesignerSerializationVisibilityAttribute) ),
				new CodeAttributeArgument( new CodeFieldReferenceExpression(
					new CodeTypeReferenceExpression( typeof(DesignerSerializationVisibility) ), "Hidden" ) ) ) );
		}
	}
}
