/*
 * A property-grid category attribute whose category key is turned into display text by looking it
 * up in CREngineRes when the category is localized.
 */
using System;
using System.ComponentModel;

namespace AlraLios.FenraBex.Engine
{
    [AttributeUsage(AttributeTargets.All)]
    internal class CREngineResCategoryAttribute : CategoryAttribute
    {
        public CREngineResCategoryAttribute(System.String catKey) : base(catKey) { }
        protected override string GetLocalizedString(System.String key)
        {
            return CREngineRes.GetString(key);
        }
    }
}
