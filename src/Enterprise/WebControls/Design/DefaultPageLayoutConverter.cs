/*
 * Converts a page-layout setting to and from a string and offers three localized choices as an
 * exclusive drop-down in the designer. Strings pass through unchanged in both directions, and
 * other types go to the base TypeConverter. The choices are read from ResourceManager each time
 * the list is requested, so they follow the current resource strings.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace AlraLios.Enterprise.WebControls.Design 
{
	internal sealed class DefaultPageLayoutConverter : TypeConverter 
	{
		public DefaultPageLayoutConverter() 
		{
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			if (destinationType == typeof(string))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			// The value is cast rather than formatted, so it is expected to already be a string
			// when string output is asked for.
			if (destinationType == typeof(string))
				return (string)value;

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) 
		{
			if (sourceType == typeof(string)) 
				return true;
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			if (value is string)
				return (string)value;

			// let the base convert handle this
			return base.ConvertFrom(context, culture, value);
		}		
		
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return true;
		}

		/// <summary>
		/// Because the list is exclusive, the stored value is expected to equal one of these three
		/// localized strings.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			string[] values = new string[] {
												ResourceManager.GetString("IDS_DOCUMENT_SETTINGS"),
												ResourceManager.GetString("IDS_PRINTER_SETTINGS"),
												ResourceManager.GetString("IDS_CUSTOM_SETTINGS")
										   };

			return new StandardValuesCollection(values);

		}
	}
}
