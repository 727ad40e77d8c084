/*
 * Exposes the numeric format of a field object (currency symbol, decimal places, leading zero,
 * negative style and rounding) as read/write properties. Getters read the current format,
 * converting enum values through FormatConverter. Setters deep-clone the underlying field object,
 * change that one setting on the clone and pass the clone to Modify, rather than writing to the
 * current object.
 */
using AlraLios.ReportAppServer.ReportDefModel;
using AlraLios.FenraBex.Engine.Migration;

using ISCRFieldFormat = AlraLios.ReportAppServer.ReportDefModel.ISCRFieldFormat;
using ISCRFieldObject = AlraLios.ReportAppServer.ReportDefModel.ISCRFieldObject;
using ISCRNumericFieldFormat = AlraLios.ReportAppServer.ReportDefModel.ISCRNumericFieldFormat;
using System.Web;
using System.Security.Permissions;

namespace AlraLios.FenraBex.Engine
{
    /// <summary>
    /// Callers and subclasses must hold at least Minimal ASP.NET hosting permission, checked at
    /// link time and on inheritance.
    /// </summary>
    [AspNetHostingPermission(SecurityAction.LinkDemand,
        Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand,
        Level = AspNetHostingPermissionLevel.Minimal)]
    public class NumericFieldFormat : ReportObjectProperty
    {  
        #region ReportObjectProperty Members

        protected override object RasProperty
        {
            get
            {
                // Casts the report object to ISCRFieldObject, so this property works only for
                // field objects; any other object type gives an InvalidCastException.
                return ((ISCRFieldObject) RasReportObject).FieldFormat.NumericFormat;
            }
        }

        #endregion

        internal NumericFieldFormat()
		{
		}
        
        /// <summary>
        /// Returns RasObject cast to the numeric format interface; the cast fails if RasObject is
        /// any other type.
        /// </summary>
        private ISCRNumericFieldFormat RasNumericFieldFormat
        {
            get 
            { 
                return (ISCRNumericFieldFormat)this.RasObject; 
            }
        }

        public virtual AlraLios.Shared.CurrencySymbolFormat CurrencySymbolFormat
        {
            get 
            {
                return FormatConverter.EROMCurrencySymbolTypeToDNETCurrencySymbolFormat(this.RasNumericFieldFormat.CurrencySymbolFormat);
            }
            
            set 
            {
                // Clone(true) makes a deep copy, so the change is made on the copy and applied in
                // one step through Modify.
                ISCRFieldObject clone = (ISCRFieldObject) RasReportObject.Clone(true);
                clone.FieldFormat.NumericFormat.CurrencySymbolFormat = FormatConverter.DNETCurrencySymbolFormatToEROMCurrencySymbolType(value);
                this.Modify(clone);
            }
        }
        
        public virtual short DecimalPlaces
        {
            get 
            { 
                // NDecimalPlaces is read as an int and narrowed to short here; the setter widens
                // the value back to int.
                return (short) this.RasNumericFieldFormat.NDecimalPlaces;
            }

            set 
            { 
                ISCRFieldObject clone = (ISCRFieldObject) RasReportObject.Clone(true);
                clone.FieldFormat.NumericFormat.NDecimalPlaces = (int)value;
                this.Modify(clone);
            }
        }


        public virtual bool EnableUseLeadingZero
        {
            get 
            { 
                return this.RasNumericFieldFormat.EnableUseLeadZero;
            }

            set 
            { 
                ISCRFieldObject clone = (ISCRFieldObject) RasReportObject.Clone(true);
                clone.FieldFormat.NumericFormat.EnableUseLeadZero = value;
                this.Modify(clone);
            }
        }


        public virtual AlraLios.Shared.NegativeFormat NegativeFormat
        {
            get 
            { 
                return FormatConverter.EROMNegativeTypeToDNETNegativeFormat(this.RasNumericFieldFormat.NegativeFormat);
            }

            set 
            { 
                ISCRFieldObject clone = (ISCRFieldObject) RasReportObject.Clone(true);
                clone.FieldFormat.NumericFormat.NegativeFormat = FormatConverter.DNETNegativeFormatToEROMNegativeType(value);
                this.Modify(clone);
            }
        }

        public virtual AlraLios.Shared.RoundingFormat RoundingFormat
        {
            get 
            { 
                return FormatConverter.EROMRoundingTypeToDNETRoundingFormat(this.RasNumericFieldFormat.RoundingFormat);
            }

            set 
            { 
                ISCRFieldObject clone = (ISCRFieldObject) RasReportObject.Clone(true);
                clone.FieldFormat.NumericFormat.RoundingFormat = FormatConverter.DNETRoundingFormatToEROMRoundingType(value);
                this.Modify(clone);
            }
        }
    }
}
