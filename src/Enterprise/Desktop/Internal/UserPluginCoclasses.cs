/*
 * Declares empty coclass interfaces for user-related native classes, several of them on bases that
 * the user-group coclasses share, such as ISAlias and ISProfileValue.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface Groups : ISGroupAssociates {}
	public interface RecentDocument : ISRecentDocument {}
	public interface RecentDocuments : ISRecentDocuments {}
	public interface RecentSearchString : ISRecentSearchString {}
	public interface RecentSearchStrings : ISRecentSearchStrings {}
	public interface UserAlias : ISAlias {}
	public interface UserProfileValue : ISProfileValue {}
	public interface UserProfileValueItem : ISProfileValueItem {}
	public interface UserProfileValueItems : ISProfileValueItems {}
	public interface UserProfileValues : ISProfileValues {}
}
namespace AlraLios.Enterprise.Desktop.Internal
{
	/// <summary>
	/// This interface is a different type from the public UserAliases class, which wraps the
	/// ISUserAliases that User.Aliases reads.
	/// </summary>
	public interface UserAliases : ISUserAliases {}
}
