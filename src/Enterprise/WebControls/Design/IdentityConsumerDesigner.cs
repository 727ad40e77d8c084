using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Contains the implementation for the IdentityConsumer control in the Design mode.
	/// </summary>
	internal sealed class IdentityConsumerDesigner : BaseControlDesigner
	{
		private IIdentityConsumer _identityConsumer = null;


		public IdentityConsumerDesigner() : base()
		{
		}

		/// <summary>
		/// Initializes the designer with the IdentityConsumer control instance.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			_identityConsumer = (IIdentityConsumer)component;
		}

		/// <summary>
		/// Retrieves the appropriate string to display in design mode based on a the IdentityConsumer control's property value.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			// Until an Identity is attached, a placeholder asking to attach one is shown instead
			// of the control's rendering.
			if (_identityConsumer.Identity == null)
				return base.CreatePlaceHolderDesignTimeHtml(ResourceManager.GetString("IDS_ATTACH_TO_IDENTITY"));
			return base.GetDesignTimeHtml();
		}


		/// <summary>
		/// Defines what to do when the component is removed from the designer, like resetting the property to null.
		/// </summary>
		/// <param name="component">The corresponding component when it is removed.</param>
		protected override bool DoComponentRemoved(IComponent component)
		{
			if (component.Equals(_identityConsumer.Identity))
			{
				_identityConsumer.Identity = null;
				UpdateDesignTimeHtml();
				return true;
			}
			return base.DoComponentRemoved(component);
		}

		/// <summary>
		/// Updates design mode based on a changed value property.
		/// </summary>
		/// <param name="component">the changed object</param>
		protected override bool DoComponentChanged(object component)
		{
			// Edits to the attached Identity re-render this control, because its design-time HTML
			// depends on it.
			if (component.Equals(_identityConsumer.Identity))
			{
				UpdateDesignTimeHtml();
				return true;
			}
			return base.DoComponentChanged(component);
		}
	}
}
