/*
 * Holds one ADO.NET DataSet behind a COM-visible wrapper interface and converts it to and from XML
 * text with its schema inlined. The private field m_DataSet is the shared state: the property
 * setters replace it, while the XML getter, the copy methods and Equals read it, and all but
 * Equals cast it to DataSet.
 */
using System;
using AlraLios.ReportAppServer.DataDefModel;
using AlraLios.ReportAppServer.ReportDefModel;

namespace AlraLios.ReportAppServer.DataSetConversion
{
	[System.Runtime.InteropServices.GuidAttribute("C00A0B26-906A-4C4B-820C-C142E6E8B0D8")]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class AdoNetDataSetWrapper: ISCRAdoNetDataSetWrapper
	{
		/// <summary>
		/// GetType resolves the runtime type, so a subclass reports its own full name.
		/// </summary>
		public virtual String ClassName
		{
			get
			{
				return this.GetType().FullName;
			}
		} //ClassName

		public virtual object DotNetDataSet
		{
			get{return m_DataSet;}
			set{m_DataSet = value;}
		} //DotNetDataSet

		public virtual String Xml
		{
			get
			{
				if (m_DataSet == null)
					return null;

				System.IO.StringWriter data = new System.IO.StringWriter();
				String strXml = null;

				try
				{
					System.Data.DataSet tmpSet = (System.Data.DataSet)m_DataSet;
					// WriteSchema puts the schema inline, so the Xml setter can rebuild tables and
					// column types rather than infer them.
					tmpSet.WriteXml(data, System.Data.XmlWriteMode.WriteSchema);
					strXml = data.ToString();
				}
				finally
				{
					data.Close();
				}

				return strXml;
			}

			set
			{
				System.IO.StringReader data = new System.IO.StringReader(value);
				try
				{
					// The field is replaced before parsing, so if ReadXml throws, the wrapper
					// keeps this new, partly filled DataSet instead of the previous one.
					m_DataSet = new System.Data.DataSet();
					System.Data.DataSet tmpDS = (System.Data.DataSet)m_DataSet;    
					System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
					// Prohibit makes any DTD raise an XmlException, and the null resolver keeps
					// external resources from being fetched.
					settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(data, settings))
					{
						tmpDS.ReadXml(reader);
					}
				}
				finally
				{
					data.Close();
				}
			}

		} //Xml

		public virtual ISCRAdoNetDataSetWrapper Clone(bool DeepClone)
		{
			AdoNetDataSetWrapper adoNetDataSetWrapper = new AdoNetDataSetWrapper();
			if (DeepClone)
			{
				if (m_DataSet == null)
					adoNetDataSetWrapper.DotNetDataSet = null;
				else
				{
					System.Data.DataSet tmpDS = (System.Data.DataSet) m_DataSet;
					adoNetDataSetWrapper.DotNetDataSet = tmpDS.Copy();
				}

			}
			else
				adoNetDataSetWrapper.DotNetDataSet = this.DotNetDataSet;

			return adoNetDataSetWrapper;
		} //Clone

		public virtual void CopyTo(ISCRAdoNetDataSetWrapper copy, bool DeepCopy)
		{
			if (DeepCopy)
			{
				if (m_DataSet == null)
					copy.DotNetDataSet = null;
				else
				{
					System.Data.DataSet tmpDS = (System.Data.DataSet)m_DataSet;
					copy.DotNetDataSet = tmpDS.Copy();
				}							
			}
			else
				copy.DotNetDataSet = this.DotNetDataSet;
		} //CopyTo

		public virtual bool Equals(ISCRAdoNetDataSetWrapper other)
		{
			
			// Resolves to the static object.Equals: true for the same reference or two nulls, so a
			// null other equals a wrapper holding no DataSet.
			return Equals(other == null ? null : other.DotNetDataSet, m_DataSet);
		} //Equals

		private object m_DataSet = null;
	}
}
