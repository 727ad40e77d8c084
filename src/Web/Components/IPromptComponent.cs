using System;

namespace AlraLios.Web.Components
{
    /// <summary>
    /// A prompt component renders its own HTML and may absorb errors raised while prompting data is
    /// built.
    /// </summary>
    internal interface IPromptComponent : IComponent
    {
        /// <summary>
        /// True when the component is shown in the advanced dialog rather than inline.
        /// </summary>
        Boolean IsDisplayedInAdvanceDialog
        {
            get;
        }


        /// <summary>
        /// Generate the HTML of the component.
        /// </summary>
        /// <returns></returns>
        String GetHTML();

        /// <summary>
        /// Determine if we actually need the interactive prompting data.
        /// </summary>
        Boolean NeedsInteractivePromptData
        {
            // Lets the caller skip gathering interactive prompt data when no component needs it.
            get;
        }

        /// <summary>
        /// If an exception is thrown while generating prompting data,
        /// the exception is given to each component.  The component can decide
        /// if it can handle the exception, e.g. just swallow it, or
        /// if it cannot handle it.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        Boolean HandleException(System.Exception e);
    }
}
