using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// CrossTabObject object
	/// </summary>
	public class CrossTabObject:ReportObject
	{
		internal CrossTabObject():base() {}
	}
}
