/*
 * Both attributes turn a resource key into display text for designer property categories and
 * descriptions through ViewerResources.GetFormatString, which returns the key itself when no entry
 * exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
namespace AlraLios.Web.Mobile
{
    [AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
    internal class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string catKey) : base(catKey)
        {
        }

        /// <summary>
        /// CategoryAttribute calls this with the constructor's key and shows the returned text as
        /// the category.
        /// </summary>
        protected override string GetLocalizedString(string key)
		{
			return ViewerResources.GetFormatString(key);
        }
    }

    [AttributeUsage(AttributeTargets.All & ~AttributeTargets.GenericParameter)]
    internal class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private bool m_swiped = false;

        public LocalizedDescriptionAttribute(string description) : base(description)
        {
        }

        public override string Description
        {
            get
            {
                // Only the first read looks up the key; later reads return the stored text.
                if (!m_swiped)
                {
                    m_swiped = true;
                    DescriptionValue = ViewerResources.GetFormatString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
