/*
 * A description attribute that takes a resource key and swaps it for its WebServicesSys lookup the
 * first time the description is read.
 */
using System;
using System.ComponentModel;

namespace AlraLios.Web.Services
{
	/// <summary>
	/// Summary description for WebServicesSysDescriptionAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
        internal class WebServicesSysDescriptionAttribute: DescriptionAttribute
	{	
        /// <summary>
        /// Records that the key has already been replaced, so the lookup runs only once.
        /// </summary>
        private bool replaced = false;
		public WebServicesSysDescriptionAttribute(string description)
			:base(description)
		{
		}
	
		public override string Description
		{
			get
			{
                if (false == replaced)
				{
					// The flag is set before the lookup, so if GetString throws, later reads
					// return the unreplaced key.
					replaced = true;
                    DescriptionValue = WebServicesSys.GetString(base.Description);
				}

				return base.Description;
			}
		}
	}
}
