/*
 * Designer for EnterpriseItemSource that routes its StatePersistence property through a shadow
 * property and clears the component's Identity when that Identity is removed from the design
 * surface. Initialize subscribes to the component-change service, and Dispose unsubscribes so the
 * handler is detached when the designer goes away.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;

using AlraLios.Enterprise.Utils;
namespace  AlraLios.Enterprise.WebControls.Design 
{
	internal sealed class EnterpriseItemSourceDesigner : BaseComponentDesigner
	{
        private IComponentChangeService _changeService = null;

		private EnterpriseItemSource EnterpriseItemSource
		{
			get 
			{
				return (EnterpriseItemSource)this.Component;
			}
		}

		public StatePersistence StatePersistence 
		{
			get 
			{
				// The getter reads only the shadow value, while the setter writes both the shadow
				// and the component's StatePersistenceInternal, so the live component matches what
				// the grid shows.
				return (StatePersistence)ShadowProperties["StatePersistence"];
			}
			set 
			{
				ShadowProperties["StatePersistence"] = (StatePersistence)value;
				EnterpriseItemSource.StatePersistenceInternal = value;
			}
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

            // Eliminate "if the parent goes away the child should too" issue.
            _changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if (_changeService != null)
                _changeService.ComponentRemoved += new ComponentEventHandler(IComponentChangeService_ComponentRemovedEventHandler);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // remove event hooks
                if (_changeService != null)
                    _changeService.ComponentRemoved -= new ComponentEventHandler(IComponentChangeService_ComponentRemovedEventHandler);
            }
            base.Dispose(disposing);
        }

		// Makes StatePersistence editable through the designer's shadow property.
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);
			Attribute[] statePersistenceAttributes = new Attribute[] 
				{
					new ReadOnlyAttribute(false)
				};

			// Creating the descriptor against this designer type makes the grid read and write the
			// designer's StatePersistence property instead of the component's.
			properties["StatePersistence"] = TypeDescriptor.CreateProperty(typeof(EnterpriseItemSourceDesigner), (PropertyDescriptor)properties["StatePersistence"], statePersistenceAttributes);
		}

        #region "Event Handlers"

        // Event handler that clears the Identity reference when that component is
        // being removed from the FORM
        private void IComponentChangeService_ComponentRemovedEventHandler(object sender, ComponentEventArgs e)
        {
            // Equals is called on the removed component, so when this source has no Identity the
            // comparison simply fails.
            if (e.Component.Equals(this.EnterpriseItemSource.Identity))
                this.EnterpriseItemSource.Identity = null;
        }
        #endregion



	}
}
