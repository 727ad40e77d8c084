/*
 * Lists three group relations (sub-group, member, parent), numbered 0 to 2.
 */
using AlraLios.Enterprise;
using AlraLios.Enterprise.Framework;

namespace AlraLios.Enterprise.Desktop.Internal
{
	public enum CeGroupAssociateType
	{
		ceSubGroup,
		ceGroupMember,
		ceParentGroup
	}
}
