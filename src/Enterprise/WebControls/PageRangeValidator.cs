/*
 * Two-field validator that, after both inherited range checks pass on the server, also rejects a
 * start value greater than the end; in the browser only the inherited two-range check runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using AlraLios.Enterprise;
using AlraLios.Enterprise.Desktop;


namespace AlraLios.Enterprise.WebControls
{
    internal class PageRangeValidator: DoubleRangeValidator
    {
        public PageRangeValidator()
        {
        }

        protected override bool EvaluateIsValid() 
        {
            if (base.EvaluateIsValid() == false)
                return false;

            string controlValue = base.GetControlValidationValue(this.ControlToValidate);
            string controlValue2 = base.GetControlValidationValue(this.ControlToValidate2);

            int startPage = System.Convert.ToInt32(controlValue);
            int endPage = System.Convert.ToInt32(controlValue2);

            // Equal values pass: a start and end of 3 and 3 is valid, while 5 and 2 is not.
            if (startPage > endPage)
                return false;

            return true;
        }
    }
}
