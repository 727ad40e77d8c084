/*
 * Serializes BaseControl instances with the base type's default CodeDom serializer, then adds to
 * the output. Three comment lines, the middle one holding the control's name, are inserted at the
 * top. Assignments are appended that point the control's Identity and ItemSource properties at the
 * fields of the components they reference. Deserialization goes straight to the default
 * serializer.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using System.Web.UI;

using AlraLios.Enterprise;

namespace AlraLios.Enterprise.WebControls.Design.Serialization
{
	internal sealed class BaseControlSerializer : CodeDomSerializer
	{
		public BaseControlSerializer()
		{
		}

		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer serializer = (CodeDomSerializer)manager.GetSerializer(typeof(BaseControl).BaseType, typeof(CodeDomSerializer));
			return serializer.Deserialize(manager, codeObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			CodeDomSerializer serializer = (CodeDomSerializer)manager.GetSerializer(typeof(BaseControl).BaseType, typeof(CodeDomSerializer));
			object codeObject = serializer.Serialize(manager, value);
			CodeStatementCollection statements = (CodeStatementCollection) codeObject;

			BaseControl bc = (BaseControl) value;

			String name = manager.GetName(bc);
			
			// Inserting at an increasing index keeps the three comments in order, ahead of the
			// default statements.
			int statementIndex = 0;
			statements.Insert(statementIndex++, new CodeCommentStatement(String.Empty));
			statements.Insert(statementIndex++, new CodeCommentStatement(name));
			statements.Insert(statementIndex++, new CodeCommentStatement(String.Empty));
			
			// Set references to component properties.	
			serializeComponentRef(manager, statements, bc, "Identity");
			serializeComponentRef(manager, statements, bc, "ItemSource");

			return codeObject;
		}

		private void serializeComponentRef(IDesignerSerializationManager manager, 
			CodeStatementCollection statements, 
			Control control,
			string propertyName)
		{
			// Going through reflection lets a control be skipped with no statement when it lacks
			// the property, or when the value is null, not a Component, or has no name.
			PropertyInfo pi = control.GetType().GetProperty(propertyName);
			if (pi == null)
				return;
			
			Component pc = pi.GetValue(control, null) as Component;
			if (pc == null)
				return;

			String pcName = manager.GetName(pc);
			if ((pcName == null) || (pcName.Length <= 0))
				return;

			String controlName = manager.GetName(control);

			// Both sides are field references on this, so for example a control field grid1 whose
			// Identity is component ident1 gets this.grid1.Identity = this.ident1;.
			CodeExpression leftExpression = new CodeThisReferenceExpression();
			CodeExpression leftPropRefExpression = new CodeFieldReferenceExpression(leftExpression, controlName);
			CodeExpression leftPropExpression = new CodePropertyReferenceExpression(leftPropRefExpression, propertyName);
	
			CodeExpression rightExpression = new CodeThisReferenceExpression();
			CodeExpression rightPropRefExpression = new CodeFieldReferenceExpression(rightExpression, pcName);
			
			statements.Add(new CodeAssignStatement(leftPropExpression, rightPropRefExpression));
		}
	}
}
