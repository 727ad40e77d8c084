/*
 * Design-time designer for non-visual components: it leaves pre-filtering to the base class and,
 * after filtering, hands the component's property descriptors to DesignUtils.LocalizeProperties.
 */
using System.Collections;
using System.ComponentModel.Design;
using AlraLios.Enterprise.Design;

namespace AlraLios.Enterprise.WebControls.Design
{
	/// <summary>
	/// Implements the component designer for non-UI components.
	/// </summary>
	internal class BaseComponentDesigner : ComponentDesigner
	{
		public BaseComponentDesigner()
		{}

		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties(properties);
		}

		protected override void PostFilterProperties(IDictionary properties)
		{
			// Runs on the filtered descriptor dictionary, which is keyed by property name.
			DesignUtils.LocalizeProperties(this.Component, properties);
			base.PostFilterAttributes(properties);
		}
	}
}
