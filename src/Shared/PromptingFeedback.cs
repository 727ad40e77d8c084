namespace AlraLios.Shared
{
	public abstract class PromptingFeedback
	{
        public abstract string ContextHandle { get; set; }
		#region Publics

		/// <summary>
		/// Read-only here; each concrete feedback type supplies its own format value.
		/// </summary>
		public abstract string Format
		{
			get;
		}

		/// <summary>
		/// Creates a copy of the PromptingFeedback object.
		/// </summary>
		/// <returns>An exact copy of the PromptingFeedback object</returns>
		public abstract object Clone();

		#endregion
	}
}
