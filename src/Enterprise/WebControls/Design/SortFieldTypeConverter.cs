using System.ComponentModel;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Offers the sortable item fields (012's SortableFieldMapping) as the values of EnterpriseItems.SortField.
	/// </summary>
	internal sealed class SortFieldTypeConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			NameMapping[] fields = AlraLios.Enterprise.Utils.Utilities.SortableFieldMapping;
			string[] ids = new string[fields.Length];
			for (int i = 0; i < fields.Length; i++) ids[i] = fields[i].ID;
			return new StandardValuesCollection(ids);
		}
	}
}
