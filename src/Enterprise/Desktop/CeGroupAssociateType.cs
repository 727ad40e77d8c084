/*
 * Defines one enum twice, in the public and the internal namespace, with identical members
 * numbered 0, 1 and 2.
 */
using AlraLios.Enterprise.Desktop.Internal;
namespace AlraLios.Enterprise.Desktop 
{
	public enum CeGroupAssociateType : int
		{
			ceSubGroup = 0,
			ceGroupMember = 1,
			ceParentGroup = 2,
		}
}
namespace AlraLios.Enterprise.Desktop.Internal 
{
	public enum CeGroupAssociateType : int
		{
			ceSubGroup = 0,
			ceGroupMember = 1,
			ceParentGroup = 2,
		}
}
