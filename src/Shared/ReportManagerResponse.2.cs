/*
 * Defines XML-serializable response objects. ResponseContext carries one returned object, a
 * return-type flag, extra name/value data, an exception type name and optional error info, and
 * ReportManagerResponse adds a list of report URIs. Only XmlSerializer attributes shape the
 * output: the flag is written as an integer attribute, the returned object's element name depends
 * on its runtime type, and error info exists only once SetErrorInfo is called.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	public class RequestErrorInfo
	{
		[XmlAttribute]
		public string ErrorMsg
		{
			get{return m_sErrorMsg;}
			set{m_sErrorMsg = value;}
		}		
		protected string m_sErrorMsg = string.Empty;

		public RequestErrorInfo()
		{
		}

	}
	[XmlRoot]
	[CLSCompliant(true)]
	public class ResponseContext
	{
		protected RequestErrorInfo m_errorInfo = null;

		public enum EnumReturnType
		{
			[XmlEnum("normal")]
			NORMAL = 0,
			[XmlEnum("byteArrayInString")]
			BYTEARRAYINSTRING = 1
		}
		protected EnumReturnType m_returnedObjectType = EnumReturnType.NORMAL;
		protected object m_Object = null;
		protected NameValuePairs m_ExtraData = new NameValuePairs();
		protected string m_sExceptionTypeName = null;
		public ResponseContext()
		{
		}

		[XmlIgnore]
		public EnumReturnType ReturnedObjectType
		{
			get{return m_returnedObjectType;}
			set{m_returnedObjectType = value;}
		}
		
		/// <summary>
		/// The enum property is XML-ignored, so this integer is what is written and read;
		/// BYTEARRAYINSTRING is written as 1 and read back by casting to the enum.
		/// </summary>
		[XmlAttribute]
		public int ReturnedObjectTypeInt
		{
			get{return (int)m_returnedObjectType;}
			set{m_returnedObjectType = (EnumReturnType)value;}
		}

		/// <summary>
		/// The serializer picks the element name from the runtime type, so a DataSet is written as
		/// ReturnedDataSet and an int as ReturnedInt.
		/// </summary>
		[XmlElement("ReturnedParameterFields", typeof(AlraLios.Shared.ParameterFields))]
		[XmlElement("ReturnedTotallerNodeID", typeof(AlraLios.Shared.TotallerNodeID))]
		[XmlElement("ReturnedDataSet", typeof(System.Data.DataSet))]
		[XmlElement("ReturnedReportPartNavigationResult", typeof(AlraLios.Shared.ReportPartNavigationResult))]
		[XmlElement("ReturnedInt", typeof(System.Int32))]
		[XmlElement("ReturnedString", typeof(System.String))]
		[XmlElement("ReturnedReportInfo", typeof(AlraLios.Shared.ReportInfo))]
		[XmlElement("ReturnedReportPartIDsHolder", typeof(AlraLios.Shared.ReportPartIDsHolder))]
		public object ReturnedObject
		{
			get{return m_Object;}
			set{m_Object = value;}
		}

		[XmlElement("ExtraDataItem", typeof(AlraLios.Shared.NameValuePair), IsNullable = true)]
		public NameValuePairs ExtraData
		{
			get{return m_ExtraData;}
			set{m_ExtraData = value;}
		}

		[XmlAttribute]
		public string ExceptionTypeName
		{
			get{return m_sExceptionTypeName;}
			set{m_sExceptionTypeName = value;}
		}

		[XmlElement(typeof(AlraLios.Shared.RequestErrorInfo))]
		public RequestErrorInfo ErrorInfo
		{
			get{return m_errorInfo;}
			set{m_errorInfo = value;}
		}

		public void SetErrorInfo(string sErrorMsg)
		{
			// Reuses an existing error object, so repeated calls overwrite the message rather than
			// add another.
			if(this.ErrorInfo == null){
				this.ErrorInfo = new RequestErrorInfo();
			}
			this.ErrorInfo.ErrorMsg = sErrorMsg;
		}
	}

	[XmlRoot]
	public class ReportManagerResponse :  ResponseContext
	{
		protected ArrayList m_ReportUris = new ArrayList();
		public ReportManagerResponse()
		{
		}
		/// <summary>
		/// Each string in the list becomes its own ReportUri element directly under the response.
		/// </summary>
		[XmlElement("ReportUri", typeof(System.String))]
		public ArrayList ReportUris
		{
			get{return m_ReportUris;}
			set{m_ReportUris = value;}
		}

	}
}
