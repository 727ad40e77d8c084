using System.Collections;
using System.ComponentModel.Design; 
using System.ComponentModel; 
using System.Windows.Forms;

namespace AlraLios.Enterprise.Design
{
    internal class IdentityDesigner : ComponentDesigner
    {
		private Identity Identity { get { return (Identity)Component; } }

		public IdentityDesigner()
        {
        }
        
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }

        protected override void PreFilterProperties(IDictionary properties)
		{
			// Enterprise products usually show a 'Behavior' category, but we don't really have a
			// need to display it.
			base.PreFilterProperties(properties);
		}

        protected override void PostFilterProperties(IDictionary properties)
        {
            // Localized default values are added after the base designer filters, so they apply to
            // the final set of properties.
            DesignUtils.LocalizeProperties(this.Component, properties);

            base.PostFilterProperties(properties);
        }
    }
}
