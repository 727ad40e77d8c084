namespace AlraLios.Enterprise {
    public enum CeRole {
        /// <summary>
        /// Zero value, so any unassigned or default CeRole reads as ceRoleAdvanced.
        /// </summary>
        ceRoleAdvanced = 0,
        ceRoleNoAccess = 1,
        ceRoleView = 2,
        ceRoleSchedule = 3,
        ceRoleViewOnDemand = 4,
        ceRoleFullControl = 5,
    }
}
