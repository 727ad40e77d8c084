/*
 * Declares an abstract contract for cloneable prompting render options carrying a format and
 * locale settings.
 */
namespace AlraLios.Shared
{
    public abstract class PromptingRenderOption
    {
        public abstract object Clone( );
        public abstract string Format {get;}
        public abstract int LocaleID {get; set;}
        public abstract int PreferredViewingLocale {get; set;}
    }
}
