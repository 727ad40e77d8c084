/*
 * ParameterField holds the settings of one report parameter, such as its name, prompt text, value
 * kind, limits, and default and current values. It works in one of two modes. A field built with
 * an IParameter forwards nearly every property get and set to that object. Otherwise it reads and
 * writes its own backing fields. Enum settings are exposed to XmlSerializer through int-typed
 * attribute properties, while the enum properties themselves are marked XmlIgnore. The copy
 * constructor and Clone produce a standalone field that keeps its own values, and Equals compares
 * property by property only in the standalone mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;


namespace AlraLios.Shared
{
	[CLSCompliant(true)]
	[XmlRoot]
	public class ParameterField : ICloneable,IParameterField
    {          
        #region m_fields
        /// <summary>
        /// The wrapped parameter. It is set only by the IParameter constructor. While it is
        /// non-null, the backing fields below are neither read nor written by the delegating
        /// properties, so their defaults matter only for standalone fields.
        /// </summary>
        private IParameter m_Parameter =  null;

		/// <summary>
		/// Standalone name, prompt, report name and edit mask start as empty strings rather than
		/// null, so a new standalone field compares and serializes with empty text.
		/// </summary>
		private string m_ParameterFieldName = string.Empty;
		private string m_PromptText = string.Empty;
		private string m_ReportName = string.Empty;
		private string m_EditMask = string.Empty;

		/// <summary>
		/// Standalone defaults: editing of default values and null values are allowed, while
		/// multiple values and optional prompting are off until set.
		/// </summary>
		private bool m_EnableAllowEditingDefaultValue = true;
		private bool m_EnableAllowMultipleValue = false;
		private bool m_EnableNullValue = true;
		private bool m_IsOptionalPrompt = false;


		/// <summary>
		/// Standalone enum defaults. Each one is read through its enum property, and the int-typed
		/// U* or _DefaultValueDisplayType mirror of that property is what XmlSerializer writes.
		/// </summary>
		private ParameterType m_ParameterType  = ParameterType.ReportParameter;
		private ParameterValueKind  m_ParameterValueKind = ParameterValueKind.NumberParameter;
		private DiscreteOrRangeKind  m_DiscreteOrRangeKind = DiscreteOrRangeKind.DiscreteValue ;
		private DefaultValueDisplayType  m_DefaultValueDisplayType = DefaultValueDisplayType.DescriptionAndValue;
		private DefaultValueSortOrder  m_SortOrder = DefaultValueSortOrder.NoSort;
		private DefaultValueSortMethod  m_SortMethod = DefaultValueSortMethod.BasedOnValue;
        private ParameterFieldUsage2 m_ParameterFieldUsage2 = ParameterFieldUsage2.Unknown;

		/// <summary>
		/// Limits stay null until set. The setters pass standalone values through ConvertToDecimal
		/// before storing them here.
		/// </summary>
		private object	m_MinimumValue = null;
		private object	m_MaximumValue = null;

		/// <summary>
		/// Both collections start empty rather than null, so HasCurrentValue reports false on a new
		/// standalone field without a null check.
		/// </summary>
		private ParameterValues m_DefaultValues = new ParameterValues();
		private ParameterValues m_CurrentValues = new ParameterValues();
        /// <summary>
        /// Unlike the value collections, the attribute table starts as null, and Attributes returns
        /// null until a table is assigned.
        /// </summary>
        private Hashtable m_attributesTable = null;
        /// <summary>
        /// Held only here, even when a parameter is wrapped; see LOVInfo.
        /// </summary>
        private object m_LOVInfo = null;
        #endregion

        /// <summary>
        /// Creates a standalone field with the defaults declared above. XmlSerializer also needs a
        /// parameterless constructor to build instances while reading XML.
        /// </summary>
        public ParameterField()
		{}
        
        /// <summary>
        /// Copies every value through the source's public properties, so a source that wraps an
        /// IParameter yields its wrapped values. The new field never wraps anything, because
        /// m_Parameter is left null, so each assignment below lands in the new field's own backing
        /// fields.
        /// </summary>
        public ParameterField(ParameterField field)
		{
			this.ParameterFieldName = field.ParameterFieldName;
			this.PromptText = field.PromptText;
			this.ReportName = field.ReportName;
			this.EditMask = field.EditMask;
			this.EnableAllowEditingDefaultValue = field.EnableAllowEditingDefaultValue;
			this.EnableAllowMultipleValue = field.EnableAllowMultipleValue;
            this.EnableNullValue = field.EnableNullValue;
            this.IsOptionalPrompt = field.IsOptionalPrompt;
			this.ParameterType = field.ParameterType;
			this.ParameterValueKind = field.ParameterValueKind;
			this.DiscreteOrRangeKind = field.DiscreteOrRangeKind;
			this.DefaultValueSortOrder = field.DefaultValueSortOrder;
			this.DefaultValueSortMethod = field.DefaultValueSortMethod;
			// The limits are assigned through MinimumValue and MaximumValue, so a standalone copy
			// also runs them through ConvertToDecimal, while the reference to the stored object is
			// reused.
			this.MinimumValue = field.MinimumValue;
			this.MaximumValue = field.MaximumValue;
			// The value collections are cloned rather than shared, so editing the copy's defaults
			// or current values does not change the source. A null collection stays null.
			this.DefaultValues  = field.DefaultValues == null ? null : (ParameterValues) field.DefaultValues.Clone();
			this.CurrentValues = field.CurrentValues == null ? null : (ParameterValues) field.CurrentValues.Clone();
			this.DefaultValueDisplayType =  field.DefaultValueDisplayType;
            this.ParameterFieldUsage2 = field.ParameterFieldUsage2;
            // The attribute table goes through SharedUtils.DeepCopyHashtable instead of a plain
            // reference copy, and it is written straight into the field, bypassing the Attributes
            // setter.
            this.m_attributesTable = Shared.SharedUtils.DeepCopyHashtable(field.Attributes);
            // Only the reference is copied, so both fields point to the same LOV object.
            this.m_LOVInfo = field.LOVInfo;
		}

		/// <summary>
		/// Wraps an existing parameter. From here on, every delegating property reads and writes
		/// that object, so changes made through this field appear on the parameter and the other
		/// way round.
		/// </summary>
		public ParameterField(IParameter parameter)
		{
			m_Parameter = parameter;
		}
		/// <summary>
		/// Returns a standalone copy made by the copy constructor. Even when this instance wraps an
		/// IParameter, the clone holds snapshots of its values and is not connected to that
		/// parameter.
		/// </summary>
		public virtual object Clone()
		{
			ParameterField field = new ParameterField(this);
			return field;
		}

		#region Properties
		/// <summary>
		/// Int mirror of DefaultValueDisplayType, written as an XML attribute. The set casts any
		/// int to the enum, including values that match no named member.
		/// </summary>
		[Browsable(false)]
		[CLSCompliant(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[XmlAttribute]
		public int _DefaultValueDisplayType
		{
			get
			{
				return (int)this.DefaultValueDisplayType;
			}

			set
			{
				this.DefaultValueDisplayType = (DefaultValueDisplayType)value;
			}
		}

        /// <summary>
        /// Gets or sets how the default values are displayed
        /// </summary>
        /// <value>The display type</value>	
		[XmlIgnore]
		public virtual DefaultValueDisplayType DefaultValueDisplayType
		{

			// Reads from the wrapped parameter when there is one, otherwise from the local field.
			// The setter below branches the same way, as do the other delegating properties in
			// this class.
			get
			{
                if (m_Parameter == null)
                {
                    return m_DefaultValueDisplayType;
                }
                else
                {
                    return m_Parameter.DefaultValueDisplayType;
                }
			}
			set
			{
                if (m_Parameter == null)
                {
				    m_DefaultValueDisplayType = value;
                }
                else
                {
                    m_Parameter.DefaultValueDisplayType = value;
                }
			}
   
		}

        /// <summary>
        /// Gets or sets the Parameter field name
        /// </summary>
        /// <value>The field name</value>	
		[XmlAttribute]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string ParameterFieldName
		{
            // In wrapped mode the name maps to the parameter's Name member rather than to a field
            // with a matching name.
            get 
			{
				if (m_Parameter == null)
				{
					return m_ParameterFieldName ;
				}
				else
				{
					return m_Parameter.Name;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_ParameterFieldName = value ;
				}
				else
				{
					m_Parameter.Name = value;
				}

			}

		}
        
		/// <summary>
		/// Name of the Parameter Field
		/// </summary>
		[XmlIgnore]
		public virtual string Name
		{
            // Alias for ParameterFieldName. It is marked XmlIgnore, so the name is serialized only
            // once, under ParameterFieldName.
            get {return ParameterFieldName;}
            set {ParameterFieldName = value;}
		}

        /// <summary>
        /// Gets or sets the Parameter field prompt text
        /// </summary>
        /// <value>Propmt text</value>
		[XmlAttribute]
		public virtual string PromptText
		{
			get
			{
			
				if (m_Parameter == null)
				{
					return m_PromptText ;
				}
				else
				{
					return m_Parameter.PromptText;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_PromptText = value ;
				}
				else
				{
					m_Parameter.PromptText = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets the Report name the Parameter field belongs
        /// </summary>
        /// <value>The report name</value>
		[XmlAttribute]

		public virtual string ReportName
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_ReportName ;
				}
				else
				{
					return m_Parameter.ReportName;
				}

			}
			set
			{
				if (m_Parameter == null)
				{        
					m_ReportName = value ;
				}
				else
				{
					m_Parameter.ReportName = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets the Parameter field edit mask
        /// </summary>
        /// <value>The edit mask</value>
		[XmlAttribute]

        public virtual string EditMask
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_EditMask ;
				}
				else
				{
					return m_Parameter.EditMask;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_EditMask = value ;
				}
				else
				{
					m_Parameter.EditMask = value;
				}
			}

		}

        /// <summary>
        /// Gets a value indicating whether the parameter has any current values.
        /// </summary>
        /// <value>true if at least one current value is set, else false</value>
        [XmlAttribute]

        public virtual bool HasCurrentValue
        {
            // Reports whether the current values collection, local or wrapped, exists and holds at
            // least one entry. For example, a new standalone field gives false because its
            // collection starts empty.
            get
            {
                if (m_Parameter == null)
                {
                    return m_CurrentValues != null && m_CurrentValues.Count > 0;
                }
                else
                {
                    return m_Parameter.CurrentValues != null && m_Parameter.CurrentValues.Count > 0;
                }

            }
            // The setter throws away its value, so the result always comes from the current
            // values. Setting it, including while XML is being deserialized, changes nothing.
            set
            {
            }

        }

        /// <summary>
        /// Gets or sets the Allow Custom Value status for the Parameter field
        /// </summary>
        /// <value>true if custom values are allowed, false if not</value>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlAttribute]
		public virtual bool EnableAllowEditingDefaultValue
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_EnableAllowEditingDefaultValue ;
				}
				else
				{
					// In wrapped mode this setting maps to the parameter's AllowCustomValues
					// member.
					return m_Parameter.AllowCustomValues;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_EnableAllowEditingDefaultValue = value ;
				}
				else
				{
					m_Parameter.AllowCustomValues = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets the Allow Custom Value status for the Parameter field
        /// </summary>
        /// <value>true if custom values are allowed, false if not</value>
		[XmlIgnore]
		public virtual bool AllowCustomValues
		{
            // Alias over EnableAllowEditingDefaultValue. It is XmlIgnore, so only that property's
            // attribute is written.
            get {return EnableAllowEditingDefaultValue;}
			set {EnableAllowEditingDefaultValue = value;}
		}

        /// <summary>
        /// Gets or sets the status allowing multi valued for the Parameter field
        /// </summary>
        /// <value>true if multiple values are allowed, false if not</value>
		[XmlAttribute]
		public virtual bool EnableAllowMultipleValue
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_EnableAllowMultipleValue ;
				}
				else
				{
					return m_Parameter.AllowMultipleValues;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_EnableAllowMultipleValue = value ;
				}
				else
				{
					m_Parameter.AllowMultipleValues = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets the Enable Null Value status for the Parameter field
        /// </summary>
        /// <value>true if null values are allowed, false if not</value>
		[XmlAttribute]
		public virtual bool EnableNullValue
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_EnableNullValue ;
				}
				else
				{
					return m_Parameter.AllowNullValue;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_EnableNullValue = value ;
				}
				else
				{
					m_Parameter.AllowNullValue = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets whether or not this is an optional prompt parameter.  
        /// </summary>
        [XmlAttribute]
        public virtual bool IsOptionalPrompt
        {
            get
            {
                if (m_Parameter == null)
                {
                    return m_IsOptionalPrompt;
                }
                else
                {
                    return m_Parameter.IsOptionalPrompt;
                }

            }

            set
            {

                if (m_Parameter == null)
                {
                    m_IsOptionalPrompt = value;
                }
                else
                {
                    m_Parameter.IsOptionalPrompt = value;
                }

            }
        }

		/// <summary>
		/// Int mirror of ParameterValueKind, used for XML because the enum property is XmlIgnore. A
		/// read passes through the wrapped parameter when one is present.
		/// </summary>
		[XmlAttribute]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int  UParameterValueKind
		{
			get
			{
                return (int )this.ParameterValueKind;
			}

            set
			{
                this.ParameterValueKind = (ParameterValueKind)value;
			}
		
		}

		/// <summary>
		/// Type of Value for the Parameter field
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ParameterValueKind  ParameterValueKind
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_ParameterValueKind ;
				}
				else
				{
					// In wrapped mode the kind is read from the parameter's ParameterValueType
					// member.
					return m_Parameter.ParameterValueType;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_ParameterValueKind = value ;
				}
				else
				{
					m_Parameter.ParameterValueType = value;
				}
			}

		}

        /// <summary>
        /// Gets or sets the type of the Parameter field
        /// </summary>
        /// <value>The type of the field</value>
 		[XmlIgnore]
		public virtual ParameterValueKind  ParameterValueType 
		{
            // Another XmlIgnore alias. Getting and setting it go through ParameterValueKind, so
            // both modes still apply.
            get {return this.ParameterValueKind;}
            set {this.ParameterValueKind = value;}
		}

		/// <summary>
		/// Int mirror of ParameterType for the XML attribute. The cast on set is unchecked.
		/// </summary>
		[XmlAttribute]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int  UParameterType
		{
			get
			{
                return (int )this.ParameterType;
			}

            set
			{
                this.ParameterType = (ParameterType)value;
			}		
		}

		/// <summary>
		/// Parameter type
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual ParameterType  ParameterType
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_ParameterType ;
				}
				else
				{
					// In wrapped mode the type maps to the parameter's ReportParameterType member.
					return m_Parameter.ReportParameterType;
				}

			}
			set
			{
				if (m_Parameter == null)
				{
					m_ParameterType = value ;
				}
				else
				{
					m_Parameter.ReportParameterType = value;
				}
			}

		}
        /// <summary>
        /// Parameter type
        /// </summary>
        [XmlIgnore]
        public virtual ParameterType ReportParameterType
        {
            get {return this.ParameterType;}
            set {this.ParameterType = value;}
        }


		/// <summary>
		/// Int mirror of DiscreteOrRangeKind for XML. In wrapped mode it reads and writes the
		/// parameter's PromptingType.
		/// </summary>
		[XmlAttribute]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int  UDiscreteOrRangeKind
		{
			get
			{
                return (int )this.DiscreteOrRangeKind;
			}

            set
			{
                this.DiscreteOrRangeKind = (DiscreteOrRangeKind)value;
			}
		}

		/// <summary>
		/// Gets or sets the prompting type for Parameter field
		/// </summary>
		/// <value>The prompting type</value>
		[XmlIgnore]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DiscreteOrRangeKind DiscreteOrRangeKind
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_DiscreteOrRangeKind ;
				}
				else
				{
					return m_Parameter.PromptingType;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_DiscreteOrRangeKind = value ;
				}
				else
				{
					m_Parameter.PromptingType = value;
				}
			}

		}
		/// <summary>
		/// Gets or sets the prompting type for Parameter field
		/// </summary>
		/// <value>The prompting type</value>
		[XmlIgnore]
		public virtual DiscreteOrRangeKind PromptingType
		{
            // Alias over DiscreteOrRangeKind, marked XmlIgnore.
            get {return this.DiscreteOrRangeKind;}
			set {this.DiscreteOrRangeKind = value;}
		}


		/// <summary>
		/// Minimum value for the Parameter field
		/// </summary>
		[XmlElement("MinimumLength", typeof(int))]
		[XmlElement("MinimumValueBool", typeof(bool))]
		[XmlElement("MinimumValueCurrency", typeof(decimal))]
		[XmlElement("MinimumValueDateTime", typeof(DateTime))]
		[XmlElement("MinimumValueDouble", typeof(double))]
		[XmlElement("MinimumValueString", typeof(string))]
		public virtual object MinimumValue
		{
			// The XmlElement attributes let XmlSerializer pick the element name from the runtime
			// type of the stored value. For example, a decimal limit is written as
			// MinimumValueCurrency and an int as MinimumLength. Types that are not listed have no
			// element mapping.
			get
			{
				if (m_Parameter == null)
				{
					return m_MinimumValue ;
				}
				else
				{
					return m_Parameter.MinimumValue;
				}

			}
			// Only the standalone branch converts the value. In wrapped mode the value goes to the
			// parameter unchanged.
			set
			{
				if (m_Parameter == null)
				{
                    //if it is a decimal value, then we need to 
                    //convert to decimal
					m_MinimumValue = Shared.SharedUtils.ConvertToDecimal(value) ;
				}
				else
				{
					m_Parameter.MinimumValue = value;
				}

			}

		}

        /// <summary>
        /// Maximum value for the Parameter field
        /// </summary>
		[XmlElement("MaximumValueBool", typeof(bool))]
		[XmlElement("MaximumValueCurrency", typeof(decimal))]
		[XmlElement("MaximumValueDateTime", typeof(DateTime))]
		[XmlElement("MaximumValueDouble", typeof(double))]
		[XmlElement("MaximumLength", typeof(int))]
		[XmlElement("MaximumValueString", typeof(string))]
		public virtual object MaximumValue
		{
            // Maps to XML elements the same way as MinimumValue: the element name follows the
            // runtime type of the value.
            get
            {
                if (m_Parameter == null)
                {
                    return m_MaximumValue;
                }
                else
                {
                    return m_Parameter.MaximumValue;
                }

            }
            // As with MinimumValue, only standalone storage passes through ConvertToDecimal.
            set
            {
                if (m_Parameter == null)
                {
                    //if it is a decimal value, then we need to 
                    //convert to decimal
                    m_MaximumValue = Shared.SharedUtils.ConvertToDecimal(value);
                }
                else
                {
                    m_Parameter.MaximumValue = value;
                }
            }


		}

        /// <summary>
        /// Int mirror of DefaultValueSortOrder for the XML attribute.
        /// </summary>
        [XmlAttribute]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UDefaultValueSortOrder
        {
            get
            {
                return (int)this.DefaultValueSortOrder;
            }

            set 
            {
                this.DefaultValueSortOrder = (DefaultValueSortOrder)value;
            }
        }

        /// <summary>
        /// Gets or sets teh sort order for the default values
        /// </summary>
        /// <value>The sort order</value>
		[XmlIgnore]        
        public virtual DefaultValueSortOrder DefaultValueSortOrder
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_SortOrder;
				}
				else
				{
					return m_Parameter.DefaultValueSortOrder;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_SortOrder = value ;
				}
				else
				{
					m_Parameter.DefaultValueSortOrder = value ;
				}

			}

		}

		/// <summary>
		/// Int mirror of DefaultValueSortMethod for the XML attribute.
		/// </summary>
		[XmlAttribute]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int UDefaultValueSortMethod
		{
            get
            {
                return (int)this.DefaultValueSortMethod;
            }

            set 
            {
                this.DefaultValueSortMethod = (DefaultValueSortMethod)value;
            }			
		}

        /// <summary>
        /// Gets or sets the sort method for the default values
        /// </summary>
        /// <value>The sort method</value>
		[XmlIgnore]
		public virtual DefaultValueSortMethod DefaultValueSortMethod
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_SortMethod;
				}
				else
				{
					return m_Parameter.DefaultValueSortMethod;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_SortMethod = value ;
				}
				else
				{
					m_Parameter.DefaultValueSortMethod = value ;
				}

			}
		}
		/// <summary>
		/// Default Values for the Parameter Field
		/// </summary>
		[XmlElement("ParameterDefaultDiscreteValue", typeof(ParameterDiscreteValue))]
		public virtual ParameterValues DefaultValues
		{
			// Returns the collection itself, not a copy, so callers that add or remove values
			// change this field or the wrapped parameter directly.
			get
			{
				if (m_Parameter == null)
				{
					return m_DefaultValues ;
				}
				else
				{
					return m_Parameter.DefaultValues;
				}

			}
			// Replaces the whole collection and accepts null. After a null is set, readers of the
			// collection must handle it.
			set
			{
				if (m_Parameter == null)
				{
					m_DefaultValues  = value ;
				}
				else
				{
					m_Parameter.DefaultValues = value ;

				}

			}

		}

		/// <summary>
		/// Gets or sets the current value(s) for the Parameter field
		/// </summary>
		/// <value>A collection of current values</value>
		[XmlElement("ParameterCurrentDiscreteValue", typeof(ParameterDiscreteValue))]
		[XmlElement("ParameterCurrentRangeValue", typeof(ParameterRangeValue))]
        public virtual ParameterValues CurrentValues
		{
			// The XmlElement mappings allow both discrete and range entries in current values,
			// while DefaultValues maps only discrete entries.
			get
			{
				if (m_Parameter == null)
				{
					return m_CurrentValues ;
				}
				else
				{
					return m_Parameter.CurrentValues;
				}

			}
			// Replaces the collection reference. HasCurrentValue then reflects the new collection,
			// and reports false for null or for an empty collection.
			set
			{
				if (m_Parameter == null)
				{
					m_CurrentValues  = value ;
				}
				else
				{
					m_Parameter.CurrentValues = value ;

				}

			}

		}

        /// <summary>
        /// Unlike the other enum settings, this one is serialized directly as an attribute, with no
        /// int mirror property.
        /// </summary>
        [XmlAttribute]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ParameterFieldUsage2  ParameterFieldUsage2
		{
			get
			{
				if (m_Parameter == null)
				{
					return m_ParameterFieldUsage2;
				}
				else
				{
					return m_Parameter.ParameterFieldUsage2;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_ParameterFieldUsage2 = value ;
				}
				else
				{
					m_Parameter.ParameterFieldUsage2 = value;
				}
			}

		}

		[XmlIgnore]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual System.Collections.Hashtable Attributes
		{
			// XmlIgnore, so attributes are not written to XML. Copies made through the copy
			// constructor duplicate the table with DeepCopyHashtable.
			get
			{
				if (m_Parameter == null)
				{
					return m_attributesTable;
				}
				else
				{
					return m_Parameter.Attributes;
				}
			}
			set
			{
				if (m_Parameter == null)
				{
					m_attributesTable = value;
				}
				else
				{
					m_Parameter.Attributes = value;
				}
			}

		}
        #endregion

        #region APIs
        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// true if this instance and a specified object are equal; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            // In standalone mode equality is worked out here. In wrapped mode the whole decision
            // is left to the wrapped parameter.
            if (m_Parameter == null)
            {
                if (obj is ParameterField)
                {
                    ParameterField field = (ParameterField)obj;
                    // Compares through the properties, using Object.Equals, so two null values
                    // count as equal and the value collections use their own Equals. The three
                    // Enable flags, the sort settings, the display type and LOVInfo are not part
                    // of this comparison. The attribute tables are compared by
                    // SharedUtils.AreHashtablesEqual.
                    return
                        Object.Equals(this.Name, field.Name) &&
                        Object.Equals(this.ReportName, field.ReportName) &&
                        Object.Equals(this.ReportParameterType, field.ReportParameterType) &&
                        Object.Equals(this.PromptText, field.PromptText) &&
                        Object.Equals(this.EditMask, field.EditMask) &&
                        Object.Equals(this.PromptingType, field.PromptingType) &&
                        Object.Equals(this.ParameterValueType, field.ParameterValueType) &&
                        Object.Equals(this.MinimumValue, field.MinimumValue) &&
                        Object.Equals(this.MaximumValue, field.MaximumValue) &&
                        Object.Equals(this.DefaultValues, field.DefaultValues) &&
                        Object.Equals(this.CurrentValues, field.CurrentValues) &&
                        Object.Equals(this.ParameterFieldUsage2, field.ParameterFieldUsage2) &&
                        Object.Equals(this.IsOptionalPrompt, field.IsOptionalPrompt) &&
                        Shared.SharedUtils.AreHashtablesEqual(this.Attributes, field.Attributes);
                }                
                else if (obj is IParameter)
                {
                    // When the other object is an IParameter but not a ParameterField, the other
                    // side's Equals decides the result, with this field passed in.
                    return obj.Equals(this);
                }
                else
                    return false;

            }
            else
            {
                // The wrapped parameter's Equals decides the result, including for ParameterField
                // arguments.
                return m_Parameter.Equals(obj);
            }

        }

        /// <summary>
        /// Gets the hash code for the object.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode()
        {
            // Returns the base Object hash, which is based on instance identity and not on the
            // properties Equals compares.
            return base.GetHashCode();
        }

        /// <summary>
        /// Gets/sets LOV info for the current parameter
        /// </summary>
        public virtual object LOVInfo
        {
            // Unlike the other properties, LOVInfo never reads or writes the wrapped parameter.
            // The value lives only on this instance.
            get 
            {
                return m_LOVInfo;
            }
            // Stores the reference as given, and accepts null.
            set 
            {
                m_LOVInfo = value;
            }
        }
        #endregion
 
      }
    }
