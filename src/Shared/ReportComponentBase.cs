using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Web;

namespace AlraLios.Shared
{
    [CLSCompliant(true)]
    [Serializable]
    public abstract class ReportComponentBase : Component, IReportComponent, ISerializable
    {
        /// <summary>
        /// This one tag is used as the serialization name, the extra-data key and the URI key, so
        /// it must stay the same everywhere.
        /// </summary>
        public static string TAG_WEBSERVICEURL = "WEBSERVICEURL";

        protected string m_sWebServiceUrl = string.Empty;
        protected IReportSource m_rptSource = null;

        public ReportComponentBase()
        { }

        public ReportComponentBase(SerializationInfo info, StreamingContext context)
        {
            // The deserialization constructor reads the tag that GetObjectData writes. The two
            // must stay paired.
            m_sWebServiceUrl = info.GetString(TAG_WEBSERVICEURL);
        }

        /// <summary>
        /// The URL of the ReportService webservice
        /// </summary>
        public virtual string WebServiceUrl
        {
            get { return m_sWebServiceUrl; }
            set { m_sWebServiceUrl = value; }
        }

        /// <summary>
        /// convert a report source to URI
        /// </summary>
        public virtual string ToUri()
        {
            return null;
        }

        /// <summary>
        /// The report source of this component
        /// </summary>
        public virtual IReportSource ReportSource
        {
            get { return m_rptSource; }
            set { m_rptSource = value; }
        }

        /// <summary>
        /// Add any extra data to the passed in collection.
        /// </summary>
        public virtual NameValuePairs GetExtraData()
        {
            NameValuePairs nvPairs = new NameValuePairs();
            
            nvPairs.Add(TAG_WEBSERVICEURL, WebServiceUrl);
            return nvPairs;
        }

        /// <summary>
        /// Get any extra data from the passed in collection.
        /// </summary>
        public virtual void SetExtraData(NameValuePairs collection)
        {
            // Lookup's result is read without a null check, so the collection needs a
            // WEBSERVICEURL entry.
            NameValuePair nvPair = collection.Lookup(TAG_WEBSERVICEURL);
            WebServiceUrl = nvPair.Value;
        }

        /// <summary>
        /// Allows this object to react to the response that is contained
        /// in the passed-in context.
        /// </summary>
        /// <param name="response"></param>
        /// <param name="bUriUpdated">True if the Uri to cache has been updated</param>
        public virtual void UpdateDataWithResponse(ResponseContext response, out bool bUriUpdated)
        {
            bUriUpdated = false;
        }

        /// <summary>
        /// Factory construction helper to handle and common name/value pairs
        /// </summary>
        public static bool FromStringHelper(string sKey, string sValue, IReportComponent rptComp)
        {
            // The key match is ordinal and case-sensitive. The value is URL-decoded to reverse the
            // encoding done in ToStringHelper.
            if (sKey.Equals(TAG_WEBSERVICEURL))
            {
                rptComp.WebServiceUrl = System.Web.HttpUtility.UrlDecode(sValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Helper that generates a URI string for the common name/value pairs
        /// </summary>
        /// <param name="sb"></param>
        public void ToStringHelper(StringBuilder sb)
        {
            // An empty or null URL adds nothing to the URI. A separator is added only when the
            // builder already has text.
            if (WebServiceUrl != null && WebServiceUrl.Length > 0)
            {
                if (sb.Length > 0)
                {
                    sb.Append(ReportComponentFactory.URI_AND);
                }

                sb.Append(TAG_WEBSERVICEURL);
                sb.Append(ReportComponentFactory.URI_EQUALS);

                // The URL is encoded so its own reserved characters cannot be read as URI
                // separators.
                string sConnInfoName = HttpUtility.UrlEncode(WebServiceUrl);

                sb.Append(sConnInfoName);
            }
        }

        public override bool Equals(object obj)
        {
            ReportComponentBase other = obj as ReportComponentBase;
            if (other == null)
            {
                return false;
            }
            // Equality compares the URL and the report source. GetHashCode does not use these
            // fields, so equal objects can hash differently.
            bool res =  (object.Equals(this.WebServiceUrl, other.WebServiceUrl) &&
                         object.Equals(this.m_rptSource, other.m_rptSource));
            return res;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();   
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
             info.AddValue(TAG_WEBSERVICEURL, this.m_sWebServiceUrl); 
        }
    }
}
