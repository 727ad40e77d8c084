/*
 * Shows design-time placeholders for a control that consumes an item source and keeps them current
 * as that source changes. Initialize casts the component to one of two consumer interfaces and
 * stores the casts, which the other methods then read. GetDesignTimeHtml returns a prompt to
 * attach a source, or a prompt naming the source when its Identity is missing, and otherwise the
 * base rendering. DoComponentRemoved and DoComponentChanged watch the attached source: removal
 * clears the consumer's reference, and either event refreshes the design-time HTML.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web.UI;
using System.Web.UI.Design;

using AlraLios.Enterprise;
using EnterpriseResourceManager = AlraLios.Enterprise.ResourceManager;



namespace AlraLios.Enterprise.WebControls.Design
{
	internal class ItemSourceConsumerDesigner : BaseControlDesigner
	{
		private IItemSourceConsumer _itemSourceConsumer = null;
		private IEnterpriseItemConsumer _enterpriseItemConsumer = null;

		public ItemSourceConsumerDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// A cast that fails leaves the field null; a component matching neither interface
			// falls through to the base behavior in every method.
			_itemSourceConsumer = component as IItemSourceConsumer;
			_enterpriseItemConsumer = component as IEnterpriseItemConsumer;
		}

		/// <summary>
		/// The resource template gets the source's name as its first format argument, and the
		/// result is wrapped in the base placeholder markup.
		/// </summary>
		private string CreateIdentityMissingDesignTimeHtml(string componentName)
		{
			string designtimeTemplate = EnterpriseResourceManager.GetString("IDS_ATTACH_ITEMSOURCE_TO_IDENTITY");
			string designHtml = string.Format(designtimeTemplate, componentName);
			return base.CreatePlaceHolderDesignTimeHtml(designHtml);
		}

		public override string GetDesignTimeHtml() 
		{
			// If no ItemSource is attached, return a placeholder that prompts
			// the user to attach one.
			if (_itemSourceConsumer != null) 
			{              
				// When the component implements both interfaces, only this first branch runs,
				// because the second is an else-if.
				if (_itemSourceConsumer.ItemSource == null)
					return base.CreatePlaceHolderDesignTimeHtml(EnterpriseResourceManager.GetString("IDS_ATTACH_TO_ITEMSOURCE"));

				// Return custom error message if Identity is missing
				if (_itemSourceConsumer.ItemSource.Identity == null)
				{
					// Passes the source's site name so the prompt can name the component that
					// needs an Identity.
					return CreateIdentityMissingDesignTimeHtml(_itemSourceConsumer.ItemSource.Site.Name);
				}
			}
			else if (_enterpriseItemConsumer != null)
			{
				if (_enterpriseItemConsumer.ItemSource == null)
					return base.CreatePlaceHolderDesignTimeHtml(EnterpriseResourceManager.GetString("IDS_ATTACH_TO_ITEMSOURCE_ENTERPRISE_ITEM"));

				// Return custom error message if Identity is missing
				if (_enterpriseItemConsumer.ItemSource.Identity == null)
				{
					return CreateIdentityMissingDesignTimeHtml(_enterpriseItemConsumer.ItemSource.Site.Name);
				}
			}

			return base.GetDesignTimeHtml();
		}

		protected override bool DoComponentRemoved(IComponent component)
		{
			if (_itemSourceConsumer != null)
			{
				// Only removal of the attached source is handled here; clearing the reference
				// stops the consumer pointing at a deleted component, and the refresh brings back
				// the attach prompt. Returning true skips the base handler.
				if (component.Equals(_itemSourceConsumer.ItemSource))
				{
					// ItemSource was removed, set it to null
					_itemSourceConsumer.ItemSource = null;
					UpdateDesignTimeHtml();
					return true;
				}
			}
			else if (_enterpriseItemConsumer != null)
			{
				if (component.Equals(_enterpriseItemConsumer.ItemSource))
				{
					// ItemSource was removed, set it to null
					_enterpriseItemConsumer.ItemSource = null;
					UpdateDesignTimeHtml();
					return true;
				}
			}

			return base.DoComponentRemoved(component);
		}

		protected override bool DoComponentChanged(object component)
		{
			if (_itemSourceConsumer != null)
			{
				// A change to the attached source, such as setting its Identity, can switch the
				// rendering between a placeholder and the normal output, so the HTML is rebuilt.
				if (component.Equals(_itemSourceConsumer.ItemSource))
				{
					UpdateDesignTimeHtml();
					return true;
				}
			}
			else if (_enterpriseItemConsumer != null)
			{
				if (component.Equals(_enterpriseItemConsumer.ItemSource))
				{
					UpdateDesignTimeHtml();
					return true;
				}
			}

			return base.DoComponentChanged(component);
		}
	}
}
