/*
 * Serializes and deserializes EnterpriseItem instances by handing both directions to the
 * serializer registered for EnterpriseItem's base type, without changing the generated code.
 */
using System.CodeDom;
using System.ComponentModel.Design.Serialization;

namespace AlraLios.Enterprise.WebControls.Design.Serialization
{
	internal sealed class ItemComponentSerializer : CodeDomSerializer
	{
		public ItemComponentSerializer()
		{
		}

		public override object Deserialize (IDesignerSerializationManager manager, object codeObject)
		{
			// The result is cast to EnterpriseItem, so code that builds another type fails with
			// InvalidCastException.
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItem).BaseType, typeof(CodeDomSerializer));			
			EnterpriseItem item = (EnterpriseItem)defaultSerializer.Deserialize(manager, codeObject);

			return item;
		}

		public override object Serialize (IDesignerSerializationManager manager, object value)
		{
			EnterpriseItem item = (EnterpriseItem)value;
			CodeDomSerializer defaultSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(EnterpriseItem).BaseType, typeof(CodeDomSerializer));
			object codeObject = defaultSerializer.Serialize(manager, item);
			return codeObject;
		}
	}
}
