namespace AlraLios.Enterprise.Internal
{
		/// <summary>
        /// CeRole is the enumeration of all the roles currently defined for any
		/// object.
		/// </summary>
        public enum CeRole : int {

            /// <summary>
			/// The 'advanced' or ObjectRights role.
			/// A role or PluginRights() object with no RightsId's in it (i.e. 
			/// RightsId.Count() == 0) maps exactly to ceRoleAdvanced.
			/// </summary>
			ceRoleAdvanced,

            /// <summary>
			/// No rights for this object.
			/// <para>If this is granted on a Folder, this user should see
			/// the objects in the Folder's dialogs (like the report designer's
			/// File Open), but should not be able to use the open command
			/// to get at the objects.</para>
			/// <para>If this is granted on an instance object, no use of the
			/// object is allowed.</para>
			/// </summary>
			ceRoleNoAccess,

            /// <summary>
			/// View the object using the OnDemand function of CE.
			/// <para>For Reports, thisCanViewObject right also implies viewing
			/// the object using the OnDemand function of CE.</para>
			/// <para>For Folders, this right implies that the object will appear
			/// in the Folder's dialogs (like the report designer's 
			/// File Open).</para>
			/// </summary>
			ceRoleView,

			/// <summary>
			/// Schedule the object, implies ceCanViewObject.
			/// </summary>
			ceRoleSchedule,

			/// <summary>
			/// View and do on demand processing.
			/// WebView users only have this role in XI R1.
			/// </summary>
			ceRoleViewOnDemand,

			/// <summary>
			/// Full control of the object.
			/// </summary>
			ceRoleFullControl

        }
}
