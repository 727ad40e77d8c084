/*
 * Holds a report manager request shaped for XML serialization: a parent URI and a set of extra
 * name/value data, both readable and replaceable through plain properties. Both fields start
 * non-null, so a freshly built request serializes with an empty parent URI and empty extra data.
 */
using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// XmlRoot without arguments keeps the class name as the root element name.
    /// </summary>
    [
    CLSCompliant(true),
    XmlRoot()
    ]
    public class ReportManagerRequest
    {
        private String m_sParentUri = String.Empty;
        private NameValuePairs m_ExtraData = new NameValuePairs();

        public ReportManagerRequest()
        {
        }

        [
        XmlAttribute()
        ]
        public String ParentUri
        {
            get
            {
                return m_sParentUri;
            }
            // No null check here, so null can replace the empty-string default.
            set
            {
                m_sParentUri = value;
            }
        }

        /// <summary>
        /// The data is written as ExtraDataItem elements typed as NameValuePair, and IsNullable
        /// lets a null value be written as a nil element.
        /// </summary>
        [
        XmlElement("ExtraDataItem", typeof(NameValuePair), IsNullable=true)
        ]
        public NameValuePairs ExtraData
        {
            get
            {
                return m_ExtraData;
            }
            set
            {
                m_ExtraData = value;
            }
        }
    }
}
