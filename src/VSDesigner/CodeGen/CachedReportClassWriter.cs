/*
 * Builds a CodeDOM class declaration for a cached wrapper around a report class generated from a
 * report file. The constructor derives both class names from the file path. WriteClass then
 * creates the declaration, adds its base types and a toolbox bitmap attribute, and calls the
 * member writers in a fixed order: constructor, then properties, then methods. Each writer appends
 * to the same declaration's Members collection. In the generated class, IsCacheable returns true,
 * ShareDBLogonInfo returns false and CacheTimeOut returns a named constant. CreateReport builds
 * the report instance, and GetCustomizedCacheKey returns null.
 */
using System;
using System.Text;
using System.CodeDom;
using AlraLios.ReportSource;
using AlraLios.FenraBex.Engine;
using AlraLios.VSDesigner.CodeGen;
using AlraLios.Shared;
using AlraLios.Web;

namespace AlraLios.VSDesigner.CodeGen
{
	/// <summary>
	/// Writes the code for a Rpt.Cached.cs file.
	/// </summary>
	public class CachedReportClassWriter
	{
		/// <summary>
		/// Only read in the constructor, to derive the report class name.
		/// </summary>
		protected string      m_filePath;
		protected string      m_sRptClassName;
		protected string      m_sCachedRptClassName;

		public CachedReportClassWriter( string filePath )
		{
			m_filePath = filePath;
			// The cached class name is "Cached" followed by whatever MakeClassName returns; if it
			// yields X, the generated wrapper is named CachedX.
			m_sRptClassName =	ReportCodeGenerator.MakeClassName( m_filePath );
			StringBuilder cachedClassName = new StringBuilder();
			cachedClassName.Append( "Cached" );
			cachedClassName.Append( m_sRptClassName );
			m_sCachedRptClassName = cachedClassName.ToString();
		}
		
		/// <summary>
		/// Builds a new declaration on each call; nothing about the result is kept in this writer.
		/// </summary>
		public CodeTypeDeclaration WriteClass()
		{
			CodeTypeDeclaration cls = new CodeTypeDeclaration();
			cls.IsClass = true;
			cls.Name = m_sCachedRptClassName;

            // Implement nessesary classes
			cls.BaseTypes.Add( "Component" );
			cls.BaseTypes.Add( "ICachedReport" );

			// ToolboxBitmapAttribute(Type, string) looks up the "report.bmp" resource relative to
			// ExportOptions' assembly and namespace.
			CodeTypeOfExpression toolboxExpression = 
				new CodeTypeOfExpression( new CodeTypeReference( typeof(ExportOptions) ) );
			CodePrimitiveExpression bitmapExpression = new CodePrimitiveExpression( "report.bmp" );
			CodeAttributeDeclaration myAttr = new CodeAttributeDeclaration(
				"System.Drawing.ToolboxBitmapAttribute",
				new CodeAttributeArgument( toolboxExpression ),
				new CodeAttributeArgument( bitmapExpression )
				);
			// Assigning a new collection replaces any attributes already on the declaration, so
			// this attribute is the only one.
			cls.CustomAttributes = new CodeAttributeDeclarationCollection(
				new CodeAttributeDeclaration[]	{ myAttr } );

			// The call order fixes the member order in the generated source.
			WriteMembersDecl( cls );
			WriteConstructor( cls );
			WriteProperties( cls );
			WriteMethods( cls );
			return cls;
		}

		protected void WriteMembersDecl( CodeTypeDeclaration cls )
		{
		}

		/// <summary>
		/// Emits a public parameterless constructor with an empty body.
		/// </summary>
		protected void WriteConstructor( CodeTypeDeclaration cls )
		{
			CodeConstructor constructor = new CodeConstructor();
			constructor.Attributes = MemberAttributes.Public;

			cls.Members.Add( constructor );
		}

		protected void WriteProperties( CodeTypeDeclaration cls )
		{
			Write_Prop_IsCacheable( cls );
			Write_Prop_ShareDBLogonInfo( cls );
			Write_Prop_CacheTimeOut( cls );
		}

		protected void WriteMethods( CodeTypeDeclaration cls )
		{
			Write_Method_CreateReport( cls );
			Write_Method_GetCustomizedCacheKey( cls );
		}

		/// <summary>
		/// Generates a getter that returns the literal true. ImplementationTypes records that the
		/// property implements the ICachedReport member.
		/// </summary>
		protected void Write_Prop_IsCacheable( CodeTypeDeclaration cls )
		{
			CodeMemberProperty prop = new CodeMemberProperty();
			prop.Name = "IsCacheable";
			prop.Type = new CodeTypeReference( typeof(bool) );
			prop.Attributes = System.CodeDom.MemberAttributes.Public;
			prop.ImplementationTypes.Add( typeof(ICachedReport) );

			CodePrimitiveExpression value = new CodePrimitiveExpression( true );
			CodeMethodReturnStatement retVal = new CodeMethodReturnStatement( value );
			prop.GetStatements.Add( retVal );

			//---[ Write out the set ]---
            prop.SetStatements.Add(new CodeCommentStatement(string.Empty));

			//---[ Add attributes to prop ]---
			ReportClassWriter.AddAttributesToProp( prop );

			cls.Members.Add( prop );
		}

		protected void Write_Prop_ShareDBLogonInfo( CodeTypeDeclaration cls )
		{
			CodeMemberProperty prop = new CodeMemberProperty();
			prop.Name = "ShareDBLogonInfo";
			prop.Type = new CodeTypeReference( typeof(bool) );
			prop.Attributes = System.CodeDom.MemberAttributes.Public;
			prop.ImplementationTypes.Add( typeof(ICachedReport) );

			// The generated getter returns false.
			CodePrimitiveExpression value = new CodePrimitiveExpression( false );
			CodeMethodReturnStatement retVal = new CodeMethodReturnStatement( value );
			prop.GetStatements.Add( retVal );

			//---[ Write out the set ]---
            prop.SetStatements.Add(new CodeCommentStatement(string.Empty));

			//---[ Add attributes to prop ]---
			ReportClassWriter.AddAttributesToProp( prop );

			cls.Members.Add( prop );
		}

		protected void Write_Prop_CacheTimeOut( CodeTypeDeclaration cls )
		{
			CodeMemberProperty prop = new CodeMemberProperty();
			prop.Name = "CacheTimeOut";
			prop.Type = new CodeTypeReference( typeof(TimeSpan) );
			prop.Attributes = System.CodeDom.MemberAttributes.Public;
			prop.ImplementationTypes.Add( typeof(ICachedReport) );

			// The getter refers to CachedReportConstants.DEFAULT_TIMEOUT by name only, so its
			// value is fixed when the generated code compiles, not here.
			CodeFieldReferenceExpression constValue = new CodeFieldReferenceExpression(
				new CodeTypeReferenceExpression( "CachedReportConstants" ),
				"DEFAULT_TIMEOUT" );
			CodeMethodReturnStatement retVal = new CodeMethodReturnStatement( constValue );
			prop.GetStatements.Add( retVal );

			//---[ Write out the set ]---
            prop.SetStatements.Add(new CodeCommentStatement(string.Empty));

			//---[ Add attributes to prop ]---
			ReportClassWriter.AddAttributesToProp( prop );

			cls.Members.Add( prop );
		}

		/// <summary>
		/// Generated body: declare rpt as a new instance of the report class, copy this component's
		/// Site onto it, and return it.
		/// </summary>
		protected void Write_Method_CreateReport( CodeTypeDeclaration cls )
		{
			CodeMemberMethod method = new CodeMemberMethod();
			method.Name = "CreateReport";
			method.Attributes = System.CodeDom.MemberAttributes.Public;
			method.ReturnType = new CodeTypeReference( typeof(ReportDocument) );
			method.ImplementationTypes.Add( typeof(ICachedReport) );

			// An empty argument array means the report class must have a parameterless
			// constructor.
			CodeObjectCreateExpression newReport =
				new CodeObjectCreateExpression(
					m_sRptClassName,
					new CodeExpression[] {}
					);
			CodeVariableDeclarationStatement dec =
				new CodeVariableDeclarationStatement(
					m_sRptClassName,
					"rpt",
					newReport
					);
			method.Statements.Add( dec );

			CodeVariableReferenceExpression rptReference =
				new CodeVariableReferenceExpression( "rpt" );
			CodePropertyReferenceExpression propRpt =
				new CodePropertyReferenceExpression( rptReference, "Site" );
			CodePropertyReferenceExpression propThis =
				new CodePropertyReferenceExpression( new CodeThisReferenceExpression(), "Site" );
			// Copying Site gives the new report the same design-time site as the cached component
			// that created it.
			CodeAssignStatement assignSite =
				new CodeAssignStatement( propRpt, propThis );
			method.Statements.Add( assignSite );

			CodeMethodReturnStatement retVal =
				new CodeMethodReturnStatement( rptReference );
			method.Statements.Add( retVal );

			cls.Members.Add( method );
		}

		/// <summary>
		/// Generates GetCustomizedCacheKey(RequestContext request), which declares key as null,
		/// emits sample code as comments, and returns key.
		/// </summary>
		protected void Write_Method_GetCustomizedCacheKey( CodeTypeDeclaration cls )
		{
			CodeMemberMethod method = new CodeMemberMethod();
			method.Name = "GetCustomizedCacheKey";
			method.Attributes = System.CodeDom.MemberAttributes.Public;
			method.ReturnType = new CodeTypeReference( typeof(string) );
			method.ImplementationTypes.Add( typeof(ICachedReport) );

			method.Parameters.AddRange(
				new CodeParameterDeclarationExpression[]	
				{
					new CodeParameterDeclarationExpression( "RequestContext", "request" )
				}
				);

			// The type is given by name as "String", so it resolves through the generated file's
			// using directives.
			CodeVariableDeclarationStatement nullKeyDeclaration =
				new CodeVariableDeclarationStatement(
				"String",
				"key",
				new CodePrimitiveExpression( null ) );

			method.Statements.Add( nullKeyDeclaration );

			// Each entry becomes a comment line in the generated method, and the empty entry
			// becomes a blank comment. The BuildCompleteCacheKey call exists only as comment text,
			// so the generated method returns null until it is edited.
			string[] comment = new string[]
			{
				"// The following is the code used to generate the default", 
				"// cache key for caching report jobs in the ASP.NET Cache.", 
				"// Feel free to modify this code to suit your needs.", 
				"// Returning key == null causes the default cache key to", 
				"// be generated.", 
				"",
				"key = RequestContext.BuildCompleteCacheKey(",
				"    request,",
				"    null,       // sReportFilename", 
				"    this.GetType(),",
				"    this.ShareDBLogonInfo );",
			};
			
			foreach( string str in comment )
				method.Statements.Add( new CodeCommentStatement( str ) );
			
			CodeVariableReferenceExpression keyVarRef =
				new CodeVariableReferenceExpression( "key" );

			CodeMethodReturnStatement retVal =
				new CodeMethodReturnStatement( keyVarRef );
			method.Statements.Add( retVal );

			cls.Members.Add( method );
		}
	}
}
