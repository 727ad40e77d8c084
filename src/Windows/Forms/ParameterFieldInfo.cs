using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using AlraLios.Shared;

namespace AlraLios.Windows.Forms
{
	/// <summary>
	/// This class extends the ParameterField class with properties and methods which the 
	/// dialog boxes can use to store and retrieve database field related information. The 
	/// internal object is the same as that returned by the Report class and can therefore be
	/// used to change the display attributes.
	/// </summary>
    internal class ParameterFieldInfo : ParameterField
	{


		private LocaleManager localeManager;
        internal LocaleManager LocaleManager
        {
            get
            {	
                // Created lazily on first use when none was assigned.
                if (localeManager == null)
                    localeManager = new LocaleManager();
                return localeManager; 
            }
            set
            { 
                localeManager = value; 
            }
        }

		/// <summary>
		/// Member variables referring to indexes to defaultvalues array.
		/// These indexes have to be in sync with DefaultValues pointed to by the
		/// this object
		/// </summary>
		public int StoredDefaultValueIdx = -1;//index to paramfieldinfo.defaultvalues
		public int StoredRngStartIdx = -1;//index to paramfieldinfo.defaultvalues
		public int StoredRngEndIdx = -1;	//index to paramfieldinfo.defaultvalues

		/// <summary>
		/// While persisting ParameterFields in the session, we discard the defaultvalues, currentvalues,
		///	minimum and maxiumu values if being relaoded or synced with the server.
		///	We still need this information and therefore save it here
		///	The rest are boolean flags and Enums which are light weight
		/// </summary>
		/// 
		public bool StoredSetToNullFlag = false;	//whether the user choose  "Set to Null" option
		public bool StoredRngStartNoLowerLimit = false; 
		public bool StoredRngEndNoUpperLimit = false; 
		public object StoredDefaultValueObject = null;
		public object StoredRngStartValueObject = null;	
		public object StoredRngEndValueObject = null;	

		public RangeBoundType LowerBoundType
			= RangeBoundType.BoundInclusive;
		public RangeBoundType UpperBoundType
			= RangeBoundType.BoundInclusive;

		public bool pickFromDefaults = true;
		public bool setValueToNull = false;

		public ParameterFieldInfo( ParameterField paramFld)
			: base( paramFld)
		{
            // The stored indexes start at -1, which means no entry is selected in DefaultValues.
            StoredDefaultValueIdx = -1;
            StoredRngStartIdx = -1;
            StoredRngEndIdx = -1;
		}

		/// <summary>
		/// Password entry is marked by an EditMask of "password", compared without regard to case.
		/// </summary>
		public bool IsPassword
		{
			get { return string.Compare(this.EditMask, "password", true) == 0;}
		}

		public bool IsDateOrTimeOrDatetime
		{
			get{ 
				switch( ParameterValueKind)
				{
					case ParameterValueKind.DateParameter:
					case ParameterValueKind.DateTimeParameter:
					case ParameterValueKind.TimeParameter:
						return true;
					default:
						return false;
				}
			}
		}

        public bool IsKindOfDiscreteValue
        {
            get
            {
                return (DiscreteOrRangeKind == DiscreteOrRangeKind.DiscreteValue)
                    || (DiscreteOrRangeKind == DiscreteOrRangeKind.DiscreteAndRangeValue);

            }
        }
        public bool IsKindOfRangeValue
        {
            get
            {
                return (DiscreteOrRangeKind == DiscreteOrRangeKind.RangeValue)
                    || (DiscreteOrRangeKind == DiscreteOrRangeKind.DiscreteAndRangeValue);
            }
        }

		/// <summary>
		/// The Japanese UI turns off the date-time picker and pick-from-defaults; the check uses
		/// the UI culture id directly, not the product culture.
		/// </summary>
		bool IsJapaneseUI
		{
			// We cannot just rely on the LocaleManager.ProductCulture.  RCWinMgd.dll only uses
			// en-US while all widgets contribute to lang resources.  We let DateTimePicker
			// decide the minimum date/max date.
			get { return CultureInfo.CurrentUICulture.LCID == 1041 /* JP_JP */; }
		}
		
		public bool UseDateTimePicker
		{
			get
			{
				if (IsJapaneseUI)
					return false;
				if( !IsDateOrTimeOrDatetime)
					return false;
				return true;
			}
		}
		
		public bool ShowPickFromDefaults
		{
			get
			{
				if (IsJapaneseUI)
					return false;
				return DefaultValues.Count > 0 && IsDateOrTimeOrDatetime;
			}
		}

		public bool ShowSetNullValue
		{
			get
			{
				return this.EnableNullValue;
			}
		}

	    // returns 0 if value is valid
	    // returns -1 if value is less than valid range
	    // returns +1 if value is higher than valid range
        private int IsValueWithinLimits(object val)
	    {
            // special case for booleans
            if (ParameterValueKind == ParameterValueKind.BooleanParameter)
            {
                // Booleans have no meaningful limits and always pass.
                return 0;
            }

            // strings are limited by their length
            else if(ParameterValueKind == ParameterValueKind.StringParameter)
            {
                object minValue = this.MinimumValue;
                object maxValue = this.MaximumValue;

                // For strings the limits are lengths, not values. Length counts code points, so a
                // surrogate pair counts once. Example: min 2, max 5 and "abcdef" (6) returns +1.
                string sVal = (string)val;
                int lengthVal = AlraLios.Shared.SharedUtils.GetCodePointCount(sVal);
                if(minValue != null && System.Convert.ToInt32(minValue) > lengthVal)
                {
                    return -1;
                }
                else if (maxValue !=null && System.Convert.ToInt32(maxValue) < lengthVal)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            // only check if val is an IComparable and the parameter field has non-null min and max values
            else if (val is IComparable)
	        {
                // Min and max go through the same normalization as the value so that CompareTo
                // sees matching types; a null limit is skipped and leaves that side open.
                IComparable min = (IComparable)this.MinimumValue;
                IComparable max = (IComparable)this.MaximumValue;
                NormalizeParameterValues(val, ref min, ref max);
                if (min != null && min.CompareTo(val) > 0)
                    return -1;
                if (max != null && max.CompareTo(val) < 0)
                    return 1;
        
                return 0;
	        }
           
	        else
	            return -1;
	    }

        private void NormalizeParameterValues(object val, ref IComparable min, ref IComparable max)
        {
            if (val == null)
                return;

            // Date Logic
            if (this.ParameterValueKind == ParameterValueKind.TimeParameter)
            {
                // A Time parameter is compared on hour, minute and second only, so the limits take
                // the value's own date. Example: value 2020-05-01 10:30 against min 1899-12-30
                // 09:00 becomes min 2020-05-01 09:00, which passes.
                DateTime target = (DateTime)val;
                // time just compares on H-M-S for time data type
                // refresh min
                if (min != null)
                {
                    DateTime temp = (DateTime)min;
                    temp = new DateTime(target.Year, target.Month, target.Day, temp.Hour, temp.Minute, temp.Second);
                    min = temp;
                }

                // refresh max
                if (max != null)
                {
                    DateTime temp = (DateTime)max;
                    temp = new DateTime(target.Year, target.Month, target.Day, temp.Hour, temp.Minute, temp.Second);
                    max = temp;
                }



            }
                // Currency Normalization
            else if (this.ParameterValueKind == ParameterValueKind.CurrencyParameter)
            {
                // for currency convert decimal limits to Double
                if (min is Decimal)
                {
                    min = Convert.ToDouble(min);
                }
                if (max is Decimal)
                {
                    max = Convert.ToDouble(max);
                }
            }

        }


		internal string LocalizedParameterValueTypeString
		{
			get
			{
				string ret = String.Empty;
				// these strings are defined in all languages.  They take default values that
				// can handle localization
				switch( ParameterValueKind)
				{
					case ParameterValueKind.NumberParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_NUMBER");  break;
					case ParameterValueKind.CurrencyParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_CURRENCY");break; 
					case ParameterValueKind.BooleanParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_BOOLEAN");break;
					case ParameterValueKind.DateParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_DATE");break;
					case ParameterValueKind.TimeParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_TIME");break;
					case ParameterValueKind.DateTimeParameter :
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_DATETIME");break;
					case ParameterValueKind.StringParameter:
						ret = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_STRING");break;
				}
				return ret;
			}
		}

		public object GetDiscreteValueFromString( string discreteString)
		{
			object ret = null;
			try
			{
				switch( ParameterValueKind)
				{
					case ParameterValueKind.NumberParameter :
						ret = Double.Parse( discreteString);	break; // use culture
					case ParameterValueKind.CurrencyParameter :
						ret = Double.Parse( discreteString, NumberStyles.Currency);	break; // use culture
					case ParameterValueKind.BooleanParameter :
						ret = SharedUtils.GetBooleanValue( discreteString);		break;
					case ParameterValueKind.DateTimeParameter :
					case ParameterValueKind.DateParameter :
					case ParameterValueKind.TimeParameter :
						ret = DateTime.Parse( discreteString);	break; // use culture
					case ParameterValueKind.StringParameter:
						ret = discreteString;	break;
				}
			}
			catch{}
			// ignore error and return null
			return ret;
		}


        /// <summary>
        /// Performs the actual validation of the values
        /// </summary>
        /// <param name="val">The value to be validated</param>
        /// <param name="EnsureValueInBounds">Should we validate the bouonds of the range</param>
        /// <param name="errorMessage">any error message</param>
        /// <returns></returns>
        public bool Validate(object val, bool EnsureValueInBounds, out string errorMessage)
        {
            int limitMessageIndex = 0;
            //check if we can handle value here
            object realValue = null;

            // get the real data from ParameterFieldValueInfo
            if (val is ParameterFieldValueInfo)
                realValue = ((ParameterFieldValueInfo)val).Value;
            else
                realValue = val; // must be a raw value used for OK from browse panel option or other.

            try
            {
                // A null value is accepted only when the parameter allows null or the prompt is
                // optional; otherwise it falls through to the bounds check.
                if ((this.EnableNullValue || this.IsOptionalPrompt) && realValue == null)
                {
                    errorMessage = null;
                    return true;
                }
                else
                {
                    if (EnsureValueInBounds)
                    {
                        // The limit result is kept before throwing, so the catch block can tell a
                        // bounds failure (-1 or +1) from a type failure (0).
                        limitMessageIndex = IsValueWithinLimits(realValue);
                        if (limitMessageIndex != 0)
                        {
                            throw new FenraBexException("(RCIWINFORMVIEWER00000020)");
                        }
                    }
                    errorMessage = null;
                    return true;
                }

            }
            catch
            {
                string typedMessage = "";
                string valueSubMessage = "";
                // A zero index means the failure came from a cast or comparison exception, so the
                // type error message is shown instead of a limit message.
                if (limitMessageIndex == 0)
                {
                    typedMessage = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ERROR_PARAMETER_TYPE");
                }
                else
                {
                    if (limitMessageIndex == -1)
                        typedMessage = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ERROR_PARAMETER_LESS_THAN_MIN");
                    else
                        typedMessage = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ERROR_PARAMETER_GREATER_THAN_MAX");

                    if (ParameterValueKind == ParameterValueKind.StringParameter)
                        valueSubMessage = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PROMPT_RANGE_STRING2", FormatParameterValue(MinimumValue), FormatParameterValue(MaximumValue));
                    else
                        valueSubMessage = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PROMPT_RANGE2", FormatParameterValue(MinimumValue), FormatParameterValue(MaximumValue));

                    typedMessage = typedMessage + '\n';
                    typedMessage = typedMessage + valueSubMessage;
                }
                // The message format takes the localized type name as its {0} argument.
                errorMessage = string.Format(typedMessage, LocalizedParameterValueTypeString) + "(RCIWINFORMVIEWER00000001)";
                return false;
            }
        }

        /// <summary>
        /// This method takes a string and a PString which is already localized and converted to a current 
        /// locale neutral, common format and returns a validated value
        /// </summary>
        /// <param name="discreteString">DiscreteString already in current locale agnostic format</param>
        /// <param name="ensureValueInBounds">Should the validation include niduds check? </param>
        /// <param name="errorMessage">Out parm - Any error message</param>
        /// <returns>the retrieved value if successful. The correct error message to display if
        /// the return value is null</returns>
        public object GetValidatedValue(string discreteString, bool ensureValueInBounds, out string errorMessage)
        {
            object ret = null;
            errorMessage = "";
            ret = GetDiscreteValueFromString(discreteString);
            // When null is not allowed, a parse failure is reported as a type error here before
            // Validate runs. When null is allowed, an unparsable string returns null with an empty
            // message, just like a deliberate null.
            if (!(this.EnableNullValue || this.IsOptionalPrompt))
            {
                if (ret == null)
                {
                    errorMessage = string.Format(CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_ERROR_PARAMETER_TYPE"), LocalizedParameterValueTypeString) + "(RCIWINFORMVIEWER00000003)";
                    return null;
                }
            }

            if (ret != null)
            {
                if (!Validate(ret, ensureValueInBounds, out errorMessage))
                    return null;
            }

            return ret;


        }


        /// <summary>
        /// Performs the actual validation of the values
        /// </summary>
        /// <param name="val">The value to be validated</param>
        /// <param name="ensureValueInBounds">Should we validate the bouonds of the range</param>
        /// <returns></returns>
        public bool ValidateAndShowError(object val, bool ensureValueInBounds)
        {
            string errorMessage;
            bool ret = Validate(val, ensureValueInBounds, out errorMessage);
            if (!ret) MessageBox.Show(errorMessage);
            return ret;
        }

        /// <summary>
        /// This method takes a string and a PString which is already localized and converted to a current 
        /// locale neutral, common format and returns a validated value and also shows and error if 
        /// appropriate
        /// </summary>
        /// <param name="discreteString">DiscreteString already in current locale agnostic format</param>
        /// <param name="ensureValueInBounds">Should the validation include niduds check? </param>
        /// <returns>the retrieved value if successful</returns>
        public object GetValidatedValueAndShowError(string discreteString, bool ensureValueInBounds)
        {
            string errorMessage;
            object ret = GetValidatedValue(discreteString, ensureValueInBounds, out errorMessage);

            // Null is the failure signal here, so a null accepted for a nullable parameter also
            // shows a message box with an empty message.
            if (ret == null) 
                MessageBox.Show(errorMessage);
            return ret;
        }

		public bool ValidateRange( object rngStartValue, object rngEndValue)
		{
			string errMsg = null;
			// With either end open there is nothing to order, so any pair is accepted.
			if( HasNoLowerLimit || HasNoUpperLimit)
				return true;

			switch( ParameterValueKind)
			{
				case ParameterValueKind.NumberParameter:
				case ParameterValueKind.CurrencyParameter:
					// Both ends must be the same comparable type; a start value of another type
					// throws here rather than returning false.
					if( ((IComparable)rngStartValue).CompareTo( rngEndValue) > 0)
					{
						errMsg = "IDS_ERROR_PARAMETER_RANGE";
					}
					break;
				case ParameterValueKind.DateParameter:
				case ParameterValueKind.DateTimeParameter:
				case ParameterValueKind.TimeParameter:
					if( (DateTime)rngStartValue > (DateTime) rngEndValue)
					{
						errMsg = "IDS_ERROR_PARAMETER_RANGE";
					}
					break;
				case ParameterValueKind.BooleanParameter:
					return true;
				case ParameterValueKind.StringParameter:
					return true;
			}  
			if( errMsg != null)
			{
				string str = CRViewerSys.GetString(LocaleManager.ProductLocale, errMsg);
				MessageBox.Show(str);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Gets a formatted display string.
		/// </summary>
		public string FormatParameterValue( ParameterRangeValue value)
		{
			if( value == null) 
				return "";

			string lValue = FormatParameterValue( value.StartValue);
			string uValue = FormatParameterValue( value.EndValue);

			string openBrace;
			if (value.LowerBoundType == RangeBoundType.BoundInclusive)
				openBrace = "[";
			else
				openBrace = "(";

			string closeBrace;
			if ( value.UpperBoundType == RangeBoundType.BoundInclusive)
				closeBrace = "]";
			else
				closeBrace = ")";

		
			string rng = "";
			// An open end leaves its value out of the text. Example: no lower bound with inclusive
			// max 10 gives "( .. 10]".
			if (value.LowerBoundType == RangeBoundType.NoBound) 
			{
				rng = string.Format ( "{0} .. {1}{2}", openBrace, uValue, closeBrace); 
			}
			else if (value.UpperBoundType == RangeBoundType.NoBound) 
			{
				rng = string.Format ( "{0}{1} .. {2}", openBrace, lValue, closeBrace); 
			}
			else
			{
				rng = string.Format ( "{0}{1} .. {2}{3}", openBrace, lValue, uValue, closeBrace); 
			}
			return rng;
		}

		/// <summary>
		/// Gets a formatted display string.
		/// </summary>
		public string FormatParameterValue( ParameterDiscreteValue discreteValue)
		{
			string valueString = FormatParameterValue( discreteValue.Value);
		
			string descriptionString = discreteValue.Description;
			if( descriptionString == null)
				descriptionString = "";
			
			// put " - " between value and description
			StringBuilder sb = new StringBuilder();
			sb.Append( valueString);
			if( descriptionString.Length > 0)
				sb.Append( " - ");
			sb.Append( descriptionString);

			return sb.ToString();
		}

		/// <summary>
		/// Returns a formatted string for a given native formated value.
		/// </summary>
		/// <param name="objValue">The value to be formatted.</param>
		/// <param name="valueKind"></param>
		/// <returns></returns>
		public string FormatParameterValue( object objValue, ParameterValueKind valueKind)
		{
			if (objValue == null) return string.Empty;

			string formatedString = null;			

			try
			{
				switch (valueKind)
				{
					case ParameterValueKind.NumberParameter:
                        double dObjValue = ((IConvertible) objValue).ToDouble(CultureInfo.CurrentCulture);
                        // localize thousand separators using N formatting
                        formatedString = dObjValue.ToString("N");
						break;
					case ParameterValueKind.CurrencyParameter:
                        // Single.MinValue and Single.MaxValue serve as the "no limit" markers for
                        // currency, matching HasMinBound and HasMaxBound, so they display as
                        // empty.
                        if ((System.Convert.ToSingle(objValue) == Single.MinValue)
                            || (System.Convert.ToSingle(objValue) == Single.MaxValue))
                        {
                            formatedString = string.Empty;
                        }
                        else
                        {
                            decimal decVal = ((IConvertible)objValue).ToDecimal(CultureInfo.CurrentCulture);
                            formatedString = decVal.ToString("N");
                        }

						break;
					case ParameterValueKind.DateParameter:
                        DateTime temp = (DateTime) objValue;
                        formatedString = temp.ToString("d");
						break;
                    case ParameterValueKind.TimeParameter :
                        DateTime time = (DateTime) objValue;
                        formatedString = time.ToString("T");
						break;
					case ParameterValueKind.DateTimeParameter:
                        DateTime dateTime = (DateTime) objValue;
                        formatedString = dateTime.ToString("G");
						break;
					case ParameterValueKind.BooleanParameter:
                        Type type = objValue.GetType();
                        if (type == typeof(Boolean))
                        {
                            formatedString = SharedUtils.GetBooleanString((bool)objValue);
                        }
                        else 
                            formatedString = string.Empty;
						break;
					default:
                        formatedString = objValue.ToString();
						break;
				}
			}
			catch (InvalidCastException)
			{
				return "";
			}

			return formatedString;
		}

		/// <summary>
		/// Returns a formatted string for a given native formated value.
		/// </summary>
		public string FormatParameterValue( object objValue)
		{
			return FormatParameterValue( objValue, this.ParameterValueKind);
		}

		public string GetDefaultValueString( int idx)
		{
			ParameterValues values = DefaultValues;
			object val = ((ParameterDiscreteValue) values[ idx]).Value;
			return FormatParameterValue( val);
		}


		// 
		// Interactive Panel Type Methods
		//
		
		internal ParameterFieldValueInfo GetDefaultValueDisplayItem( ParameterDiscreteValue discreteValue)
		{
			return new ParameterFieldValueInfo( GetDefaultValueDisplayText( discreteValue), discreteValue.Value);
		}
		
		// return the localized list of defaults... 
		internal ArrayList GetDefaultValueDisplayItems()
		{
			if( DefaultValues == null)
				return null;

			// first get default Values
			ArrayList defaultItems = new ArrayList();
			
			// The list is capped at SharedUtils.MaxParameterDefaultValues, so defaults past that
			// count never appear in the panel.
			for(int i = 0; 
				i < SharedUtils.MaxParameterDefaultValues && i < DefaultValues.Count; i++)
			{
				ParameterDiscreteValue dValue = (ParameterDiscreteValue) 
					DefaultValues[i];	
				defaultItems.Add( GetDefaultValueDisplayItem( dValue));
			}

			return defaultItems;
		}

		/// <summary>
		/// Returns the display text for a default value.
		/// </summary>
		private string GetDefaultValueDisplayText( ParameterDiscreteValue discreteValue)
		{
			string valueString = FormatParameterValue( discreteValue.Value);
		
			string descriptionString = discreteValue.Description;
			if( descriptionString == null)
				descriptionString = "";
			
			// put " - " between value and description
			StringBuilder sb = new StringBuilder();
			// With any other display type only the description is shown, even when it is empty.
			if( DefaultValueDisplayType == DefaultValueDisplayType.DescriptionAndValue)
			{
				sb.Append( valueString);
				if( descriptionString.Length > 0)
					sb.Append( " - ");
			}
			sb.Append( descriptionString);

			return sb.ToString();
		}


		public bool IsInUse	// only for "Background" parameters
		{
			get
			{
				// ParameterFieldUsage2 is read as bit flags: 0x1 in use, 0x8 shown on the panel,
				// 0x10 editable, 0x20 data fetching.
				return ( ((int) ParameterFieldUsage2 & 0x1) == 1);
			}
		}

		public bool IsShowOnPanel			// "Prompting" parameters
		{
			get
			{
				return ( ((int) ParameterFieldUsage2 & 0x8) == 8);
			}
		}

		// parameter can be shown or edited...
		public bool IsInteractive
		{
			get
			{
				return IsInUse && (IsShowOnPanel || IsEditableOnPanel);
			}
		}
		
		public bool IsEditableOnPanel		// "Editable" parameters
		{
			get
			{
				return ( ((int) ParameterFieldUsage2 & 0x10) == 0x10);
			}
		}

		public bool IsDataFetching			// "Getdata" parameters
		{
			get
			{
				return ( ((int) ParameterFieldUsage2 & 0x20) == 0x20);
			}
		}



		public bool HasNullValue
		{
			get
			{
				// if null value is allowed and there is only one currentvalue = null then return true
				return EnableNullValue && CurrentValues.Count == 1
					&& CurrentValues[0] is ParameterDiscreteValue && ((ParameterDiscreteValue) CurrentValues[0]).Value == null;
					
			}
		}

		public bool HasNoLowerLimit
		{
			get{ return LowerBoundType == RangeBoundType.NoBound;}
		}

		public bool HasNoUpperLimit
		{
			get{ return UpperBoundType == RangeBoundType.NoBound; }
		}

		public bool IsStartInclusive
		{
			get{ return LowerBoundType == RangeBoundType.BoundInclusive; } 
		}
		public bool IsEndtInclusive
		{
			get{ return UpperBoundType == RangeBoundType.BoundInclusive; }
		}

		public bool IsRangeLimitEnabled
		{
			get{ return this.MinimumValue != null || this.MaximumValue != null; }
		}

		public bool hasAttributes
		{
			get
			{
				return !(Attributes == null); 
			}
		}
		public bool isDCP
		{
			get
			{
				if (Attributes != null && Attributes.Contains("IsDCP"))
				{
					return (bool)Attributes["IsDCP"];
				}
				else
				{
					return false;
				}
			}
		}
        public string PGURI
        {
            get
            {
                // Like isDCP, this checks Attributes for null before reading it.
                if (Attributes != null && Attributes.Contains("PGURI"))
                {
                    return (string)Attributes["PGURI"];
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// This method is used to see if we should make the dynamic cascading prompts dirty
        /// It checks to see if the current values of this parameter fieldis different from the values
        /// in values
		/// </summary>
		/// <param name="values">A list of selected values possibly different from our current values
		/// in the left panel.</param>
		public bool IsCurrentValues( ParameterValues values)
		{
			if( CurrentValues == values)
				return true;
			if( CurrentValues == null || values == null)
				return false;
			
			if( ! (CurrentValues.Count == values.Count))
				return false;

			// The values are compared as sets in both directions, so order does not matter, but
			// equal counts with duplicates can still match different lists.
			for( int i = 0; i < values.Count; i++)
				if( ! (CurrentValues.Contains( values[i]) && values.Contains( CurrentValues[i])))
					return false;
			return true;
		}

		/// <summary>
		/// This method is used to check to see if the mix and max values
		/// meets the limitation of the certain type of paramters
		/// </summary>
		private bool HasMinBound()
		{
			//if minimum value is null show the caption without that part
			if (this.MinimumValue == null)
			{
				return false;
			}

			switch (this.ParameterValueType)
			{
				case ParameterValueKind.StringParameter:
					// For strings the minimum is a length; 0 means no lower limit, so no caption
					// part is shown.
					if (Convert.ToDecimal(this.MinimumValue) == 0)
					{
						return false;
					}
					return true;

				case ParameterValueKind.DateParameter:
				case ParameterValueKind.DateTimeParameter:
					//The min value we decided to use for date and datetime fields is : 1753,1,1,0,0,0
					DateTime defaultMin = new DateTime(1753, 1, 1, 0, 0, 0);
					return !(defaultMin.CompareTo((DateTime)this.MinimumValue) == 0);

				case ParameterValueKind.TimeParameter:
					//The min value we decided to use for time fields is : 1899,12,30,0,0,0
					DateTime defaultMinTime = new DateTime(1899, 12, 30, 0, 0, 0);
					return !(defaultMinTime.CompareTo((DateTime)this.MinimumValue) == 0);

				case ParameterValueKind.NumberParameter:
				case ParameterValueKind.CurrencyParameter:
					// Single.MinValue and Single.MaxValue mark unset numeric limits, so these
					// count as no bound.
					if (Convert.ToSingle(this.MinimumValue) == Single.MinValue)
					{
						return false;
					}
					return true;
							
			}
			return false;
		}

		private bool HasMaxBound()
		{
			//if maximum value is null show the caption without that part
			if (this.MaximumValue == null)
			{
				return false;
			}

			switch (this.ParameterValueType)
			{
				case ParameterValueKind.StringParameter:
					// A maximum length of 65534 is the default marker for strings and is treated
					// as no upper bound.
					if (Convert.ToDecimal(this.MaximumValue) == 65534)
					{
						return false;
					}
					return true;

				case ParameterValueKind.DateParameter:
					//The max value we decided to use for date fields is : 9999,12,12,0,0,0
					DateTime defaultMax = new DateTime(9999, 12, 12, 0, 0, 0);
					return !(defaultMax.CompareTo((DateTime)this.MaximumValue) == 0);

				case ParameterValueKind.TimeParameter:
					//The max value we decided to use for time fields is : "12/30/1899 11:59:59 PM"
					DateTime defaultMaxTime = new DateTime(1899, 12, 30, 23, 59, 59);
					return !(defaultMaxTime.CompareTo((DateTime)this.MaximumValue) == 0);
				
				case ParameterValueKind.DateTimeParameter:
					//The max value we decided to use for datetime fields is : 9999,12,12,23,59,59
					DateTime defaultMaxDateTime = new DateTime(9999, 12, 12, 23, 59, 59);
					return !(defaultMaxDateTime.CompareTo((DateTime)this.MaximumValue) == 0);


				case ParameterValueKind.NumberParameter:
				case ParameterValueKind.CurrencyParameter:
					if (Convert.ToSingle(this.MaximumValue) == Single.MaxValue)
					{
						return false;
					}
					return true;
							
			}

			return false;
		}

		/// <summary>
		/// create the string for the minimum to maximum values
		/// for parameters.
		/// </summary>
		public string GetMinMaxText()
		{

			string minValue = null;
			string maxValue = null;
			string type = null;
			string limitCaption = null;

			switch (this.ParameterValueType)
			{
				case ParameterValueKind.NumberParameter:
					type = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_NUMBER");
					break;
				case ParameterValueKind.TimeParameter:
					type = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_TIME");
					break;
				case ParameterValueKind.DateParameter:
					type = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_DATE");
					break;
				case ParameterValueKind.DateTimeParameter:
					type = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_DATETIME");
					break;
				case ParameterValueKind.CurrencyParameter:
					type = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PT_CURRENCY");
					break;
			}
			bool hasMin = HasMinBound();
			bool hasMax = HasMaxBound();

			//if the type is string, lenght of string is considering. This should be shown 
			//even there is no min or max boundary specified
			if (this.ParameterValueType == ParameterValueKind.StringParameter)
			{
				//For string parameter, we manually set the type to be number. 
				//Since the boundry now refers to allowable characters.
				minValue = FormatParameterValue(this.MinimumValue, ParameterValueKind.NumberParameter);
				maxValue = FormatParameterValue(this.MaximumValue, ParameterValueKind.NumberParameter);

                if (hasMin && hasMax)
                {
                    limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_PROMPT_RANGE_STRING2");
                    limitCaption = string.Format(limitCaption, minValue, maxValue);
                }
                else if (hasMin)
                {
                    limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_STRING_MIN");
                    limitCaption = string.Format(limitCaption, minValue);
                }
                else if (hasMax)
                {
                    limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_STRING_MAX");
                    limitCaption = string.Format(limitCaption, maxValue);
                }
			}
			else
			{
				minValue = FormatParameterValue(this.MinimumValue, this.ParameterValueType);
				maxValue = FormatParameterValue(this.MaximumValue, this.ParameterValueType);
				if (hasMin && hasMax)
				{
					limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_BETWEEN");
					limitCaption = string.Format(limitCaption, type, minValue, maxValue);
				}
				else if (hasMin)
				{
					limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_GREATER_THAN");
					limitCaption = string.Format(limitCaption, type, minValue);
				}
				else if (hasMax)
				{
					limitCaption = CRViewerSys.GetString(LocaleManager.ProductLocale, "IDS_INTERACTIVE_PARAMETERS_LESS_THAN");
					limitCaption = string.Format(limitCaption, type, maxValue);
				}
			}

			// Returns null when neither bound is set, so callers must handle a missing caption.
			return limitCaption;
		}
	}
}
