using System.Globalization;
using System.Resources;
using System.Web;
using System.Security.Principal;
using System.Web.Security;
using System.Web.Services;
using System.Security.Permissions;

using AlraLios.Shared;

namespace AlraLios.Shared
{
    /// <summary>
    /// A LocaleManager object stores information about the current operating
    /// locale on a per thread basis.
    /// </summary>
    public class LocaleManager
    {

        /// <summary>
        /// Set from SharedUtils.GetClientCulture() in the constructor. After that, only a non-null
        /// value replaces it.
        /// </summary>
        private CultureInfo m_ProductLocale=null;
        /// <summary>
        /// LocalManager constructor
        /// </summary>
        public LocaleManager()
        {
            //try the PRODUCT locale first
            m_ProductLocale = SharedUtils.GetClientCulture();
        }

        /// <summary>
        /// Property to get and set the current product locale
        /// setting may result in a culture change.
        /// </summary>
        public CultureInfo ProductLocale
        {
            get { return m_ProductLocale;}
            set
            {
                // A null value is ignored, so ProductLocale keeps the culture it already holds.
                if (value != null)
                {
                    m_ProductLocale = value;
                }
            }
        }
    }

}
