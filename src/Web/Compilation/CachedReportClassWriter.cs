/*
 * Builds, through CodeDOM, the declaration of a wrapper class for one named report class, so that
 * the report can be used as a cacheable component. The constructor derives the wrapper's name, and
 * WriteClass creates the declaration, gives it its base types and a toolbox bitmap attribute, then
 * passes the same declaration to each writer in turn. Each writer appends members to it:
 * fixed-value properties, a CreateReport method that builds and returns the report, and a
 * cache-key method. Because the generated code names Component, ICachedReport,
 * CachedReportConstants, RequestContext and String without namespaces, those names only resolve
 * through imports in the unit the declaration is placed in.
 */
using System;
using System.CodeDom;
using System.ComponentModel;

using AlraLios.Web;
using AlraLios.Shared;
using AlraLios.ReportSource;

namespace AlraLios.Web.Compilation
{
    /// <summary>
    /// writes the code for the cached report wrapper
    /// </summary>
    public class CachedReportClassWriter
    {
        #region Protected data members

        /// <summary>
        /// the full path to generate the file to
        /// </summary>
        protected string m_filePath;

        /// <summary>
        /// the name of the source report class
        /// </summary>
        protected string m_sRptClassName;

        /// <summary>
        /// the name of the cached version of the report class
        /// </summary>
        protected string m_sCachedRptClassName;
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="rptClassName">the name of the report class</param>
        public CachedReportClassWriter(string rptClassName)
        {
            // Kept unchanged and reused in CreateReport as both the created type and the local
            // variable's type, so it must name a constructible class with a public parameterless
            // constructor.
            m_sRptClassName = rptClassName;
            // The wrapper name is "Cached" plus the report class name, for example "SalesReport"
            // gives "CachedSalesReport". A null or empty name adds nothing, leaving just "Cached".
            System.Text.StringBuilder sbClassName = new System.Text.StringBuilder();
            sbClassName.Append("Cached");
            sbClassName.Append(m_sRptClassName);
            m_sCachedRptClassName = sbClassName.ToString();
        }

        #region methods
        /// <summary>
        /// Writes the cached report class
        /// </summary>
        /// <returns></returns>
        public System.CodeDom.CodeTypeDeclaration WriteClass()
        {
            System.CodeDom.CodeTypeDeclaration ctdClass = new System.CodeDom.CodeTypeDeclaration();
            ctdClass.IsClass = true;
            ctdClass.Name = m_sCachedRptClassName;
            // The C# rule that a base class must come before interfaces in a base list is met only
            // because Component is added first and ICachedReport second.
            ctdClass.BaseTypes.Add("Component");
            ctdClass.BaseTypes.Add("ICachedReport");

            // the attribute for the class
            CodeTypeOfExpression exprToolboxItem = new CodeTypeOfExpression(typeof(AlraLios.Shared.ExportOptions));
            // With the ToolboxBitmapAttribute(Type, string) form, the bitmap is looked up by this
            // name as a resource tied to the given type's assembly.
            CodePrimitiveExpression exprBmpFile = new CodePrimitiveExpression("report.bmp");
            String attributeName = "System.Drawing.ToolboxBitmapAttribute";
            CodeAttributeDeclaration toolboxAttribut = new CodeAttributeDeclaration(attributeName,
                new CodeAttributeArgument(exprToolboxItem),
                new CodeAttributeArgument(exprBmpFile));

            // A new collection is assigned rather than added to, so the generated class carries
            // exactly this one attribute.
            ctdClass.CustomAttributes = new CodeAttributeDeclarationCollection(new CodeAttributeDeclaration[] { toolboxAttribut });

            // The call order fixes the order of members in the generated source. WriteMembersDecl
            // currently appends nothing.
            WriteMembersDecl(ctdClass);
            WriteConstructor(ctdClass);
            WriteProperties(ctdClass);

            WriteMethods(ctdClass);

            return ctdClass;
        }

        /// <summary>
        /// writes the declarations of the members of the class
        /// </summary>
        /// <param name="cls">the class declaration object</param>
        protected void WriteMembersDecl(CodeTypeDeclaration cls)
        {
        }

        /// <summary>
        /// writes the constructor
        /// </summary>
        /// <param name="cls">the class declaration object</param>
        protected void WriteConstructor(CodeTypeDeclaration cls)
        {
            // The constructor is public with an empty body, which gives the class the
            // parameterless constructor a designer needs to instantiate a component.
            CodeConstructor ctrSource = new CodeConstructor();
            ctrSource.Attributes = MemberAttributes.Public;

            cls.Members.Add(ctrSource);
        }


        /// <summary>
        /// writes the properties of the class
        /// </summary>
        /// <param name="cls">the class declaration object</param>
        protected void WriteProperties(CodeTypeDeclaration cls)
        {
            // The three properties are emitted in this order, each built the same way.
            Write_Prop_IsCacheable(cls);
            Write_Prop_ShareDBLogonInfo(cls);
            Write_Prop_CacheTimeOut(cls);
        }

        /// <summary>
        /// writes the methods of the class
        /// </summary>
        /// <param name="cls">the class declaration object</param>
        protected void WriteMethods(CodeTypeDeclaration cls)
        {
            Write_Method_CreateReport(cls);
            Write_Method_GetCustomizedCacheKey(cls);
        }

        protected void Write_Prop_IsCacheable(CodeTypeDeclaration cls)
        {
            // The getter always returns true. ImplementationTypes ties the member to
            // ICachedReport, which the Visual Basic generator turns into an Implements clause; in
            // C# the public member implements the interface implicitly.
            CodeMemberProperty propParam = new CodeMemberProperty();
            propParam.Name = "IsCacheable";
            propParam.Type = new CodeTypeReference(typeof(bool));
            propParam.Attributes = MemberAttributes.Public;
            propParam.ImplementationTypes.Add(typeof(AlraLios.ReportSource.ICachedReport));

            // the get statement returns true
            CodePrimitiveExpression exprRetval = new CodePrimitiveExpression(true);
            CodeMethodReturnStatement stmtReturn = new CodeMethodReturnStatement(exprRetval);
            propParam.GetStatements.Add(stmtReturn);

            // the set statement
            propParam.SetStatements.Add(new CodeCommentStatement(string.Empty));

            // Attributes are added before the property joins the class, so they are emitted with
            // it.
            Utils.AddAttributesToReportClassProp(propParam);
            cls.Members.Add(propParam);
        }

        protected void Write_Prop_ShareDBLogonInfo(CodeTypeDeclaration cls)
        {
            // The getter always returns false. The generated GetCustomizedCacheKey template passes
            // this value to the cache-key builder.
            CodeMemberProperty propParam = new CodeMemberProperty();
            propParam.Name = "ShareDBLogonInfo";
            propParam.Type = new CodeTypeReference(typeof(bool));
            propParam.Attributes = MemberAttributes.Public;
            propParam.ImplementationTypes.Add(typeof(AlraLios.ReportSource.ICachedReport));

            // the get statement returns false
            CodePrimitiveExpression exprRetval = new CodePrimitiveExpression(false);
            CodeMethodReturnStatement stmtReturn = new CodeMethodReturnStatement(exprRetval);
            propParam.GetStatements.Add(stmtReturn);

            // the set statement
            propParam.SetStatements.Add(new CodeCommentStatement(string.Empty));

            Utils.AddAttributesToReportClassProp(propParam);
            cls.Members.Add(propParam);
        }

        protected void Write_Prop_CacheTimeOut(CodeTypeDeclaration cls)
        {
            // Because SetStatements holds a statement, the property gets a setter. That setter's
            // body is only a comment, so assignments compile but change nothing, and the getter
            // always returns CachedReportConstants.DEFAULT_TIMEOUT.
            CodeMemberProperty propParam = new CodeMemberProperty();
            propParam.Name = "CacheTimeOut";
            propParam.Type = new CodeTypeReference(typeof(System.TimeSpan));
            propParam.Attributes = MemberAttributes.Public;
            propParam.ImplementationTypes.Add(typeof(AlraLios.ReportSource.ICachedReport));

            // the get statement returns the default timeout of the cached report constants
            CodeFieldReferenceExpression exprRetval =
                new CodeFieldReferenceExpression(
                new CodeTypeReferenceExpression("CachedReportConstants"),
                "DEFAULT_TIMEOUT");
            CodeMethodReturnStatement stmtReturn = new CodeMethodReturnStatement(exprRetval);
            propParam.GetStatements.Add(stmtReturn);

            // the set statement
            propParam.SetStatements.Add(new CodeCommentStatement(string.Empty));

            Utils.AddAttributesToReportClassProp(propParam);
            cls.Members.Add(propParam);
        }

        protected void Write_Method_CreateReport(CodeTypeDeclaration cls)
        {
            // The generated body is "rpt = new <report class>(); rpt.Site = this.Site; return
            // rpt;". Every call therefore produces a fresh report instance.
            CodeMemberMethod fun = new CodeMemberMethod();
            fun.Name = "CreateReport";
            fun.Attributes = MemberAttributes.Public;
            // The declared return type is ReportDocument, so the generated source compiles only if
            // the report class converts to that type.
            fun.ReturnType = new CodeTypeReference(typeof(AlraLios.FenraBex.Engine.ReportDocument));
            fun.ImplementationTypes.Add(typeof(AlraLios.ReportSource.ICachedReport));

            // declares rpt as a new instance of the report class
            CodeObjectCreateExpression exprNew = new CodeObjectCreateExpression(m_sRptClassName);
            CodeVariableDeclarationStatement stmtDeclID = new CodeVariableDeclarationStatement(m_sRptClassName, "rpt", exprNew);
            fun.Statements.Add(stmtDeclID);

            // assigns the site of this component to the report
            CodeVariableReferenceExpression varref = new CodeVariableReferenceExpression("rpt");
            CodePropertyReferenceExpression exprVarSiteRef = new CodePropertyReferenceExpression(varref, "Site");
            // Copying Site gives the new report the same designer or container site as the
            // wrapper; if the wrapper is not sited, the report receives null.
            CodePropertyReferenceExpression exprThisSiteRef = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), "Site");
            CodeAssignStatement stmtAssignSite = new CodeAssignStatement(exprVarSiteRef, exprThisSiteRef);
            fun.Statements.Add(stmtAssignSite);

            // This is the return of rpt; the Site assignment has already been added before it.
            CodeMethodReturnStatement stmtSetSite = new CodeMethodReturnStatement(varref);
            fun.Statements.Add(stmtSetSite);

            cls.Members.Add(fun);
        }

        protected void Write_Method_GetCustomizedCacheKey(CodeTypeDeclaration cls)
        {
            // The generated method takes a RequestContext named request, declares key as null and
            // returns key. Until a user edits the generated source, it returns null.
            CodeMemberMethod fun = new CodeMemberMethod();
            fun.Name = "GetCustomizedCacheKey";
            fun.Attributes = MemberAttributes.Public;
            fun.ReturnType = new CodeTypeReference(typeof(string));
            fun.ImplementationTypes.Add(typeof(AlraLios.ReportSource.ICachedReport));

            // function params
            fun.Parameters.AddRange(new CodeParameterDeclarationExpression[] {
		            new CodeParameterDeclarationExpression("RequestContext", "request") });

            // String key = null;
            CodeVariableDeclarationStatement declKey = new CodeVariableDeclarationStatement("String", "key", new CodePrimitiveExpression(null));
            fun.Statements.Add(declKey);

            // the generated method explains in comments how a customized cache key can be built
            string[] sComments = new string[] {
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
                    "    this.ShareDBLogonInfo );"};

            // Each template line becomes its own comment statement, so the sample
            // BuildCompleteCacheKey call stays inactive and key is never reassigned.
            foreach (string sComment in sComments)
            {
                fun.Statements.Add(new CodeCommentStatement(sComment));
            }

            // return key
            CodeVariableReferenceExpression varref = new CodeVariableReferenceExpression("key");
            CodeMethodReturnStatement retKey = new CodeMethodReturnStatement(varref);
            fun.Statements.Add(retKey);

            cls.Members.Add(fun);
        }
        #endregion
    }
}
