/*
 * Value type bundling a hyperlink with a section number, object index and TwipRect, with public
 * mutable fields.
 */
using System.Xml.Serialization;

namespace AlraLios.Shared
{
    public struct EmbeddedHTMLTag
    {
        #region member variables
        public int Section;
        public int ObjectIndex;
        public TwipRect Rect;
        public string Hyperlink;
        #endregion member variables

        #region constructors
        /// <summary>
        /// Copies each argument into its field; a default-constructed instance instead has zero
        /// ints and a null Hyperlink.
        /// </summary>
        public EmbeddedHTMLTag (int section, int objectIndex, TwipRect rect, string hyperlink)
        {
            this.Section = section;
            this.ObjectIndex = objectIndex;
            this.Rect = rect;
            this.Hyperlink = hyperlink;
        }
        #endregion constructors
    }
}
