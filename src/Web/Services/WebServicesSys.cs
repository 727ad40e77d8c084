/*
 * Component-model attributes whose display name, category and description text are keys, resolved
 * through WebServicesSys.GetString so that designers and property grids show localized text
 * instead of the raw key.
 */
using System;
using System.ComponentModel;

using AlraLios.Shared;

namespace AlraLios.Web.Services
{
    [AttributeUsage(AttributeTargets.All)]
    internal class WebServicesSysDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        /// <summary>
        /// Makes sure the key is swapped for its localized text only once; without the flag, a
        /// second read would look up the already translated text as if it were a key.
        /// </summary>
        private bool m_bDisplayNameSet = false;
        internal WebServicesSysDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }
        public override string DisplayName 
        {
            get
            {
                if (!m_bDisplayNameSet)
                {
                    this.DisplayNameValue = WebServicesSys.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }
                return base.DisplayName;
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class WebServicesSysCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public WebServicesSysCategoryAttribute(string catKey)
            : base(catKey)
        {
        }
        /// <summary>
        /// CategoryAttribute calls this with the stored key when Category is first read, and it
        /// keeps the returned text after that.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            return WebServicesSys.GetString(key);
        }
    }
    [AttributeUsage(AttributeTargets.All)]
    internal class WebServicesSysDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        /// <summary>
        /// Plays the same one-time role as the display name flag, so the lookup is not repeated on
        /// the translated text.
        /// </summary>
        private bool replaced = false;
        
        public WebServicesSysDescriptionAttribute(string description)
            : base(description)
        {
        }

        public override string Description
        {
            get
            {
                if (!replaced)
                {
                    replaced = true;
                    // The flag is set before the lookup, so a failing GetString call is not
                    // retried on the next read.
                    DescriptionValue = WebServicesSys.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
