using System;
using System.Reflection;
using System.Windows.Forms;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// One entry in a parameter value list: a value plus the text shown for it, with member names
	/// exposed for data binding.
	/// </summary>
	internal class ParameterFieldValueInfo
	{
		// This class marks what property is the value member to display
		// when the row is rendered in datagrid
		[AttributeUsage(AttributeTargets.Property, Inherited=false, AllowMultiple=false)]
				private class ValueMemberAttribute : Attribute
		{}

		// This class marks which property is programmed to give the
		// text that is displayed in the table
		[AttributeUsage(AttributeTargets.Property, Inherited=false, AllowMultiple=false)]
				private class DisplayMemberAttribute : Attribute
		{}
		
		// statics (discovered through reflection to save you code changes)

		private static string _displayMember;
		private static string _valueMember;
		public static string DisplayMember
		{
			get
			{
				return _displayMember;
			}
		}

		public static string ValueMember
		{
			get
			{
				return _valueMember;
			}
		}
		
		/// <summary>
		/// Looks up the property names once per type by their marker attributes, so DisplayMember
		/// and ValueMember follow the attributes if properties are renamed.
		/// </summary>
		static ParameterFieldValueInfo()
		{
			// find display and value members based on the attributes
			Type cls = typeof(ParameterFieldValueInfo);
			
			// DeclaredOnly and Instance restrict the search to public instance properties of this
			// class; if no property carries an attribute, that member name stays null.
			PropertyInfo[] pi = cls.GetProperties(
																(BindingFlags.Public | BindingFlags.Instance
																| BindingFlags.DeclaredOnly));
			foreach (PropertyInfo p in pi)
			{
				if (p.GetCustomAttributes(typeof(DisplayMemberAttribute), false).Length > 0)
					_displayMember = p.Name;
			}
			foreach (PropertyInfo p in pi)
			{
				if (p.GetCustomAttributes(typeof(ValueMemberAttribute), false).Length > 0)
					_valueMember = p.Name;
			}
		}
		
		private string _displayText = string.Empty;
		private object _value = null;
		
		public ParameterFieldValueInfo()
		{
			
		}
		public ParameterFieldValueInfo(string displayText, object paramValue)
		{
			_displayText = displayText;
			_value = paramValue;
		}

		[ValueMember()]
		public object Value
		{
			get{return _value;}
		}
		
		[DisplayMember()]
		public string DisplayText
		{
			get
			{
				// Null or empty display text falls back to the value's text; if the value is also
				// null, the empty or null text is returned.
				if ((_displayText == null) || (_displayText.Length == 0))
				{
					if (_value != null)
						return _value.ToString();
				}
				return _displayText;

			}
		}
		public override string ToString()
		{
			return DisplayText;
		}
	}
}
