/*
 * Byte-backed public enum of instance filter choices; IncludeInstances is 0.
 */
namespace AlraLios.Enterprise.WebControls
{
	public enum InstanceFilter : byte
	{
		IncludeInstances,
		ExcludeInstances,
		InstancesOnly
	}
}
