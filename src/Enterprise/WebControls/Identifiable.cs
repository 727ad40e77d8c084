namespace AlraLios.Enterprise.WebControls
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.Design;
	
	using AlraLios.Enterprise;
	using AlraLios.Enterprise.WebControls.Design;

	/// <summary>
	/// Because so many other classes need a simple identifier, this class
	/// is added as a base class.
	/// </summary>
	[DesignerAttribute(typeof(BaseComponentDesigner))]
	[ToolboxItem(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class Identifiable : Component, IIdentifiable
	{
		// Not to be accessible from the interface; internal access only.
		internal string ID
		{
			get { return _id; }
			set { _id = value; }
		}

		// Backing store for ID property.
		private string _id			= null;



		// Explicit default constructor...
		internal Identifiable() : base()
		{}

		// Only allow creation with an ID
		internal Identifiable(string id) : this()
		{
			// An ID given to this constructor must be non-empty. The default constructor and the
			// setter still allow null.
			if (id == null || id.Length <= 0)
				throw new ArgumentException("ID must be present.", "id");

			_id = id;
		}

		#region Implements IIdentifiable.  Just returns internal properties

		/// <summary>
		/// The interface members pass through to the internal property, so setting through the
		/// interface skips the non-empty check.
		/// </summary>
		string IIdentifiable.ID
		{
			get { return ID; }
			set { ID = value; }
		}

		#endregion

	}
}
