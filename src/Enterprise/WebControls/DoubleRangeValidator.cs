/*
 * Extends the single-range validator to a second control with its own range, so one validator
 * passes only when both controls' values lie in their ranges, on the server and in the browser.
 * The second range's settings are kept in ViewState under separate keys, with the same defaults as
 * the first: empty strings, and true for the has and include flags. Both ranges share the
 * validator's Type and effective culture. Rendering adds the second set of attributes and switches
 * the client evaluation function to a wrapper that runs the shared single-range function twice.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Reflection;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;



namespace AlraLios.Enterprise.WebControls
{
    /// <summary>
    /// HourlyRangeValidator and PageRangeValidator derive from this and add a server-side rule
    /// relating the two values.
    /// </summary>
    internal class DoubleRangeValidator: SpecificRangeValidator
    {
        /// <summary>
        /// Client name of the two-range wrapper; the evaluationfunction attribute and the
        /// registered script must both use exactly this name.
        /// </summary>
        protected const string DOUBLE_RANGE_VALIDATION_FUNCTION = "DoubleValidatorEvaluateIsValid";
        
        // to ensure client constant matches server constant
        private const string MIN_VALUE_KEY2 = "Min2";
        /// <summary>
        /// ViewState keys for the second range; they differ from the base keys, so both ranges
        /// persist side by side without overwriting each other.
        /// </summary>
        private const string MAX_VALUE_KEY2 = "Max2";
        private const string INCLUDE_MIN_VALUE_KEY2 ="IncludeMin2";
        private const string INCLUDE_MAX_VALUE_KEY2 ="IncludeMax2";
        private const string HAS_MIN_VALUE_KEY2 = "HasMin2";
        private const string HAS_MAX_VALUE_KEY2 = "HasMax2";
        private const string CONTROL_TO_VALIDATE2 = "ControlToValidate2";

        /// <summary>
        /// Second-range lower bound, stored as text and converted with Type only at check time;
        /// empty when never set.
        /// </summary>
        public string MinimumValue2
        {
            get
            {
                object tempObject = this.ViewState[MIN_VALUE_KEY2];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string)tempObject;
            }
            set
            {
                this.ViewState[MIN_VALUE_KEY2] = value;
            }
        }

        /// <summary>
        /// Second-range upper bound, handled the same way as MinimumValue2.
        /// </summary>
        public string MaximumValue2
        {
            get
            {
                object tempObject = this.ViewState[MAX_VALUE_KEY2];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string) tempObject;
            }
            set
            {
                this.ViewState[MAX_VALUE_KEY2] = value;
            }
        }

        /// <summary>
        /// True by default, which compares the second value with &gt;= against its minimum; false
        /// uses &gt;.
        /// </summary>
        public bool IncludeMinimumValue2
        {
            get
            {
                object tempObject = this.ViewState[INCLUDE_MIN_VALUE_KEY2];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[INCLUDE_MIN_VALUE_KEY2] = value;
            }
        }

        /// <summary>
        /// True by default, which compares the second value with &lt;= against its maximum; false
        /// uses &lt;.
        /// </summary>
        public bool IncludeMaximumValue2
        {
            get
            {
                object tempObject = this.ViewState[INCLUDE_MAX_VALUE_KEY2];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool)tempObject;
            }
            set
            {
                this.ViewState[INCLUDE_MAX_VALUE_KEY2] = value;
            }
        }

        /// <summary>
        /// When false, the second minimum is not checked on the server or in the browser; true by
        /// default.
        /// </summary>
        public bool HasMinimumValue2
        {
            get
            {
                object tempObject = this.ViewState[HAS_MIN_VALUE_KEY2];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[HAS_MIN_VALUE_KEY2] = value;
            }
        }

        public bool HasMaximumValue2
        {
            get
            {
                object tempObject = this.ViewState[HAS_MAX_VALUE_KEY2];
                if (tempObject == null)
                    return true; // default
                else
                    return (bool) tempObject;
            }
            set
            {
                this.ViewState[HAS_MAX_VALUE_KEY2] = value;
            }
        }


        /// <summary>
        /// Server ID of the second control; read as-is for server validation and mapped to a
        /// rendered ID for the client.
        /// </summary>
        public string ControlToValidate2 
        {
            get {
                object tempObject = this.ViewState[CONTROL_TO_VALIDATE2];
                if (tempObject == null)
                    return String.Empty;
                else
                    return (string)tempObject;
            }
            set
            {
                this.ViewState[CONTROL_TO_VALIDATE2] = value;
            }
        }

        /// <summary>
        /// The base AddAttributesToRender calls this virtual, so overriding it makes the page
        /// render the two-range wrapper name instead of the single-range one.
        /// </summary>
        protected override void AddEvaluationFunctionToRender(HtmlTextWriter writer) 
        {
            if (RenderUplevel)
                writer.AddAttribute("evaluationfunction", DOUBLE_RANGE_VALIDATION_FUNCTION);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer) 
        {
            // The base adds type, culture-dependent and first-range attributes before the second
            // range is appended here.
            base.AddAttributesToRender(writer);

            if (RenderUplevel)
            {
                // GetControlRenderID maps the server ID to the ID rendered in the page, which the
                // client script uses to find the second control.
                writer.AddAttribute("controltovalidate2", this.GetControlRenderID(this.ControlToValidate2));

                writer.AddAttribute("minimumvalue2", this.MinimumValue2);
                writer.AddAttribute("maximumvalue2", this.MaximumValue2);
                // to add the bool need to convert it to string
                writer.AddAttribute("includeMinimumValue2",this.IncludeMinimumValue2.ToString());
                writer.AddAttribute("includeMaximumValue2",this.IncludeMaximumValue2.ToString());
                writer.AddAttribute("hasMinimumValue2", this.HasMinimumValue2.ToString());
                writer.AddAttribute("hasMaximumValue2", this.HasMaximumValue2.ToString());
            }
        }



        /// <summary>
        /// Stops at the first failure: the base checks the first control, and only if that passes
        /// is the second control checked against the second range with the same Type. Example:
        /// first range 1 to 10 with value 4, second range 0 to 59 with value 75; the first passes,
        /// the second fails, so the result is false.
        /// </summary>
        protected override bool EvaluateIsValid() 
        {
            if (base.EvaluateIsValid() == false)
                return false;

            return SingleRangeCheck(
                this.ControlToValidate2,
                this.HasMinimumValue2,
                this.IncludeMinimumValue2,
                this.MinimumValue2,
                this.HasMaximumValue2,
                this.IncludeMaximumValue2,
                this.MaximumValue2,
                this.Type);
        }

        /// <summary>
        /// Replaces the base wrapper script with one that requires both single-range calls to pass.
        /// The base OnPreRender registers the shared function before calling this. The key suffix
        /// differs from the base's, so each wrapper is registered once per page and both kinds can
        /// coexist.
        /// </summary>
        protected override void RegisterRangeCheckingClientScript() 
        {
            String key = Assembly.GetExecutingAssembly().FullName + "DOUBLE_RANGE_VALIDATOR";

            if (!Page.IsClientScriptBlockRegistered(key)) 
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<script language=\"javascript\">\n");
                sb.Append("<!--\n");
                sb.AppendFormat("function {0}(val)\n", DOUBLE_RANGE_VALIDATION_FUNCTION);
                sb.Append("{\n");
                sb.Append("   if (!");
                sb.Append(SINGLE_RANGE_VALIDATION_FUNCTION);
                sb.Append("(val, val.controltovalidate, val.hasMinimumValue, val.includeMinimumValue, val.minimumvalue, val.hasMaximumValue, val.includeMaximumValue, val.maximumvalue)");
                sb.Append(") return false;\n");
                sb.Append("   if (!");
                sb.Append(SINGLE_RANGE_VALIDATION_FUNCTION);
                // The second call reads the attributes with the 2 suffix written by
                // AddAttributesToRender; renaming either side breaks the client check.
                sb.Append("(val, val.controltovalidate2, val.hasMinimumValue2, val.includeMinimumValue2, val.minimumvalue2, val.hasMaximumValue2, val.includeMaximumValue2, val.maximumvalue2)");
                sb.Append(") return false;\n");
                sb.Append("    return true;\n");
                sb.Append("}\n");
                sb.Append("// -->\n");
                sb.Append("</script>");

                Page.RegisterClientScriptBlock(key, sb.ToString());
            }
        }        
    }
}
