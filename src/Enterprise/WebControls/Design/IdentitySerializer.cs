/*
 * Produces designer code for an Identity component: the serializer for Identity's base type builds
 * the statements, the creation expression then gains the component's name as an argument, and
 * CodeDomUtils.AddCollectionAdd is called for each VisibleAuthentications entry. Deserialization
 * is passed straight to that base serializer.
 */
using System.CodeDom;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using AlraLios.Enterprise.WebControls;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Summary description for IdentitySerializer.
	/// </summary>
	internal class IdentitySerializer : CodeDomSerializer
	{
		public IdentitySerializer()
		{}

		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Identity).BaseType, typeof(CodeDomSerializer));
			return baseClassSerializer.Deserialize(manager, codeObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			CodeDomSerializer	baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(Identity).BaseType, typeof(CodeDomSerializer));
			object				codeObject			= baseClassSerializer.Serialize(manager, value);
			CodeStatementCollection statements	= (CodeStatementCollection)codeObject;
		
			// The base serializer's first statement must be an assignment whose right side is an
			// object creation; any other shape makes these casts throw InvalidCastException.
			CodeAssignStatement	attributeStatement	= (CodeAssignStatement)statements[0];
			string				name				= manager.GetName(value);
			CodeExpression		nameExp				= new CodePrimitiveExpression(name);

			CodeObjectCreateExpression ctorExp = (CodeObjectCreateExpression)attributeStatement.Right;
			// The design-time name is appended after any constructor arguments the base serializer
			// already emitted.
			ctorExp.Parameters.Add(nameExp);
			
			AlraLios.Enterprise.Design.CodeDomUtils.AddThisArgToCtor(attributeStatement);

			Identity  source = (Identity)value;
			// The assignment's target is reused as the object that each collection add is emitted
			// against.
			CodeExpression _objectSourceExp = attributeStatement.Left;

			//Serialize the VisibleAuthentications are collection types 
			foreach(string authentication in source.VisibleAuthentications)
			{	
				AlraLios.Enterprise.Design.CodeDomUtils.AddCollectionAdd(statements, _objectSourceExp, "VisibleAuthentications", authentication);
			}

			return codeObject;
		}
	}
}
