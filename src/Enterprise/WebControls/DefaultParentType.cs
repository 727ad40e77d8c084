/*
 * Byte-backed public enum of default parent choices; None is 0, the default.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum DefaultParentType : byte
	{
		None,
		Custom,
		RootFolder,
		CorporateCategory,
		PersonalCategory,
		UserRootFolder,
		UserRootCategory,
	}
}
