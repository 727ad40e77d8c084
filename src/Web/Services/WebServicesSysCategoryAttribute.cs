/*
 * A category attribute whose category key is turned into displayed text through the WebServicesSys
 * string lookup.
 */
using System;
using System.ComponentModel;

namespace AlraLios.Web.Services
{
	/// <summary>
	/// Summary description for WebServicesSysCategoryAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
        internal class WebServicesSysCategoryAttribute: CategoryAttribute
	{
		public WebServicesSysCategoryAttribute(string catKey)
			:base(catKey)
		{
		}

        /// <summary>
        /// CategoryAttribute calls this to localize the key given to the constructor.
        /// </summary>
        protected override string GetLocalizedString(string key)
		{
            return WebServicesSys.GetString(key);
		}
	}
}
