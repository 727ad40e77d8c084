using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;



namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	public class ReportSourceBinaryConverter : TypeConverter
	{
		public ReportSourceBinaryConverter()
		{
		}

		/// <summary>
		/// Always false, so a designer or property grid offers no conversion, not even the base
		/// class's string conversions.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context,	Type sourceType)
		{
			return false;
		}

		/// <summary>
		/// Also always false, which removes the default conversion to string.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return false;
		}
	}

    /**
     * Requests sent to the ReportDocumentWeb Manager (to open report,
     * view document, export a report, or export a page) use this
     * class to customize responses from the ReportDocumentWeb Manager.
     **/
    [XmlRootAttribute()]
    [CLSCompliant(true)]
    public class ReportManagerRequest
    {
        /*******************************************************
         * public class ReportManagerRequest
         * -------
         * Represents extra information that can be set for manager requests. For example,
         * a custom navigator can be passed in this object.
         * 
         *******************************************************/
        #region Private Members
        /// <summary>
        /// String value that represents a different parent URI. Used only if you sub class the Preview (viewer) 
        /// component and use the user interface to launch another instance of a viewer. 
        /// </summary>
        private string m_sParentUri = String.Empty;

        /// <summary>
        /// NameValuePairs of strings that are posted in the HTTP request.
        /// The remote server must be enabled to receive and handle the NVPs.
        /// </summary>
        private NameValuePairs m_ExtraData = new NameValuePairs();

        #endregion
        #region Public Members

        /// <summary>  
        /// constructor
        /// </summary>
        public ReportManagerRequest()
        {
        }

        /// <summary>
        /// String value that represents a different parent URI. Used only if you sub class the Preview (viewer) 
        /// component and use the user interface to launch another instance of a viewer.
        /// </summary>
        [XmlAttribute()]
        public string ParentUri
        {
            get { return m_sParentUri; }
            // There is no null check. A null value makes the XML serializer omit the attribute,
            // while an empty string writes it empty.
            set { m_sParentUri = value; }
        }

        /// <summary>
		/// NameValuePairs of strings that are posted in the HTTP request.
		/// The remote server must be enabled to receive and handle the NVPs.
		/// </summary>
		[XmlElement("ExtraDataItem", typeof(NameValuePair), IsNullable = true)]
		public NameValuePairs ExtraData
		{
			// Items serialize as repeated ExtraDataItem elements with no wrapping element. Null
			// items are written as nil.
			get { return m_ExtraData; }
			// Null is accepted here, and later reads then return null instead of an empty
			// collection.
			set { m_ExtraData = value; }
		}
		#endregion
	}
}
