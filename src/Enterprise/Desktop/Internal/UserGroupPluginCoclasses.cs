namespace AlraLios.Enterprise.Desktop.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface GroupAssociates : ISGroupAssociates {}
	public interface UserGroupAlias : ISAlias {}
	public interface UserGroupAliases : ISGroupAliases {}
	public interface UserGroupProfileValue : ISProfileValue {}
	public interface UserGroupProfileValueItem : ISProfileValueItem {}
	public interface UserGroupProfileValueItems : ISProfileValueItems {}
	public interface UserGroupProfileValues : ISProfileValues {}
}
namespace AlraLios.Enterprise.Desktop.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface UserGroup : ISUserGroup {}
}
