/*
 * Holds one discrete parameter value, either standalone in its own fields or as a view over an
 * IParameterDiscreteValue given to the constructor. Every property checks m_ParameterValue first
 * and, when it is set, reads and writes through it instead of the fields. Standalone values pass
 * through SharedUtils.ConvertToDecimal when set. XmlSerializer writes Value and DisplayValue under
 * an element name chosen by their runtime type, and writes the ancestor chain through
 * Internal_Ancestors. Clone and the copy constructor always yield a standalone instance.
 */
using System;
using log4net;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    [CLSCompliant(true)]
    [XmlRoot]
    public class ParameterDiscreteValue : ParameterValue, ICloneable
    {
        /// <summary>
        /// When non-null, this wrapped value is the source of truth, and the getters below ignore
        /// the local fields.
        /// </summary>
        IParameterDiscreteValue m_ParameterValue = null;
        string m_Description = String.Empty;

        object m_Value = null;

        object m_DisplayValue = null;

        IList<ParameterDiscreteValue> m_Ancestors = null;

        public ParameterDiscreteValue()
        {
            Kind = DiscreteOrRangeKind.DiscreteValue;
        }

        /// <summary>
        /// Produces a standalone copy. m_ParameterValue stays null, values are read through the
        /// source's getters, and Description is not copied, so the copy's description is empty. The
        /// Ancestors list reference is shared with the source rather than duplicated.
        /// </summary>
        public ParameterDiscreteValue(ParameterDiscreteValue value)
        {
            Kind = value.Kind;
            // These are assigned to the fields directly, so ConvertToDecimal is not applied here
            // as it would be through the Value and DisplayValue setters.
            this.m_Value = value.Value;
            this.m_DisplayValue = value.DisplayValue;
            Ancestors = value.Ancestors;
        }



        public ParameterDiscreteValue(IParameterDiscreteValue value)
        {
            m_ParameterValue = value;
            Kind = DiscreteOrRangeKind.DiscreteValue;
            // These field copies are not read while m_ParameterValue is set, because the getters
            // go to the wrapper.
            m_Value = value.Value;
            m_DisplayValue = value.DisplayValue;

            IList<IParameterDiscreteValue> lancestors = value.Ancestors;
            if (lancestors != null)
            {
                m_Ancestors = new List<ParameterDiscreteValue>();
                // Each ancestor is wrapped recursively, so an ancestor's own ancestors are wrapped
                // too. A null ancestor list stays null rather than becoming empty.
                foreach (IParameterDiscreteValue iAncestor in lancestors)
                {
                    m_Ancestors.Add (new ParameterDiscreteValue(iAncestor));
                }
            }
            else
            {
                m_Ancestors = null;
            }

        }
        override public string Description
        {
            get
            {

                if (m_ParameterValue == null) return m_Description;

                return m_ParameterValue.Description;
            }
            set
            {
                if (m_ParameterValue == null)
                    m_Description = value;
                else
                    m_ParameterValue.Description = value;
            }
        }

        /// <summary>
        /// XmlSerializer picks the element name from the runtime type of Value. For example, a
        /// Decimal is written as ValueCurrency and a string as ValueString.
        /// </summary>
        [XmlElement ("ValueBool", typeof (bool))]
        [XmlElement ("ValueDouble", typeof (double))]
        [XmlElement ("ValueString", typeof (string), IsNullable = true)]
        [XmlElement ("ValueCurrency", typeof (Decimal))]
        [XmlElement ("ValueDateTime", typeof (DateTime))]
        public object Value
        {
            get
            {
                if (m_ParameterValue == null) return this.m_Value;

                return m_ParameterValue.Value;
            }
            set
            {
                if (m_ParameterValue == null)
                {
                    m_Value = SharedUtils.ConvertToDecimal(value);
                }
                else
                    m_ParameterValue.Value = value;
            }
        }

        [XmlElement ("DisplayValueString", typeof (string), IsNullable = true)]
        [XmlElement ("DisplayValueDateTime", typeof (DateTime))]
        [XmlElement ("DisplayValueBool", typeof (bool))]
        [XmlElement ("DisplayValueCurrency", typeof (Decimal))]
        [XmlElement ("DisplayValueDouble", typeof (double))]
        public object DisplayValue
        {
            get
            {
                if (m_ParameterValue == null) return this.m_DisplayValue;

                return m_ParameterValue.DisplayValue;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_DisplayValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                    m_ParameterValue.DisplayValue = value;
            }
        }
        /// <summary>
        /// Hidden from XmlSerializer because it cannot serialize an interface-typed list;
        /// Internal_Ancestors carries the same list instead.
        /// </summary>
        [XmlIgnore]
        public IList<ParameterDiscreteValue> Ancestors
        {
            get { return m_Ancestors; }
            set
            {
                m_Ancestors = value;
            }
        }

        //
        // Need to add the internal_Ancestors as it is the only way to get XmlSerializer to
        // serialize correctly
        [XmlElement("Ancestors")]
        public List <ParameterDiscreteValue> Internal_Ancestors
        {
            // The as cast yields null when m_Ancestors holds an IList that is not a List, so that
            // ancestor list is left out of the XML.
            get { return m_Ancestors as List <ParameterDiscreteValue>; }
            set
            {
                m_Ancestors = value;
            }
        }

        virtual public Object Clone()
        {
            return new ParameterDiscreteValue(this);
        }


        /// <summary>
        /// Standalone instances compare only Value, not DisplayValue, Description or ancestors. A
        /// bare IParameterDiscreteValue is asked to compare itself with this, and any other object
        /// is unequal.
        /// </summary>
        public override bool Equals (object obj)
        {
            if (m_ParameterValue == null)
            {
                if ((obj is ParameterDiscreteValue))
                {
                    ParameterDiscreteValue dobj = (ParameterDiscreteValue)obj;
                    return Object.Equals(m_Value, dobj.Value);
                }

                else if ((obj is IParameterDiscreteValue))
                {
                    return obj.Equals(this);
                }
                return false;
            }

            return m_ParameterValue.Equals(obj);
        }

        public override int GetHashCode()
        {
            if (m_ParameterValue != null) return m_ParameterValue.GetHashCode();
            // A null value hashes to 0, in line with Equals, which treats two null values as
            // equal.
            if (m_Value == null) return 0;

            return m_Value.GetHashCode();
        }


    }
}
