/*
 * Gives typed, read-only access to SpecialVarFieldDefinition items held in the base collection, by
 * field name or by position.
 */
using System.Collections;

namespace AlraLios.FenraBex.Engine
{
    public partial class SpecialVarFieldDefinitions : SCRCollection
    {
        /// <summary>
        /// Each enumeration gets a fresh collection built over the same special fields.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            // Enumeration is passed straight to the base collection.
            return base.GetEnumerator();
        }

        public virtual SpecialVarFieldDefinition this[string fieldName]
        {
            get
            {
                // The base result is cast, so a stored item of another type throws
                // InvalidCastException here.
                return (SpecialVarFieldDefinition)base.InternalGetItem(fieldName);
            }
        }

        public virtual SpecialVarFieldDefinition this[int index]
        {
            get
            {
                // Lookup by position uses the same base storage and cast as lookup by name.
                return (SpecialVarFieldDefinition)base.InternalGetItem(index);
            }
        }
    }
}
