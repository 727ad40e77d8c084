/*
 * Runs a caller-supplied change on each InfoObject behind an item source, either the one
 * EnterpriseItem or every member of EnterpriseItems.
 */
using System.Web.UI;
using AlraLios.Enterprise;
using AlraLios.Enterprise.WebControls;

namespace AlraLios.Enterprise.WebControls
{
	/// <summary>
	/// Summary description for EnterpriseItemSourceUtils.
	/// </summary>
	class EnterpriseItemSourceUtils
	{
		private EnterpriseItemSourceUtils()
		{}

		internal delegate void ChangeApplier(InfoObject item);

		internal static void ApplyChanges(IItemSource dest, ChangeApplier applier)
		{
			// Other IItemSource types, and null, match neither check, so nothing is applied.
			if (dest is EnterpriseItem)
			{
				applier(((EnterpriseItem)dest).InfoObject);
			}
			else if (dest is EnterpriseItems)
			{
				EnterpriseItems items = (EnterpriseItems)dest;
				foreach (InfoObject iobj in items)
				{
					applier(iobj);
				}
			}
		}
	}
}
