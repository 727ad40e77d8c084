/*
 * Generates designer code for an Identity by taking the base type's default CodeDom output and
 * adding to it. The first generated statement is taken to be the assignment that creates the
 * object, and its constructor call gets two arguments: the containing object and the component's
 * name. Visible authentication types are written as collection additions only when there are fewer
 * of them than installed ones.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Design;
namespace AlraLios.Enterprise.WebControls.Design
{
	internal class IdentityComponentSerializer : CodeDomSerializer
	{
		public IdentityComponentSerializer()
		{
		}

		public override object Deserialize (IDesignerSerializationManager manager, object codeObject)
		{
			// Deserialization uses the base type's serializer with no extra handling.
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Identity).BaseType, typeof(CodeDomSerializer));
			Identity ident = (Identity)defaultSerializer.Deserialize(manager, codeObject);

			return ident;
		}

		public override object Serialize (IDesignerSerializationManager manager, object value)
		{
			Identity ident = (Identity)value;
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Identity).BaseType, typeof(CodeDomSerializer));
			object codeObject = defaultSerializer.Serialize(manager, ident);

			CodeStatementCollection statements = (CodeStatementCollection)codeObject;

			CodeAssignStatement initObjStatement = (CodeAssignStatement)statements[0];
			CodeObjectCreateExpression identObj = (CodeObjectCreateExpression)initObjStatement.Right;

			//Properly init this control by using the InitObject constructor
			identObj.Parameters.Add(new CodeThisReferenceExpression());
			string name = manager.GetName(value);
			CodeExpression arg0 = new CodePrimitiveExpression(name);
			identObj.Parameters.Add(arg0);

			CodeExpression setValueExpr = initObjStatement.Left;

            // Example: with 3 installed and 3 visible, nothing is added, so a full selection costs
            // no statements; with 2 visible, one Add statement is emitted per name.
            if (ident.VisibleAuthentications.Count < ident.InstalledAuths.Count)
            {
                foreach (String temp in ident.VisibleAuthentications)
                    CodeDomUtils.AddCollectionAdd(statements, setValueExpr, "VisibleAuthentications", temp);
            }
			return codeObject;
		}

    }
}
