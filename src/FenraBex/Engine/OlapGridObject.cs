/*
 * Adds no members to ReportObject; its internal constructor keeps creation inside this assembly.
 */
using AlraLios.ReportAppServer.ReportDefModel;

using ISCROlapGridObject = AlraLios.ReportAppServer.ReportDefModel.ISCROlapGridObject;
using System.Xml.Serialization;


namespace AlraLios.FenraBex.Engine
{		
	public class OlapGridObject : ReportObject
    {
        internal OlapGridObject()
		{
        }       
	}
}
