/*
 * Builds a submit button inside a given table cell from SubmitButtonProps, with a fixed ID and
 * command name, and applies the props' visibility, alignment and text.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using AlraLios.Enterprise.WebControls.Utils;

namespace AlraLios.Enterprise.WebControls
{
	internal class ActionUIGenerator
	{
		internal const string SUBMIT_BUTTON_ID = "SubmitButton";
		internal const string SUBMIT_COMMAND_NAME = "Submit";

		internal static void GenerateActionUI(SubmitButtonProps submitButtonProps, TableCell cell)
		{
			IButton actionButton = WebUtils.CreateButton(submitButtonProps, ActionUIGenerator.SUBMIT_BUTTON_ID);
			actionButton.CommandName = ActionUIGenerator.SUBMIT_COMMAND_NAME;
			actionButton.Visible = submitButtonProps.Visible;
			cell.HorizontalAlign = submitButtonProps.Alignment;
			cell.Controls.Add(actionButton as Control);
			// Text is set after the button joins the cell, and the same fixed ID is passed, so the
			// text reaches the button just added.
			WebUtils.SetControlText(cell, ActionUIGenerator.SUBMIT_BUTTON_ID, submitButtonProps.Text);
		}
	}
}
