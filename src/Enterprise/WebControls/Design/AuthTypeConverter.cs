/*
 * Supplies a closed drop-down of authentication names for a property in the designer's property
 * grid. When the edited object is an Identity, its VisibleAuthentications list is offered; if that
 * list is empty, the values of the installed-authentication dictionary are offered instead.
 */
using System;
using System.ComponentModel;
using System.Collections;

using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls.Design 
{
	using Utilities = AlraLios.Enterprise.Utils.Utilities;
	/// <summary>
	/// Supplies the authentication types offered for an Identity.
	/// </summary>
	internal class AuthTypeConverter  : TypeConverter 
	{
		public AuthTypeConverter () 
		{
		
		}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
		{
			return true;
		}

		/// <summary>
		/// Returning true here and above makes the grid show a drop-down that accepts only the
		/// listed values.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) 
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
		{
            // Any instance that is not an Identity gets an empty list rather than an error.
            Identity doc = context.Instance as Identity;
            if (doc == null)
            {
                return new StandardValuesCollection(new string[0]);
            }
            IList list = (IList)doc.VisibleAuthentications;
            // The fallback builds a new ArrayList from the dictionary values, so the Identity's
            // own list stays empty.
            if (list.Count <= 0)
            {
                list = new ArrayList();
                foreach (DictionaryEntry item in Utilities.GetInstalledAuthDictionary())
                    list.Add(item.Value);
            }
            return new StandardValuesCollection(list);
		}
	}
}
