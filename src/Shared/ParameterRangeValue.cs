/*
 * Holds one range parameter value with a start and an end bound, each tagged with a
 * RangeBoundType, either standalone in its own fields or as a view over an IParameterRangeValue.
 * Every property checks m_ParameterValue first and forwards to it when it is set, mapping
 * StartValue to the wrapper's LowerBound and EndValue to its UpperBound. Standalone values pass
 * through SharedUtils.ConvertToDecimal when set. XmlSerializer writes the four values as elements
 * named by runtime type and the bound types as integer attributes. Equality and hashing skip the
 * value on any side marked NoBound.
 */
using System;
using log4net;
using System.ComponentModel;
using System.Xml.Serialization;


namespace AlraLios.Shared
{
    [CLSCompliant(true)]
    [XmlRoot]
    public class ParameterRangeValue : ParameterValue, ICloneable
    {
        IParameterRangeValue m_ParameterValue = null;

        object m_StartValue = null;
        object m_EndValue = null;

        object m_DisplayStartValue = null;
        object m_DisplayEndValue = null;

        /// <summary>
        /// Both bounds default to inclusive, so a fresh standalone range compares both its start
        /// and end values in Equals until a bound is set to NoBound.
        /// </summary>
        RangeBoundType m_UpperBoundType = RangeBoundType.BoundInclusive;
        RangeBoundType m_LowerBoundType = RangeBoundType.BoundInclusive;

        string m_Description = string.Empty;

        public ParameterRangeValue()
        {
            Kind = DiscreteOrRangeKind.RangeValue;
        }

        /// <summary>
        /// Yields a standalone copy. The bound types go through the int properties, which land in
        /// this instance's fields because its m_ParameterValue is null. Description is not copied,
        /// so it stays empty.
        /// </summary>
        public ParameterRangeValue(ParameterRangeValue value)
        {
            Kind = value.Kind;
            // These direct field writes skip ConvertToDecimal, unlike the StartValue, EndValue and
            // display setters.
            this.m_StartValue = value.StartValue;
            this.m_EndValue = value.EndValue;
            this.m_DisplayStartValue = value.DisplayStartValue;
            this.m_DisplayEndValue = value.DisplayEndValue;
            this.UUpperBoundType = value.UUpperBoundType;
            this.ULowerBoundType = value.ULowerBoundType;
        }

        /// <summary>
        /// Only stores the wrapper. Nothing is copied into the fields, so every read goes live to
        /// the wrapped object.
        /// </summary>
        public ParameterRangeValue(IParameterRangeValue value)
        {
            Kind = DiscreteOrRangeKind.RangeValue;
            this.m_ParameterValue = value;
        }

        virtual public Object Clone()
        {
            return new ParameterRangeValue(this);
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
        /// The element name follows the runtime type, so a Decimal start is written as
        /// StartValueCurrency and a string as StartValueString.
        /// </summary>
        [XmlElement ("StartValueCurrency", typeof (Decimal))]
        [XmlElement ("StartValueBool", typeof (bool))]
        [XmlElement ("StartValueString", typeof (string), IsNullable = true)]
        [XmlElement ("StartValueDouble", typeof (double))]
        [XmlElement ("StartValueDateTime", typeof (DateTime))]
        public object StartValue
        {
            get
            {
                if (m_ParameterValue == null) return this.m_StartValue;
                // StartValue and LowerBound name the same bound, just as EndValue maps to
                // UpperBound below.
                return m_ParameterValue.LowerBound;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_StartValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_ParameterValue.LowerBound = value;
                }
            }
        }

        [XmlElement ("EndValueDateTime", typeof (DateTime))]
        [XmlElement ("EndValueCurrency", typeof (Decimal))]
        [XmlElement ("EndValueString", typeof (string), IsNullable = true)]
        [XmlElement ("EndValueDouble", typeof (double))]
        [XmlElement ("EndValueBool", typeof (bool))]
        public object EndValue
        {
            get
            {
                if (m_ParameterValue == null) return this.m_EndValue;

                return m_ParameterValue.UpperBound;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_EndValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                    m_ParameterValue.UpperBound = value;
            }
        }

        [XmlElement ("DisplayStartValueString", typeof (string), IsNullable = true)]
        [XmlElement ("DisplayStartValueBool", typeof (bool))]
        [XmlElement ("DisplayStartValueDateTime", typeof (DateTime))]
        [XmlElement ("DisplayStartValueDouble", typeof (double))]
        [XmlElement ("DisplayStartValueCurrency", typeof (Decimal))]
        public object DisplayStartValue
        {
            get
            {
                if (m_ParameterValue == null) return this.m_DisplayStartValue;

                return m_ParameterValue.DisplayStartValue;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_DisplayStartValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                    m_ParameterValue.DisplayStartValue = value;
            }
        }

        [XmlElement ("DisplayEndValueString", typeof (string), IsNullable = true)]
        [XmlElement ("DisplayEndValueCurrency", typeof (Decimal))]
        [XmlElement ("DisplayEndValueBool", typeof (bool))]
        [XmlElement ("DisplayEndValueDateTime", typeof (DateTime))]
        [XmlElement ("DisplayEndValueDouble", typeof (double))]
        public object DisplayEndValue
        {
            get
            {
                if (m_ParameterValue == null) return this.m_DisplayEndValue;

                return m_ParameterValue.DisplayEndValue;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_DisplayEndValue = SharedUtils.ConvertToDecimal(value);
                }
                else
                    m_ParameterValue.DisplayEndValue = value;
            }
        }

        /// <summary>
        /// Integer form of UpperBoundType for the XML attribute, since the enum property itself is
        /// XmlIgnore. The cast back accepts any int without checking that it names a defined
        /// RangeBoundType.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlAttribute]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int UUpperBoundType
        {
            get { return (int)UpperBoundType; }
            set { UpperBoundType = (RangeBoundType)value; }
        }

        [XmlIgnore]
        public RangeBoundType UpperBoundType
        {
            get
            {
                if (m_ParameterValue == null) return this.m_UpperBoundType;

                return m_ParameterValue.UpperBoundType;
            }
            set
            {
                if (this.m_ParameterValue == null)
                {
                    m_UpperBoundType = value;
                }
                else
                    m_ParameterValue.UpperBoundType = value;
            }
        }

        /// <summary>
        /// Integer form of LowerBoundType for the XML attribute, with the same unchecked cast as
        /// UUpperBoundType.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ULowerBoundType
        {
            get { return (int)LowerBoundType; }
            set { LowerBoundType = (RangeBoundType)value; }
        }


        [XmlIgnore]
        public RangeBoundType LowerBoundType
        {
            get
            {
                if (m_ParameterValue == null) return this.m_LowerBoundType;

                return m_ParameterValue.LowerBoundType;
            }
            set
            {
                if (m_ParameterValue == null)
                    m_LowerBoundType = value;
                else
                    m_ParameterValue.LowerBoundType = value;
            }
        }
        
        /// <summary>
        /// Standalone ranges are equal when both bound types match and each bounded side has equal
        /// values, while a NoBound side's value is ignored. For example, two ranges with NoBound
        /// lower bounds and inclusive end 10 are equal even with start values 3 and 5. Descriptions
        /// and display values are not compared.
        /// </summary>
        public override bool Equals (object obj)
        {
            if (m_ParameterValue == null)
            {
                if ((obj is ParameterRangeValue))
                {
                    ParameterRangeValue rObj = (ParameterRangeValue)obj;
                    return (m_LowerBoundType == rObj.LowerBoundType &&
                            (m_LowerBoundType == RangeBoundType.NoBound || Object.Equals(m_StartValue, rObj.StartValue)) &&
                            m_UpperBoundType == rObj.UpperBoundType &&
                            (m_UpperBoundType == RangeBoundType.NoBound || Object.Equals(m_EndValue, rObj.EndValue)));

                }

                else if ((obj is IParameterRangeValue))
                {
                    // A bare IParameterRangeValue decides equality itself, with this passed as the
                    // other side.
                    return obj.Equals(this);
                }
                return false;
            }

            return m_ParameterValue.Equals(obj);
        }

        public override int GetHashCode()
        {
            if (m_ParameterValue != null) return m_ParameterValue.GetHashCode();
            // Like Equals, this leaves out a NoBound side's value, so a range that is unbounded
            // below hashes only its end.
            if( m_LowerBoundType == RangeBoundType.NoBound) return (m_EndValue == null ? 0 : m_EndValue.GetHashCode());
            if( m_UpperBoundType == RangeBoundType.NoBound) return (m_StartValue == null ? 0 : m_StartValue.GetHashCode());
            // A null value on a bounded side yields 0 rather than throwing.
            if (m_StartValue == null || m_EndValue == null ) return 0;

            // XOR of two equal hashes is 0, so any range whose start and end hold the same value,
            // such as 7 and 7, hashes to 0.
            return m_StartValue.GetHashCode() ^ m_EndValue.GetHashCode();
        }

    }

}
