/*
 * Defines the XML-serializable response envelope: ResponseContext carries a returned object of one
 * of several listed types, a return-type flag, name/value extra data, an exception type name and
 * optional error details held in a RequestErrorInfo. SetErrorInfo creates that error holder on
 * first use, so callers can record a message without checking for null.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	public class RequestErrorInfo
	{
		protected String m_sErrorMsg = String.Empty;

		///<summary>The constructor.</summary>
		public RequestErrorInfo()
		{
		}

		[XmlAttribute]
		public String ErrorMsg
		{
			set { m_sErrorMsg = value; }
			get { return m_sErrorMsg; }
		}
	}

	[CLSCompliant(true)]
	[XmlRoot]
	public class ResponseContext
	{
		/// <summary>
		/// Stays null until SetErrorInfo or the setter assigns it, so a response with no error
		/// writes no error element.
		/// </summary>
		protected RequestErrorInfo			m_errorInfo					= null;
		protected EnumReturnType		m_returnedObjectType		= EnumReturnType.NORMAL;
		//	The object that will be returned as a return value of the called method
		protected object				m_Object					= null;
		protected NameValuePairs		m_ExtraData					= new NameValuePairs();
		/// <summary>
		/// Null by default, so the attribute is left out of the XML until a name is set.
		/// </summary>
		protected String				m_sExceptionTypeName		= null;

		public enum EnumReturnType
		{
			[XmlEnum("normal")] NORMAL,
			[XmlEnum("byteArrayInString")] BYTEARRAYINSTRING
		}

	
		public ResponseContext()
		{
		}

		/// <summary>
		/// This value must be one of ResponseContext.EnumReturnType Enumeration.
		/// </summary>
		[XmlIgnore]
		public EnumReturnType ReturnedObjectType
		{
			get{return m_returnedObjectType;}
			set{m_returnedObjectType = value;}
		}

		/// <summary>
		/// Serialized in place of ReturnedObjectType; on read the integer is cast straight back, so
		/// 1 gives BYTEARRAYINSTRING and an unlisted value such as 5 is stored without error.
		/// </summary>
		[XmlAttribute]
		public int ReturnedObjectTypeInt
		{
			get { return (int)m_returnedObjectType;}
			set { m_returnedObjectType = (EnumReturnType)value;}
		}

		// This member serves the purpose of user data that needs to pass from a 
		// ReportSource server to a viewer client.
        [System.Xml.Serialization.XmlElement("ReturnedReportInfo",typeof(ReportInfo))]
		[System.Xml.Serialization.XmlElement("ReturnedReportPartIDsHolder", typeof(ReportPartIDsHolder))]
		[System.Xml.Serialization.XmlElement("ReturnedDataSet",typeof(System.Data.DataSet))]
		[System.Xml.Serialization.XmlElement("ReturnedString",typeof(String))]
		[System.Xml.Serialization.XmlElement("ReturnedInt",typeof(int))]
        [System.Xml.Serialization.XmlElement("ReturnedTotallerNodeID", typeof(TotallerNodeID))]
		[System.Xml.Serialization.XmlElement("ReturnedParameterFields", typeof(ParameterFields))]
		[System.Xml.Serialization.XmlElement("ReturnedReportPartNavigationResult", typeof(ReportPartNavigationResult))]
		public object ReturnedObject
		{
			// The XmlElement attributes above pick the element name from the value's runtime type,
			// for example a String becomes ReturnedString; a type not listed there is rejected by
			// XmlSerializer.
			get{return m_Object;}
			set{m_Object = value;}
		}

		/// <summary>
		/// Each pair is written as a separate ExtraDataItem element directly under the response.
		/// </summary>
		[XmlElement("ExtraDataItem", typeof(NameValuePair), IsNullable=true)]
		public NameValuePairs ExtraData
		{
			get{return m_ExtraData;}
			set{m_ExtraData = value;}
		}

		[XmlAttribute]
		public String ExceptionTypeName
		{
			set{m_sExceptionTypeName = value;}
			get{return m_sExceptionTypeName;}
		}

		#region SCX serialization (De-)Serialization members

		[XmlElement(typeof(RequestErrorInfo))]
		public RequestErrorInfo ErrorInfo
		{
			set { m_errorInfo = value; }
			get { return m_errorInfo; }
		}

		public void SetErrorInfo(String sErrorMsg)
		{
			// An existing holder is reused, so a second call only replaces the message.
			if (ErrorInfo == null)
			{
				ErrorInfo = new RequestErrorInfo();
			}
			ErrorInfo.ErrorMsg = sErrorMsg;
		}
		#endregion
	}
}
