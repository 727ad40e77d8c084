/*
 * Attributes that turn resource IDs into strings from ResourceManager, either on construction or
 * when the category is read: a default string value used by the designer helpers, a description
 * and a category.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace AlraLios.Enterprise
{
    [AttributeUsage(AttributeTargets.Property),EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class LocalizedDefaultStringValueAttribute : Attribute
    {
        public string Value {
            get { return _value; }
        }

        private string _value = null;

        private LocalizedDefaultStringValueAttribute() {
        }

        public LocalizedDefaultStringValueAttribute(string id) {
            _value =  id;
            // A null or empty id is kept as the value with no lookup.
            if (id != null && id.Length > 0) {
                String text = ResourceManager.GetString(id);
                _value = text;
            }
        }
    }

    [AttributeUsage(AttributeTargets.All),EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
		public LocalizedDescriptionAttribute()
        {
        }

		public LocalizedDescriptionAttribute( string id )
        {
            string text = ResourceManager.GetString(id);
			base.DescriptionValue = text;
        }

        public override object TypeId
        {
            // Reporting the base attribute type as TypeId makes attribute merging treat this as a
            // plain DescriptionAttribute, so the two replace each other rather than both being
            // kept.
            get { return typeof(DescriptionAttribute); }
        }
	}

    [AttributeUsage(AttributeTargets.All),EditorBrowsable(EditorBrowsableState.Never)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
		public LocalizedCategoryAttribute( string id ) : base( id )
        {
        }

		protected override string GetLocalizedString( string id )
        {
            string text = ResourceManager.GetString(id);

			// Falls back to the base category lookup when the resource has no string for this id.
			if ( text == null )
				return base.GetLocalizedString( id );

			return text;
        }

        public override object TypeId
        {
            // Same TypeId scheme as the description attribute, here for CategoryAttribute.
            get { return typeof(CategoryAttribute); }
        }
	}
}
