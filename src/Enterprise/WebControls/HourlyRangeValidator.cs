/*
 * Two-field validator that, after both inherited range checks pass on the server, also rejects the
 * pair when both values read zero; in the browser only the inherited two-range check runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.WebControls
{
    internal class HourlyRangeValidator: DoubleRangeValidator
    {
        public HourlyRangeValidator()
        {
        }

        protected override bool EvaluateIsValid() 
        {
            if (base.EvaluateIsValid() == false)
                return false;

            string controlValue = base.GetControlValidationValue(this.ControlToValidate);
            string controlValue2 = base.GetControlValidationValue(this.ControlToValidate2);

            // Both values passed their base checks, so neither is blank when converted here.
            int hour = System.Convert.ToInt32(controlValue);
            int minute = System.Convert.ToInt32(controlValue2);

            if (hour == 0 && minute == 0)
                return false;

            return true;
        }
    }
}
