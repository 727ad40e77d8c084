/*
 * Adds nothing to ReportObject; its internal constructor keeps creation inside this assembly.
 */
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.FenraBex.Engine
{		
    public class MapObject : ReportObject
	{
        internal MapObject()
		{
        }       
	}
}
