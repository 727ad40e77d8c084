/*
 * A display name attribute that takes a resource key and swaps it for its WebServicesSys lookup
 * the first time the name is read; later reads return the stored text.
 */
using System;
using System.ComponentModel;

namespace AlraLios.Web.Services
{
    /// <summary>
    /// Display name attribute whose text is looked up in the localized resources.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
        internal class WebServicesSysDisplayNameAttribute: DisplayNameAttribute
    {	
        /// <summary>
        /// Stays false until a lookup completes.
        /// </summary>
        private bool m_bDisplayNameSet = false;

        internal WebServicesSysDisplayNameAttribute(string displayName)
            :base(displayName)
        {
        }
	
        public override  string DisplayName
        {
            get
            {
                if (false == m_bDisplayNameSet)
                {
                    // The flag is set only after the lookup succeeds, so an exception here leaves
                    // it false and the next read tries again.
                    DisplayNameValue = WebServicesSys.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }

                return base.DisplayName;
            }
        }
    }
}
