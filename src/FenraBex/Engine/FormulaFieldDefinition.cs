using System;
using AlraLios.ReportAppServer.Controllers;
using AlraLios.ReportAppServer.DataDefModel;

namespace AlraLios.FenraBex.Engine
{
	/// <summary>
	/// A placeholder for a field whose value is calculated by FenraBex
	/// </summary>
    [System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    System.Web.AspNetHostingPermissionAttribute(System.Security.Permissions.SecurityAction.InheritanceDemand, Level = System.Web.AspNetHostingPermissionLevel.Minimal),
    CLSCompliant(true)]
    public class FormulaFieldDefinition : FieldDefinition
	{
		internal FormulaFieldDefinition()
		{
		}

		private ISCRFormulaField RasFormulaField
		{
			get
			{ 
			return ((ISCRFormulaField)RasObject); 
			}
		}

		/// <summary>
		/// The formula for the formula field, in Crystal syntax.
		/// </summary>
		public virtual string Text 
		{
			get 
			{
				return RasFormulaField.Text;
			}
			set 
			{
				// The stored field is never edited in place; a deep copy gets the new text and the
				// controller swaps it in, so the change goes through the document.
				FormulaField clone = (FormulaField)RasFormulaField.Clone(true);
				clone.Text = value;
                ((ISCRFormulaFieldController)RasDocument.DataDefController.FormulaFieldController).Modify(RasObject, clone);
			}
		}

		/// <summary>
		/// Determines whether the formula is syntactically valid
		/// </summary>
		/// <param name="errString">Error string</param>
		/// <returns>True for success, false for failure</returns>
		public virtual bool Check(ref string errString)
		{
            // An error string that is null or empty counts as a passing check; any other text is
            // the syntax error.
            errString = ((ISCRFormulaFieldController)RasDocument.DataDefController.FormulaFieldController).Check((FormulaField)RasObject);
			return ((errString == null) || (errString.Length == 0));
		}
	}
}
