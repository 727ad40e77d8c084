namespace AlraLios.Enterprise
{
	/// <summary>
	/// ISErrorStringsEnum
	/// </summary>
	public interface ISErrorStringsEnum
	{
		int Count { get; }
	}
}
