namespace AlraLios.Shared {
	public abstract class PromptingRenderOption {
        /// <summary>
        /// Creates a copy of the RenderOption object.
        /// </summary>
        /// <returns>An exact copy of the RenderOption object</returns>
        public abstract object Clone();
		/// <summary>
		/// Read-only through this base type, so only a subclass decides the format it reports.
		/// </summary>
		public abstract string Format
		{
			get;
		}
        public abstract int LocaleID { get; set; }
        public abstract int PreferredViewingLocale { get; set; }
	}
}
