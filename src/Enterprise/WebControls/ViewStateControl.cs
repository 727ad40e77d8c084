namespace AlraLios.Enterprise.WebControls
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	using AlraLios.Enterprise.Utils;

	/// <summary>
	/// This class is used to store static non-state viewstate that must be
	/// persisted to the client when another control's ViewState is
	/// not allowed to be persisted.
	/// </summary>
	internal class ViewStateControl : Control
	{
		// Support the ability to force a control to be persisted even if
		// its commands and events do not fire.
		private const string FORCE_LIFE_CYCLE_PREFIX = "_force_";

		// event for deserializing demarcation
		public event EventHandler Deserializing;

		// event for deserializing completion
		public event EventHandler Deserialized;

		// event for serializing demarcation
		public event EventHandler Serializing;

		// event for serializing completion
		public event EventHandler Serialized;

		/// <summary>
		/// Exposes the control's view state.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new StateBag ViewState
		{
			get { return base.ViewState; }
		}

		
		/// <summary>
		/// Private/internal to stop incorrect construction outside of the assembly, and inside
		/// without an ID; derived types can accept an ID to make these types, but this path
		/// should be used as a convenience instead.
		/// </summary>
		private ViewStateControl() : base()
		{
		}

		/// <summary>
		/// Construct this class with a specified ID.  This allows the control to be persisted
		/// externally.  ViewState will be constructed by the platform using the ID.
		/// </summary>
		/// <param name="id">
		/// Non-unique control ID.
		/// </param>
		/// <param name="contextControl">
		/// The control that owns this control; the control the control lifecycle events use
		/// to broadcast to this control.
		/// </param>
		/// <param name="forceLifeCycle">
		/// Whether or not to persist the control even if its events and commands do not fire.
		/// </param>
		/// <exception cref="NullReferenceException">
		/// Thrown if contextControl := <b>null</b>.
		/// </exception>
		/// <exception cref="System.ArgumentException">
		/// Thrown if the ID for the control is not unique within the control hierarchy.
		/// </exception>
		public ViewStateControl(string id, Control contextControl,
									bool forceLifeCycle) : this()
		{
			// ID must be set before the control joins the tree, because ViewState is looked up by
			// this ID.
			ID = id;

			// not sure how else to get the control to load ViewState
			contextControl.Controls.Add(this);

			// needed to ensure postback identification for our control
			if (Page != null)
				Page.RegisterViewStateHandler();

			// This stores a marker under "_force_" plus the ID, so ViewState has an entry even
			// when nothing else is changed.
			if (forceLifeCycle)
				ViewState[FORCE_LIFE_CYCLE_PREFIX + ID] = ID;
		}

		/// <summary>
		/// This method is overriden to raise the deserialization events around loading view state.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			OnDeserializing(EventArgs.Empty);

			// Handlers of Deserializing see ViewState before the saved values are loaded, and
			// handlers of Deserialized see it after.
			base.LoadViewState(savedState);

			OnDeserialized(EventArgs.Empty);
		}

		/// <summary>
		/// This method is overriden to raise the serialization events around saving view state.
		/// </summary>
		protected override object SaveViewState()
		{
			OnSerializing(EventArgs.Empty);

			// Serialized is raised after base.SaveViewState has run, so changes made in that
			// handler are not included in the saved state.
			object o = base.SaveViewState();

			OnSerialized(EventArgs.Empty);

			return o;
		}


		/// <summary>
		/// Raises the Deserializing event.
		/// </summary>
		/// <param name="e">
		/// Blank.
		/// </param>
		private void OnDeserializing(EventArgs e)
		{
			if (Deserializing != null)
				Deserializing(this, e);
		}

		/// <summary>
		/// Raises the Deserialized event.
		/// </summary>
		/// <param name="e">
		/// Blank.
		/// </param>
		private void OnDeserialized(EventArgs e)
		{
			if (Deserialized != null)
				Deserialized(this, e);
		}

		/// <summary>
		/// Raises the Serializing event.
		/// </summary>
		/// <param name="e">
		/// Blank.
		/// </param>
		private void OnSerializing(EventArgs e)
		{
			if (Serializing != null)
				Serializing(this, e);
		}

		/// <summary>
		/// Raises the Serialized event.
		/// </summary>
		/// <param name="e">
		/// Blank.
		/// </param>
		private void OnSerialized(EventArgs e)
		{
			if (Serialized != null)
				Serialized(this, e);
		}
	}
}
