using System;
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    /// <summary>
    /// The base of discrete and range parameter values; Kind tells which one a value is.
    /// </summary>
    [CLSCompliant(true)]
    [XmlInclude(typeof(ParameterDiscreteValue))]
    [XmlInclude(typeof(ParameterRangeValue))]
    public abstract class ParameterValue
    {
        private DiscreteOrRangeKind m_Kind = DiscreteOrRangeKind.DiscreteValue;

        [XmlAttribute]
        public DiscreteOrRangeKind Kind
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }

        [XmlIgnore]
        public bool IsRange
        {
            get { return m_Kind == DiscreteOrRangeKind.RangeValue; }
        }

        public abstract string Description { get; set; }
    }
}
