/*
 * Subclasses ReportObject without adding members; only this assembly can construct it.
 */
using AlraLios.FenraBex.Engine.Migration;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// ChartObject object
	/// </summary>
	public class ChartObject:ReportObject
	{
		internal ChartObject():base() {}
	}
}
