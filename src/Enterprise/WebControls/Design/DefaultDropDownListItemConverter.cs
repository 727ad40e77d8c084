using System;
using System.Collections;
using System.ComponentModel;
using Microsoft.Win32;

namespace  AlraLios.Enterprise.WebControls.Design 
{   
	/// <summary>
	/// Contains the implementation for GetStandardValues, which returns the selected 
	/// drop down list options of the edited instance.
	/// </summary>
	internal sealed class DefaultDropDownListItemConverter : EnumConverter 
	{

		public DefaultDropDownListItemConverter(Type type) : base(type) 
		{
		}

		/// <summary>
		/// Offers the options currently selected on the edited instance, not the full set. The
		/// instance must implement IHasEditableDropDownList, or the cast throws.
		/// </summary>
		public override StandardValuesCollection  GetStandardValues(ITypeDescriptorContext context) 
		{
			IHasEditableDropDownList iHasEditableDropDownList = (IHasEditableDropDownList)context.Instance;
			System.Collections.IList items = iHasEditableDropDownList.SelectedDropDownListOptions;
			return new StandardValuesCollection (items);
		}
	}
}
