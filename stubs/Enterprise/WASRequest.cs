// Stand-in for the web application server's request object interface (IWASRequest), which the
// info store hands to a plug-in's HTML actions; its assembly is not among the parts. No member is called.
namespace AlraLios.Enterprise.Framework
{
	public interface IWASRequest
	{
	}
}
