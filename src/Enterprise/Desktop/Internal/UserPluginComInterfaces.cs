namespace AlraLios.Enterprise.Desktop.Internal
{
	// Native interfaces that the wrappers call; members as the wrappers use them.
	public interface ISAlias
	{
		// Members the wrappers call that the type library import left out.
		string Authentication { get; }
		bool Disabled { get; set; }
		string Id { get; }
		string ID { get; }
		string Name { get; }
		AlraLios.Enterprise.Desktop.CeAlias Type { get; }
	}
	public interface ISProfileValueItem
	{
		// Members the wrappers call that the type library import left out.
		string ValueItemValue { get; set; }
	}
}
