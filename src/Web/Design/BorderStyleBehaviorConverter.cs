/*
 * Wraps the framework's BorderStyle converter so that a designer offers border-style choices and
 * conversions only while the RaltaNixViewer being edited has SeparatePages set. IsEnabled makes
 * this decision from the descriptor context. The three capability checks combine it with the
 * BorderStyle converter's own answer, while value listing and conversion always delegate
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI.WebControls;

namespace AlraLios.Web.Design
{
	public class BorderStyleBehaviorConverter : TypeConverter
	{
		/// <summary>
		/// A null context, as outside a designer, counts as enabled, so the wrapper then behaves
		/// like the plain BorderStyle converter.
		/// </summary>
		private bool IsEnabled(ITypeDescriptorContext context)
		{
			if (context != null)
			{
				// The cast throws if the instance being edited is not a RaltaNixViewer.
				RaltaNixViewer cr = (RaltaNixViewer)(context.Instance);
				if (cr.SeparatePages == false)
					return false;
			}
			return true;
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return IsEnabled(context) && (TypeDescriptor.GetConverter(typeof(BorderStyle)).GetStandardValuesSupported(context));
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
			return TypeDescriptor.GetConverter(typeof(BorderStyle)).GetStandardValues(context);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type type)
		{
			return IsEnabled(context) && (TypeDescriptor.GetConverter(typeof(BorderStyle)).CanConvertFrom(context, type));
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type type)
		{
			return IsEnabled(context) && (TypeDescriptor.GetConverter(typeof(BorderStyle)).CanConvertTo(context, type));
		}

		/// <summary>
		/// There is no IsEnabled check here, so a caller that skips CanConvertFrom still gets a
		/// normal BorderStyle conversion.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo cInfo, object o)
		{
			return TypeDescriptor.GetConverter(typeof(BorderStyle)).ConvertFrom(context, cInfo, o);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo cInfo, object o, Type type)
		{
			return TypeDescriptor.GetConverter(typeof(BorderStyle)).ConvertTo(context, cInfo, o, type);
		}
	}
}
