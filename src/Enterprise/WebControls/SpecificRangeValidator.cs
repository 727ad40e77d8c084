/*
 * Range validator built on BaseCompareValidator that checks one control's value against an
 * optional minimum and maximum, each inclusive or exclusive, on the server and in the browser.
 * Settings live in ViewState, with empty strings and true as defaults. On the server
 * EvaluateIsValid passes them to SingleRangeCheck, which compares under the culture named by
 * EffectiveCultureName and then restores the thread culture. For uplevel rendering
 * AddAttributesToRender writes the settings as attributes, and OnPreRender registers a shared
 * single-range script followed by a per-class wrapper that subclasses override to chain further
 * checks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Reflection;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;
using AlraLios.Enterprise.Utils;

namespace AlraLios.Enterprise.WebControls
{
    using Utilities = AlraLios.Enterprise.Utils.Utilities;
    /// <summary>
    /// Subclasses reuse SingleRangeCheck and override AddEvaluationFunctionToRender and
    /// RegisterRangeCheckingClientScript, so the rendered evaluationfunction names their own
    /// wrapper.
    /// </summary>
    internal class SpecificRangeValidator : BaseCompareValidator
    {
        /// <summary>
        /// Name of the shared client function that checks one control against one range; subclasses
        /// use it in their wrapper scripts, so its spelling must stay identical everywhere it is
        /// emitted.
        /// </summary>
        protected const string SINGLE_RANGE_VALIDATION_FUNCTION = "SingleRangeValidatorEvaludateIsValid";

        // to ensure client constant matches server constant
        private const string EFFECTIVECULTURE_KEY = "SpecificRangeValidatorEffectiveCulture";
        /// <summary>
        /// ViewState keys for the range settings; DoubleRangeValidator uses different keys for its
        /// second range, so the two sets do not overwrite each other.
        /// </summary>
        private const string MIN_VALUE_KEY = "Min";
        private const string MAX_VALUE_KEY = "Max";
        private const string INCLUDE_MIN_VALUE_KEY ="IncludeMin";
        private const string INCLUDE_MAX_VALUE_KEY ="IncludeMax";
        private const string HAS_MIN_VALUE_KEY = "HasMin";
        private const string HAS_MAX_VALUE_KEY = "HasMax";

        /// <summary>
        /// Name of the wrapper this class renders as evaluationfunction; the script built in
        /// RegisterRangeCheckingClientScript defines a function with this name.
        /// </summary>
        private const string SPECIFIC_RANGE_VALIDATION_FUNCTION = "SpecificRangeValidatorEvaluateIsValid";

        /// <summary>
        /// Culture name applied while rendering base attributes and converting values; empty by
        /// default. When Utilities.GetCultureInfoFromName returns null for it, the thread's current
        /// culture stays in force.
        /// </summary>
        public string EffectiveCultureName
        {
            get
            {
                object tempObject = this.ViewState[EFFECTIVECULTURE_KEY];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string) tempObject;
            }
            set
            {
                this.ViewState[EFFECTIVECULTURE_KEY] = value;
            }
        }

        /// <summary>
        /// Lower bound stored as text and converted with the validator's Type only at check time;
        /// empty when never set.
        /// </summary>
        public string MinimumValue
        {
            get
            {
                object tempObject = this.ViewState[MIN_VALUE_KEY];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string)tempObject;
            }
            set
            {
                this.ViewState[MIN_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// Upper bound, handled the same way as MinimumValue.
        /// </summary>
        public string MaximumValue
        {
            get
            {
                object tempObject = this.ViewState[MAX_VALUE_KEY];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string) tempObject;
            }
            set
            {
                this.ViewState[MAX_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// True by default, which compares with &gt;= against the minimum; false uses &gt;.
        /// </summary>
        public bool IncludeMinimumValue
        {
            get
            {
                object tempObject = this.ViewState[INCLUDE_MIN_VALUE_KEY];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[INCLUDE_MIN_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// True by default, which compares with &lt;= against the maximum; false uses &lt;.
        /// </summary>
        public bool IncludeMaximumValue
        {
            get
            {
                object tempObject = this.ViewState[INCLUDE_MAX_VALUE_KEY];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[INCLUDE_MAX_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// When false, the minimum is skipped on both server and client; true by default.
        /// </summary>
        public bool HasMinimumValue
        {
            get
            {
                object tempObject = this.ViewState[HAS_MIN_VALUE_KEY];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[HAS_MIN_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// When false, the maximum is skipped on both server and client; true by default.
        /// </summary>
        public bool HasMaximumValue
        {
            get
            {
                object tempObject = this.ViewState[HAS_MAX_VALUE_KEY];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[HAS_MAX_VALUE_KEY] = value;
            }
        }

        /// <summary>
        /// Adds evaluationfunction only for uplevel rendering. It is virtual because
        /// AddAttributesToRender calls it, letting a subclass name its own wrapper function.
        /// </summary>
        protected virtual void AddEvaluationFunctionToRender(HtmlTextWriter writer)
        {
            if (RenderUplevel)
                writer.AddAttribute("evaluationfunction", SPECIFIC_RANGE_VALIDATION_FUNCTION);
        }

        /// <summary>
        /// Renders base attributes under the effective culture, restores the thread culture, then
        /// for uplevel rendering adds the evaluation function and the range settings. Example: with
        /// defaults the four flags render as True, which the client script lowercases before
        /// comparing with true.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer) 
        {
            // if the effective culture is different from the toplevel culture, set it to the
            // effective culture to get the errors
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo newCulture = Utilities.GetCultureInfoFromName(EffectiveCultureName);
            if(newCulture != null)
                Thread.CurrentThread.CurrentCulture = newCulture;
            
            // The base writes culture-dependent format attributes, so it must run between the
            // culture switch and the restore.
            base.AddAttributesToRender(writer);
            
            // Restoring right after base rendering keeps the switched culture from lasting beyond
            // this call.
            Thread.CurrentThread.CurrentCulture = currentCulture;
            // End culture setup


            if (RenderUplevel) 
            {
                // Virtual call; in DoubleRangeValidator this writes that class's wrapper name
                // instead of this class's.
                this.AddEvaluationFunctionToRender(writer);
    
                // These attribute names must match the properties the client wrapper reads from
                // val, such as val.minimumvalue.
                writer.AddAttribute("minimumvalue", MinimumValue);
                writer.AddAttribute("maximumvalue", MaximumValue);
                // to add the bool need to convert it to string
                writer.AddAttribute("includeMinimumValue",IncludeMinimumValue.ToString());
                writer.AddAttribute("includeMaximumValue",IncludeMaximumValue.ToString());
                writer.AddAttribute("hasMinimumValue", HasMinimumValue.ToString());
                writer.AddAttribute("hasMaximumValue", HasMaximumValue.ToString());
            }
        }

        /// <summary>
        /// Returning true without calling the base skips the base check that ControlToValidate
        /// names a usable control.
        /// </summary>
        protected override bool ControlPropertiesValid()
        {
            // In order to properly support inserting in tags, ControlPropertiesValid 
            // has to return TRUE always.
            return true;
        }

        /// <summary>
        /// Server-side check of one control against one range, shared by EvaluateIsValid here and
        /// in DoubleRangeValidator. Blank or whitespace input fails. Otherwise each enabled bound
        /// is compared under the effective culture; conversion errors count as failure, and finally
        /// restores the thread culture on every path after the switch. Example: value 5, minimum 1
        /// inclusive, maximum 5 exclusive; 5 &gt;= 1 passes, 5 &lt; 5 fails, so the result is
        /// false.
        /// </summary>
        protected bool SingleRangeCheck(string controlToValue, 
                                        bool hasMinimumValue,
                                        bool includeMinimumValue, 
                                        string minimumValue,
                                        bool hasMaximumValue,
                                        bool includeMaximumValue, 
                                        string maximumValue,
                                        ValidationDataType type)
        {
            // から文字をチェック
            string controlValue = base.GetControlValidationValue(controlToValue);
            // Whitespace-only input counts as empty, so a blank field fails this validator on its
            // own.
            if (controlValue.Trim().Length == 0)
                return false;
            
            // set the current culture to the effective culture before we 
            // do the conversion.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            // The culture switch comes after the blank check, so that early return has nothing to
            // restore.
            CultureInfo newCulture = Utilities.GetCultureInfoFromName(EffectiveCultureName);
            if(newCulture != null)
                Thread.CurrentThread.CurrentCulture = newCulture;
            
            // try to conver the value
            try 
            {
                // Inclusive picks GreaterThanEqual, otherwise GreaterThan; the minimum is
                // consulted only when hasMinimumValue is true.
                if( (hasMinimumValue == true) && 
                    (Compare(controlValue, minimumValue, (includeMinimumValue ? ValidationCompareOperator.GreaterThanEqual : ValidationCompareOperator.GreaterThan), type) == false))
                    return false;
                    
                // Inclusive picks LessThanEqual, otherwise LessThan; the maximum is consulted only
                // when hasMaximumValue is true.
                if( (hasMaximumValue == true) && 
                    (Compare(controlValue, maximumValue, (includeMaximumValue ? ValidationCompareOperator.LessThanEqual : ValidationCompareOperator.LessThan), type) == false))
                    return false;
    
            } 
            catch (FormatException)
            {
                // A value that cannot be converted counts as out of range; finally still restores
                // the culture after this return.
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            finally
            {
                // restore back to the original culture            
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
            
            // Reached only when every enabled bound passed.
            return true;
        }

        /// <summary>
        /// Checks ControlToValidate against the first range using the validator's Type; subclasses
        /// call this first and then add their own checks.
        /// </summary>
        protected override bool EvaluateIsValid() 
        {
            return SingleRangeCheck(  ControlToValidate, 
                                      HasMinimumValue,
                                      IncludeMinimumValue,
                                      MinimumValue, 
                                      HasMaximumValue,    
                                      IncludeMaximumValue,
                                      MaximumValue, 
                                      Type);
        }   


        /// <summary>
        /// Registers the wrapper named by SPECIFIC_RANGE_VALIDATION_FUNCTION, which forwards the
        /// rendered attributes to the shared single-range function. The key joins the assembly full
        /// name and a fixed suffix, so the block is emitted once per page however many validators
        /// there are. Subclasses override this with their own key and wrapper.
        /// </summary>
        protected virtual void RegisterRangeCheckingClientScript() 
        {
            String key = Assembly.GetExecutingAssembly().FullName + "SPECIFIC_RANGE_VALIDATOR";

            if (!Page.IsClientScriptBlockRegistered(key)) 
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script language=\"javascript\">\n");
                sb.Append("<!--\n");
                sb.AppendFormat("function {0}(val)\n", SPECIFIC_RANGE_VALIDATION_FUNCTION);
                sb.Append("{\n");
                sb.Append("   if (!");
                sb.Append(SINGLE_RANGE_VALIDATION_FUNCTION);
                // Argument order must match the shared function's parameters: control,
                // has-minimum, include-minimum, minimum, has-maximum, include-maximum, maximum.
                sb.Append("(val, val.controltovalidate, val.hasMinimumValue, val.includeMinimumValue, val.minimumvalue, val.hasMaximumValue, val.includeMaximumValue, val.maximumvalue)");
                sb.Append(") return false;\n");
                sb.Append("    return true;\n");
                sb.Append("}\n");
                sb.Append("// -->\n");
                sb.Append("</script>");

                Page.RegisterClientScriptBlock(key, sb.ToString());
            }
        }        

        /// <summary>
        /// For downlevel rendering no script is registered. Otherwise the shared single-range
        /// function is registered once per page, then the per-class wrapper.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
                    
    
            if (!RenderUplevel)
                return;

            // Key for the shared function, separate from the wrapper keys, so a page using both
            // validator kinds emits the function once.
            String rangeFunctionName = Assembly.GetExecutingAssembly().FullName + "SINGLE_RANGE_VALIDATOR";

            if (!Page.IsClientScriptBlockRegistered(rangeFunctionName))
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script language=\"javascript\">\n");
                sb.Append("<!--\n");

                sb.AppendFormat("function {0}(val, control, hasMinimumValue, includeMinimumValue, minimumvalue, hasMaximumValue, includeMaximumValue, maximumvalue)\n", SINGLE_RANGE_VALIDATION_FUNCTION);

                sb.Append("{                                                                                        \n");
                // Like the server, the generated function returns false for blank input;
                // ValidatorGetValue, ValidatorTrim and ValidatorCompare come from the ASP.NET
                // client validation script.
                sb.Append("    var value = ValidatorGetValue(control);                                \n");
                sb.Append("    if (ValidatorTrim(value).length == 0) return false;                                   \n");

                // Flags arrive as rendered strings such as True, so they are lowercased before
                // comparing with true.
                sb.Append("    if (hasMinimumValue.toLowerCase() == \"true\")                                                             \n");
                sb.Append("    {                                                                                    \n");
                sb.Append("        if (includeMinimumValue.toLowerCase() == \"true\")                                                     \n");
                sb.Append("        {                                                                                \n");
                sb.Append("            if (!ValidatorCompare(value, minimumvalue, \"GreaterThanEqual\", val))   \n");
                sb.Append("            {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("\t\t\t\t\treturn false;                                                           \n");
                sb.Append("            }\t\t                                                                    \n");
                sb.Append("        }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("        else\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t    \n");
                sb.Append("        {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t    \n");
                sb.Append("            if (!ValidatorCompare(value, minimumvalue, \"GreaterThan\", val))\t\t\n");
                sb.Append("            {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("                 return false;\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("            }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("        }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("\t   }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");

                // The upper bound mirrors the lower: LessThanEqual when inclusive, LessThan
                // otherwise.
                sb.Append("    if (hasMaximumValue.toLowerCase() == \"true\")                                                             \n");
                sb.Append("    {                                                                                    \n");
                sb.Append("        if (includeMaximumValue.toLowerCase() == \"true\")                                                     \n");
                sb.Append("        {                                                                                \n");
                sb.Append("            if (!ValidatorCompare(value, maximumvalue, \"LessThanEqual\", val))      \n");
                sb.Append("            {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("\t\t\t\t\treturn false;                                                           \n");
                sb.Append("            }\t\t                                                                    \n");
                sb.Append("        }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("        else\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t    \n");
                sb.Append("        {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t    \n");
                sb.Append("            if (!ValidatorCompare(value, maximumvalue, \"LessThan\", val))\t\t    \n");
                sb.Append("            {\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("                 return false;\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("            }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("        }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("\t   }\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");

                sb.Append("    return true;\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\n");
                sb.Append("}\n");

                sb.Append("// -->\n");
                sb.Append("</script>");
                Page.RegisterClientScriptBlock(rangeFunctionName, sb.ToString());
            }

            // call the method to add author's script block after the system script block
            RegisterRangeCheckingClientScript();
        }
    }
}
