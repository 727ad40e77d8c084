/*
 * Three attribute types take a resource key in their constructor and show the string
 * CRViewerSys.GetString returns for it as a property display name, category or description,
 * looking it up on first read.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Resources;

namespace AlraLios.Windows.Forms
{
    [AttributeUsage(AttributeTargets.All)]
    internal class CRViewerSysDisplayNameAttribute : DisplayNameAttribute
    {
        /// <summary>
        /// Set after the first lookup so later reads return the stored result instead of passing
        /// the looked-up text back into GetString as a key.
        /// </summary>
        private bool m_bDisplayNameSet = false;
        internal CRViewerSysDisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }
        public override string DisplayName
        {
            get
            {
                if (!m_bDisplayNameSet)
                {
                    this.DisplayNameValue = CRViewerSys.GetString(base.DisplayName);
                    m_bDisplayNameSet = true;
                }
                return base.DisplayName;
            }
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class CRViewerSysCategoryAttribute : CategoryAttribute
    {
        public CRViewerSysCategoryAttribute(string catKey)
            : base(catKey)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this once when Category is first read and keeps the key itself
        /// if this returns null.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            return CRViewerSys.GetString(key);
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal class CRViewerSysDescriptionAttribute : DescriptionAttribute
    {
        private bool replaced = false;
        public CRViewerSysDescriptionAttribute(string description)
            : base(description)
        {
            
        }

        public override string Description
        {
            get
            {
                if (!this.replaced)
                {
                    // The flag is set before the lookup, so if GetString throws, later reads
                    // return the key without trying again.
                    this.replaced = true;
                    this.DescriptionValue = CRViewerSys.GetString(base.Description);
                }

                return base.Description;
            }
        }
    }

}
