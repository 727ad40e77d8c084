/*
 * Round-trips an EnterpriseItemSource through designer code by extending the base type's default
 * CodeDom handling. Serialize adds the containing object, the component name and the
 * StatePersistence enum member as constructor arguments. It then appends collection additions for
 * each entry of Fields and PathFields. Deserialize lets the default serializer build the object
 * and then reads StatePersistence back from the constructor argument at index 3, which relies on
 * the first statement being the creation assignment.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using AlraLios.Enterprise.Framework;
using AlraLios.Enterprise.Design;
namespace AlraLios.Enterprise.WebControls.Design.Serialization
{
	internal sealed class EnterpriseItemSourceSerializer : CodeDomSerializer
	{
		public EnterpriseItemSourceSerializer()
		{
		}

		public override object Deserialize (IDesignerSerializationManager manager, object codeObject)
		{
			CodeStatementCollection statements = (CodeStatementCollection)codeObject;

			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItemSource).BaseType, typeof(CodeDomSerializer));
			EnterpriseItemSource eis = (EnterpriseItemSource)defaultSerializer.Deserialize(manager, codeObject);
			
			CodeAssignStatement initObjStatement = (CodeAssignStatement)statements[0];
			CodeObjectCreateExpression eisObj = (CodeObjectCreateExpression)initObjStatement.Right;
			CodeFieldReferenceExpression statePersistence = (CodeFieldReferenceExpression) eisObj.Parameters[3];
			// The referenced field's name is parsed as a StatePersistence member name, and a name
			// the enum does not define makes Enum.Parse throw.
			eis.StatePersistenceInternal = (StatePersistence) Enum.Parse(typeof(StatePersistence), statePersistence.FieldName);
	
			return eis;
		}

		public override object Serialize (IDesignerSerializationManager manager, object value)
		{
			EnterpriseItemSource eis = (EnterpriseItemSource)value;
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItemSource).BaseType, typeof(CodeDomSerializer));
			object codeObject = defaultSerializer.Serialize(manager, eis);
			
			CodeStatementCollection statements = (CodeStatementCollection)codeObject;
			
			CodeAssignStatement initObjStatement = (CodeAssignStatement)statements[0];
			CodeObjectCreateExpression eisObj = (CodeObjectCreateExpression)initObjStatement.Right;
			
			//Properly init this control by using the InitObject constructor
			eisObj.Parameters.Add(new CodeThisReferenceExpression());
			string name = manager.GetName(value);
			CodePrimitiveExpression arg0 = new CodePrimitiveExpression(name);
			eisObj.Parameters.Add(arg0);
			
			// The enum is written as a Type.Member field reference, so the generated code names
			// the member rather than its numeric value, and Deserialize can parse it back by name.
			CodeExpression arg01 = new CodeTypeReferenceExpression(eis.StatePersistence.GetType());
			CodeFieldReferenceExpression arg1 = new CodeFieldReferenceExpression(arg01, eis.StatePersistence.ToString());
			eisObj.Parameters.Add(arg1);

			CodeExpression setValueExpr = initObjStatement.Left;
            foreach (String temp in eis.Fields)
                CodeDomUtils.AddCollectionAdd(statements, setValueExpr, "Fields", temp);

            foreach (String temp in eis.PathFields)
                CodeDomUtils.AddCollectionAdd(statements, setValueExpr, "PathFields", temp);

			return codeObject;
		}
	
		
	}
}
