/*
 * Holds one discrete parameter value (value, display value, description and ancestor list) and
 * pushes edits back through its owning InternalParameterValues. The Value, DisplayValue and
 * Description setters store the field and then call the owner's Apply, which forwards the whole
 * collection to the field definition. Equality looks only at Value and accepts either this type or
 * a ParameterDiscreteValue.
 */
using System;
using System.Collections.Generic;
using AlraLios.Shared;

namespace AlraLios.FenraBex.Engine
{
	internal class InternalParameterDiscreteValue : IParameterDiscreteValue, IParameterValue
	{
		/// <summary>
		/// Owner collection whose Apply the setters call, so with a null owner those setters throw
		/// a NullReferenceException.
		/// </summary>
		private InternalParameterValues		m_Parent = null;
		
		private Object			m_Value;
		
		private Object			m_DisplayValue;
		
		private String			m_Description;
		
		/// <summary>
		/// Every constructor except the five-argument one leaves this null.
		/// </summary>
		private IList<IParameterDiscreteValue> m_Ancestors;

		/// <summary>
		/// Chains through the four-argument constructor, leaving the display value null and the
		/// description empty.
		/// </summary>
		public InternalParameterDiscreteValue(Object value, InternalParameterValues values) : this(value, (Object)null, String.Empty, values)
		{
		}
		
		public InternalParameterDiscreteValue(Object value, Object displayValue, InternalParameterValues values) : this(value, displayValue, String.Empty, values, null)
		{
		}
		
		/// <summary>
		/// The display value stays null here, while the description is the one supplied.
		/// </summary>
		public InternalParameterDiscreteValue(Object value, String description, InternalParameterValues values) : this(value, null, description, values, null)
		{
		}
		
		public InternalParameterDiscreteValue(Object value, Object displayValue, String description, InternalParameterValues values) : this(value, displayValue, description, values, null)
		{
		}
		
		public InternalParameterDiscreteValue(Object value, Object displayValue, String description, InternalParameterValues values, IList<IParameterDiscreteValue> ancestors)
		{
			m_Value = value;
			
			m_DisplayValue = displayValue;
			
			m_Description = description;
			
			m_Parent = values;
			
			m_Ancestors = ancestors;

		}

		#region IParameterDiscreteValue Members

		/// <summary>
		/// Unlike the other setters, assigning Ancestors does not call Apply, so the field
		/// definition is not updated by it.
		/// </summary>
		public virtual IList<IParameterDiscreteValue> Ancestors
		{
			get
			{
				return m_Ancestors;
			}
			set
			{
				m_Ancestors = value;
			}
		}
		
		public virtual String Description
		{
			get
			{
				return m_Description;
			}
			set
			{
				m_Description = value;
				// The owner re-applies its whole list, so each single property change costs one
				// full Apply.
				m_Parent.Apply();
			}
		}
		
		public virtual Object Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
				m_Parent.Apply();
			}
		}
		
		public virtual Object DisplayValue
		{
			get
			{
				return m_DisplayValue;
			}
			set
			{
				m_DisplayValue = value;
				m_Parent.Apply();
			}
		}

		#endregion

		/// <summary>
		/// Values are equal when their Value fields match, comparing null by reference and
		/// otherwise with Value's own Equals; display value, description and ancestors are ignored,
		/// so values 5 and 5 with different descriptions compare equal.
		/// </summary>
		public override Boolean Equals(Object obj)
		{
			if (obj is InternalParameterDiscreteValue)
			{
				InternalParameterDiscreteValue			internalParameterDiscreteValue = (InternalParameterDiscreteValue)obj;
				
				if (m_Value == null)
					return (m_Value == internalParameterDiscreteValue.Value);
				
				return m_Value.Equals(internalParameterDiscreteValue.Value);
			}
			else
			{
				if (obj is ParameterDiscreteValue)
				{
				  ParameterDiscreteValue			parameterDiscreteValue = (ParameterDiscreteValue)obj;
				  
				  if (m_Value == null)
					  return (m_Value == parameterDiscreteValue.Value);
				  return m_Value.Equals(parameterDiscreteValue.Value);
				}
				else
				{
					return false;
				}
			}
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
