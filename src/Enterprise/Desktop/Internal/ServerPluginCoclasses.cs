/*
 * Declares empty coclass interfaces for the server plug-in's native classes, each deriving from
 * its base with no member of its own. COM_CLASS getters can return the coclass while callers use
 * the base's members.
 */
namespace AlraLios.Enterprise.Desktop.Internal
{
	// Coclass interfaces: the type each wrapper's COM_CLASS getter hands out, one per native class.
	public interface ActualConfigProperties : IActualConfigProperties {}
	public interface ActualConfigProperty : IActualConfigProperty {}
	public interface ActualServiceConfigProperties : IActualServiceConfigProperties {}
	public interface ActualServiceConfigProperty : IActualServiceConfigProperty {}
	public interface ActualServiceContainerConfigProperties : IActualServiceContainerConfigProperties {}
	public interface ActualServiceContainerConfigProperty : IActualServiceContainerConfigProperty {}
	public interface ConfigProperties : IConfigProperties {}
	public interface ConfigProperty : IConfigProperty {}
	public interface ConfiguredContainer : IConfiguredContainer {}
	public interface ConfiguredContainers : IConfiguredContainers {}
	public interface ConfiguredFactory : IConfiguredFactory {}
	public interface ConfiguredService : IConfiguredService {}
	public interface ConfiguredServices : IConfiguredServices {}
	/// <summary>
	/// Its base exposes EnvDeleteVars as IStringProps and EnvVars as INameValuePairs, the bases of
	/// StringProps and NameValuePairs here, and both are get-only.
	/// </summary>
	public interface ExecProps : IExecProps {}
	public interface IntegerProps : IIntegerProps {}
	public interface NameValuePairs : INameValuePairs {}
	public interface Server : ISServer {}
	/// <summary>
	/// Every member of its base is get-only, so CPU, memory, disk space, start time and current
	/// time can be read but never set through it.
	/// </summary>
	public interface ServerGeneralMetrics : ISServerGeneralMetrics {}
	public interface ServiceConfigProperties : IServiceConfigProperties {}
	public interface ServiceConfigProperty : IServiceConfigProperty {}
	public interface ServiceContainerConfigProperties : IServiceContainerConfigProperties {}
	public interface ServiceContainerConfigProperty : IServiceContainerConfigProperty {}
	public interface ServiceDeploymentConfig : IServiceDeploymentConfig {}
	public interface StringProps : IStringProps {}
	public interface ValidRange : IValidRange {}
	public interface ValidRanges : IValidRanges {}
	public interface ValidValues : IValidValues {}
}
