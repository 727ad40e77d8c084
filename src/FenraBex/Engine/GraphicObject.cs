using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A ReportObject that displays pictures
	/// </summary>
	    public class GraphicObject : ReportObject
	{
		/// <summary>
		/// Instances are created only inside this assembly; all behaviour comes from ReportObject.
		/// </summary>
		internal GraphicObject()
		{
		}
	}
}
