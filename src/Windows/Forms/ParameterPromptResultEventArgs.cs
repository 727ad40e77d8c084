/*
 * Signature for handlers given a sender and its ParameterPromptResultEventArgs.
 */
namespace AlraLios.Windows.Forms
{
	using AlraLios.Shared;

	public delegate void ParameterPromptResultEventHandler(object sender, ParameterPromptResultEventArgs e);
}
