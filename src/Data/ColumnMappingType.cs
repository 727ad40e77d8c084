/*
 * COM-visible enum returned by schema-reader field info, with fixed explicit numeric values.
 */
using System;
using System.Xml.Schema;


namespace AlraLios.Data
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public enum ColumnMappingType
	{
		Attribute = 0,
		Element = 1,
		Hidden = 2,
		SimpleContent = 3,
		Unknown = 4,
	} ;	

}
