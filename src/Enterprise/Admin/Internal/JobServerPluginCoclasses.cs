namespace AlraLios.Enterprise.Admin.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface JobServerAdmin : ISJobServerAdmin {}
	public interface JobServerDestination : ISJobServerDestination {}
	public interface JobServerDestinations : ISJobServerDestinations {}
}
