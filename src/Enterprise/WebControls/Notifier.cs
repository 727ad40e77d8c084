namespace AlraLios.Enterprise.WebControls
{
	using System.ComponentModel;
	using System.ComponentModel.Design;

	using AlraLios.Enterprise.WebControls.Design;

	/// <summary>
	/// Implementing classes will have their asynchronous completion TimeOut
	/// and ObjectCompleted events fired.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class Notifier : Identifiable, INotifier
	{
		// inaccessible from the interface
		internal Notify	Notify	{ get { return _notify; } }

		// backing store for Notify property
		private readonly Notify	_notify = null;


		// explicitly declare default constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		internal Notifier() : base()
		{}

		/// <summary>
		/// Internal constructor taking an ID and a Notify instance.
		/// </summary>
		internal Notifier(string id, Notify notify) : base(id)
		{
			// Notify is readonly and is set only here, so an instance built with the default
			// constructor always has a null Notify.
			_notify = notify;
		}


		#region Implement INotifier

		/// <summary>
		/// Returns type's Notify instance.
		/// </summary>
		Notify INotifier.Notify
		{
			// Exposes the internal Notify instance through INotifier; this can be null.
			get { return Notify; }
		}

		#endregion
	}
}
