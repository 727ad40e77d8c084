/*
 * Carries a list of report URI strings back to a client as an XML-serialized response, along with
 * the error details, extra data and returned object inherited from ResponseContext.
 */
using System;
using System.Collections;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;


namespace AlraLios.Shared
{
	[XmlRoot]
	public class ReportManagerResponse : ResponseContext
	{
		protected ArrayList m_ReportUris = new ArrayList();	// ArrayList of string

		public ReportManagerResponse()
		{
		}

		/// <summary>
		/// Each string in the list is written as its own ReportUri element rather than inside a
		/// wrapper element.
		/// </summary>
		[System.Xml.Serialization.XmlElement("ReportUri",typeof(String))]
		public ArrayList ReportUris
		{
			set{m_ReportUris = value;}
			get{return m_ReportUris;}
		}


	}
}
