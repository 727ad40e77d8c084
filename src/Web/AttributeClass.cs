using System;
using System.ComponentModel;

namespace AlraLios.Web
{
	// This is a special localizable version of DisplayNameAttribute
	// that supports localization.
	[AttributeUsage(AttributeTargets.All)]
	internal class ViewerSysDisplayNameAttribute : DisplayNameAttribute
	{
		private bool m_bDisplayNameSet = false;
		internal ViewerSysDisplayNameAttribute(string displayName)
			: base(displayName)
		{
		}

		public override string DisplayName
		{
			get
			{
				// Check to see if the display name has already been replaced with
				// a localized string.
				if (!m_bDisplayNameSet)
				{
					// Swaps the resource key for its localized text the first time it is read;
					// later reads return the cached text.
					this.DisplayNameValue = AlraLios.Web.ViewerSys.GetString(base.DisplayName);
					// The localized value is resolved only once per attribute instance, so a later
					// change of client culture does not change this name.
					m_bDisplayNameSet = true;
				}

				return base.DisplayName;
			}
		}
	}

	// ViewerSysCategoryAttribute class
	[AttributeUsage(AttributeTargets.All)]
	internal class ViewerSysCategoryAttribute : CategoryAttribute
	{

		public ViewerSysCategoryAttribute(string catKey) : base(catKey)
		{
		}

		/// <summary>
		/// The base class calls this to turn the category key passed to the constructor into
		/// display text.
		/// </summary>
		protected override string GetLocalizedString(string key)
		{
			// Use resource manager to retrieve string
			return AlraLios.Web.ViewerSys.GetString(key);
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	internal class ViewerSysDescriptionAttribute : DescriptionAttribute
	{
		private bool replaced = false;

		public ViewerSysDescriptionAttribute(string description) : base(description)
		{
		}

		public override string Description
		{
			get
			{
				if (!replaced)
				{
					// The flag is set before the lookup, so if the lookup throws, the key stays as
					// the description and no lookup is tried again.
					replaced = true;

					// The property value needs to be replaced with the localized string.
					this.DescriptionValue = ViewerSys.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
