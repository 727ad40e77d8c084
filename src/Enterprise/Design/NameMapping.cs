/*
 * Pairs an ID with a display name, and supplies a singleton comparer that orders DictionaryEntry
 * objects by their Value. Through the non-generic IComparer the comparer also sorts mixed lists,
 * ranking nulls first, other objects next and entries last.
 */
using System.Collections;

namespace AlraLios.Enterprise.Design
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class NameMapping
    {
        private string _id;
        /// <summary>
        /// Gets the ID for this NameMapping.
        /// </summary>
        public string ID
        {
            get {return _id;}
        }

        private string _name;
        /// <summary>
        /// Gets the localized name for this NameMapping.
        /// </summary>
        public string Name
        {
            get {return _name;} 
        }

        public NameMapping(string id, string name)
        {
            _id = id;
            _name = name;
        }

        /// <summary>
        /// Creates a NameMapping for a field by itself.
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <returns></returns>
        public static NameMapping CreateField(string fieldKey)
        {
            return new NameMapping(fieldKey, AlraLios.Enterprise.Utils.Utilities.ItemPropertyFromField(fieldKey));
        }
    }

    /// <summary>
    /// Compares two DictionaryEntry by their values.  
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public sealed class DictionaryEntryValueComparer : IComparer
    {
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static DictionaryEntryValueComparer Default{
			get{ return _singleton; }
		}

        private static DictionaryEntryValueComparer _singleton = new DictionaryEntryValueComparer();
		/// <summary>
		/// Comparer.Default is read once here, so string comparisons use whichever culture was
		/// current when this class was initialized.
		/// </summary>
		private static System.Collections.Comparer _comparer = System.Collections.Comparer.Default;

		private DictionaryEntryValueComparer()
        {}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public int Compare(DictionaryEntry x, DictionaryEntry y)
        {
            // Orders by Value alone: entries ("b", 1) and ("a", 2) give a negative result since 1
            // < 2, and keys never take part.
            return _comparer.Compare( x.Value, y.Value );
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int IComparer.Compare(object x, object y)
        {
            // Reference equality only; boxed DictionaryEntry arguments are distinct objects and
            // fall through to the value comparison.
            if ( x == y ) return 0;
            
            if ( x == null )
                return -1;

            if ( y == null )
                return 1;

            // A DictionaryEntry sorts after any non-entry, and two non-entries are compared
            // directly with the default comparer.
            if ( x is DictionaryEntry )
            {
                if ( !(y is DictionaryEntry) )
                    return 1;
            }
            else if ( y is DictionaryEntry )
            {
                return -1;
            }
            else
                return _comparer.Compare( x, y );

            return Compare((DictionaryEntry)x, (DictionaryEntry)y);
        }
    }
}
