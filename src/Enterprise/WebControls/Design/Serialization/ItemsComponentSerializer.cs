/*
 * Generates designer code for EnterpriseItems from the base type's default CodeDom output. It then
 * appends one collection addition per entry in SearchFields and ItemTypes, targeting the left side
 * of the first statement, which is taken to be the assignment that creates the object.
 */
using System.CodeDom;
using System.ComponentModel.Design.Serialization;

using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls.Design.Serialization
{
	internal sealed class ItemsComponentSerializer : CodeDomSerializer
	{
		public ItemsComponentSerializer()
		{
		}

		public override object Deserialize (IDesignerSerializationManager manager, object codeObject)
		{
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItem).BaseType, typeof(CodeDomSerializer));			
			EnterpriseItems items = (EnterpriseItems)defaultSerializer.Deserialize(manager, codeObject);

			return items;

		}

		public override object Serialize (IDesignerSerializationManager manager, object value)
		{
			EnterpriseItems items = (EnterpriseItems)value;
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItems).BaseType, typeof(CodeDomSerializer));
			object codeObject = defaultSerializer.Serialize(manager, items);
			
			CodeStatementCollection statements = (CodeStatementCollection)codeObject;

			// statements[0] must be a CodeAssignStatement; the additions reuse its left side so
			// they target the same variable or field the new object was assigned to.
			CodeAssignStatement initObjStatement = (CodeAssignStatement)statements[0];
			
			CodeExpression setValueExpr = initObjStatement.Left;
            foreach (string temp in items.SearchFields)
                CodeDomUtils.AddCollectionAdd(statements, setValueExpr, "SearchFields", temp);
            foreach (string temp in items.ItemTypes)
                CodeDomUtils.AddCollectionAdd(statements, setValueExpr, "ItemTypes", temp);

			return codeObject;
		}
	}
}
