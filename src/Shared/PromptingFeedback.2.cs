/*
 * Declares an abstract contract for cloneable prompting feedback with a context handle.
 */
namespace AlraLios.Shared
{
    public abstract class PromptingFeedback
    {
        public abstract string ContextHandle { get; set; }
        public abstract string Format { get; }
        public abstract object Clone();
    }
}
