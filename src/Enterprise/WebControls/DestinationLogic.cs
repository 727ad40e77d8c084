/*
 * Converts between the scheduling destinations stored on an item and the per-type option objects
 * that a destination web control edits. GetDestinationPlugin builds a table of destination plugins
 * keyed by title, and both directions need that table first. The reading direction walks the
 * item's destinations, loads each one into its plugin and copies the plugin's schedule options
 * into a control option placed in that type's slot. The writing direction deletes unselected
 * destinations, then reuses or adds one per selected type and writes the edited values back
 * through the plugin with SetFromPlugin. Helpers load or search recipient lists, capped at 100
 * entries, and split or join file paths and address lists.
 */
namespace AlraLios.Enterprise.WebControls
{
    using System;
    using System.Text;
    using System.Collections;
    using AlraLios.Enterprise;
    using AlraLios.Enterprise.Desktop;
    using BusinessObjects.Enterprise.Dest;

    /// <summary>
    /// Destination model & logical layer.
    /// </summary>    
    internal class DestinationLogic
    {
        /// <summary>
        /// Upper bound passed to every user and group query here; when the server reports more
        /// matches than were returned, the TooManyAvailable flags are set.
        /// </summary>
        private const int RECIPIENTS_TOP_N = 100 ;
	    /// <summary>
	    /// Parent ID value used by GetDestinationPlugin to restrict the system object query.
	    /// </summary>
	    private const int SEC_ID_DESTINATION_PLUGINS = 29 ;
	    private const string FORSLASH = "/" ;
        private const string BACKSLASH = "\\" ;
        /// <summary>
        /// Joins addresses in CreateSMTPAddresses; AddSMTPAddresses splits on the same character
        /// written as a literal, so the two stay symmetric only while both use ';'.
        /// </summary>
        private const char EMAIL_SEPARATOR = ';' ;
        /// <summary>
        /// Length of the option array and of the existing-index table. The code relies on
        /// ConvertToDestArrayIndex returning slots below this value, with slot 0 used for the
        /// default option.
        /// </summary>
        private const int NUM_OF_DEST_TYPES = 5 ;
        /// <summary>
        /// The selected, deliverPerUserDefaults and deliverPerUserDefaultOverrides arrays are
        /// indexed by the same slots as the returned array, so each must have at least
        /// NUM_OF_DEST_TYPES entries. Slots with no matching destination stay null in the result.
        /// </summary>
        public static DestinationControlOption[] GetDestinationControlOption(Identity identity, InfoObject item,
            bool[] selected, bool[] deliverPerUserDefaults, bool[] deliverPerUserDefaultOverrides, EmailProps smtpProps,
            Destination.DestinationEventHandler preGetDestination, Hashtable destPlugins) 
        {
            DestinationControlOption[] controlOptions = new DestinationControlOption[NUM_OF_DEST_TYPES] ;
            DestinationPlugin plugin ;

            // The scheduling info and its destinations are disposed when the method returns, so
            // the returned control options must not keep references into them.
            using (SchedulingInfo schedInfo = item.SchedulingInfo)
            {
                if (preGetDestination != null)
                {
                    // Runs before the destinations are read, so a handler can change the
                    // scheduling info or the plugin table that the loop below uses.
                    preGetDestination(schedInfo, destPlugins) ;
                }

                using (Destinations dests = schedInfo.Destinations)
                {
                    // An item with no destinations is shown as the default option in slot 0.
                    if (dests.Count == 0)
                    {
                        selected[0] = true ;
                        controlOptions[0] = new DefaultDestinationControlOption() ;
                    }
                    else
                    {
                        foreach (AlraLios.Enterprise.Destination dest in dests)
                        {
                            // A name missing from the plugin table gives a null plugin here, and
                            // that null is passed on to the Get method for the type.
                            plugin = (AlraLios.Enterprise.DestinationPlugin)destPlugins[dest.Name] ;
                            switch (dest.Name)
                            {
                                case "WeltaRen.Managed":
                                    // Each known destination name fills its own type slot and
                                    // reads that slot's per-user default and override flags. If
                                    // two destinations share a name, the later one overwrites the
                                    // earlier slot.
                                    controlOptions[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)] = GetManaged(identity, dest, plugin,
                                        deliverPerUserDefaults[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)],
                                        deliverPerUserDefaultOverrides[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)]) ;
                                    selected[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)] = true ;
                                    break ;
                                case "WeltaRen.DiskUnmanaged":
                                    controlOptions[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)] = GetDiskUnmanaged(identity.InfoStore, dest, plugin,
                                        deliverPerUserDefaults[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)],
                                        deliverPerUserDefaultOverrides[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)]) ;
                                    selected[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)] = true ;
                                    break ;
                                case "WeltaRen.Ftp":
                                    controlOptions[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)] = GetFtp(identity.InfoStore, dest, plugin,
                                        deliverPerUserDefaults[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)],
                                        deliverPerUserDefaultOverrides[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)]) ;
                                    selected[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)] = true ;
                                    break ;
                                case "WeltaRen.Smtp":
                                    controlOptions[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)] = GetSmtp(identity.InfoStore, dest, plugin,
                                        deliverPerUserDefaults[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)],
                                        deliverPerUserDefaultOverrides[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)], smtpProps) ;
                                    selected[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)] = true ;
                                    break ;
                                // Any destination whose name is not one of the four known names,
                                // including an empty name, selects the default option in slot 0.
                                case "":
                                default:
                                    selected[0] = true ;
                                    controlOptions[0] = new DefaultDestinationControlOption() ;
                                    break ;
                            }
                        }
                    }
                }
            }

            return controlOptions ;
        }

        /// <summary>
        /// Builds a fresh option for a type that has no stored destination yet. Only the inbox type
        /// gets a populated option, with the user list loaded; every other type gets the default
        /// option.
        /// </summary>
        public static DestinationControlOption GetDestinationControlOption(Identity identity, DestinationType destinationType,
            bool[] deliverPerUserDefaults) 
        {
            switch (destinationType)
            {
                case DestinationType.SpecificInbox:
                    return GetManaged(identity, deliverPerUserDefaults[Destination.ConvertToDestArrayIndex(destinationType)]) ;
                default:
                    return new DefaultDestinationControlOption() ;
            }
        }

        /// <summary>
        /// selectedDests is indexed by the same slots as destinationControlOptions, and it must
        /// cover all four type slots because the first check reads them directly.
        /// </summary>
        public static void SetDestinationControlOption(InfoStore infoStore, InfoObject item, 
            DestinationControlOption[] destinationControlOptions, bool isMultiDest, bool[] selectedDests, 
            bool showDeliverPerUser, Destination.DestinationEventHandler postSetDestination, Hashtable destPlugins) 
        {
            using (SchedulingInfo schedInfo = item.SchedulingInfo)
            {
                using (Destinations dests = schedInfo.Destinations)
                {
                    // blow away all existing dests for Overwrite mode
                    if (!isMultiDest && !selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)] 
                        && !selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)] 
                        && !selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)] 
                        && !selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)])
                    {
                        while (dests.Count > 0) dests.Delete(dests[1]) ;
                        // This early return also skips the postSetDestination handler.
                        return ;
                    }

                    // find current dest index for all dest types
                    sbyte[] destExistingIndexes = new sbyte[NUM_OF_DEST_TYPES] {-1, -1, -1, -1, -1} ;
                    // The destination collection is read from position 1. The index is sbyte to
                    // match the destIndex parameter of the Set methods.
                    sbyte index = 1 ;
                    // The index only advances when a destination is kept. After a delete, later
                    // items shift down, so the same position is checked again. Example: for [Ftp,
                    // Smtp] with only Smtp selected, Ftp at 1 is deleted, then Smtp moves to 1 and
                    // is recorded as 1.
                    while (dests.Count >= index)
                    {
                        if (dests[index].Name == "WeltaRen.Managed" 
                            && selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)])
                        {
                            destExistingIndexes[Destination.ConvertToDestArrayIndex(DestinationType.SpecificInbox)] = index ;
                            index ++ ;
                        }
                        else if (dests[index].Name == "WeltaRen.DiskUnmanaged" 
                            && selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)])
                        {
                            destExistingIndexes[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFile)] = index ;
                            index ++ ;
                        }
                        else if (dests[index].Name == "WeltaRen.Ftp" 
                            && selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)])
                        {
                            destExistingIndexes[Destination.ConvertToDestArrayIndex(DestinationType.SpecificFtp)] = index ;
                            index ++ ;
                        }
                        else if (dests[index].Name == "WeltaRen.Smtp" 
                            && selectedDests[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)])
                        {
                            destExistingIndexes[Destination.ConvertToDestArrayIndex(DestinationType.SpecificEmail)] = index ;
                            index ++ ;
                        }
                        else
                        {
                            // delete the ones not selected
                            dests.Delete(dests[index]) ;
                        }
                    }

                    // try to update any existing and adding new as necessary
                    for (int i=0; i < destinationControlOptions.Length; i++)
                    {
                        // Option slot i is paired with destExistingIndexes[i], so the options
                        // array has to be laid out in the same slot order that
                        // ConvertToDestArrayIndex produces.
                        if (selectedDests[i])
                        {
                            DestinationPlugin plugin = null ;
                            string destName = destinationControlOptions[i].DestinationName ;
                            // The plugin is looked up by the option's own destination name, which
                            // has to match a title key from GetDestinationPlugin.
                            plugin = (AlraLios.Enterprise.DestinationPlugin)destPlugins[destName];
                            switch (destName)
                            {
                                case "WeltaRen.Managed":
                                    SetManaged(infoStore, dests, (ManagedControlOption)destinationControlOptions[i], 
                                        destExistingIndexes[i], plugin, showDeliverPerUser) ;
                                    break ;
                                case "WeltaRen.DiskUnmanaged":
                                    SetDiskUnmanaged(infoStore, dests, (DiskUnmanagedControlOption)destinationControlOptions[i], 
                                        destExistingIndexes[i], plugin, showDeliverPerUser) ;
                                    break ;
                                case "WeltaRen.Ftp":
                                    SetFtp(infoStore, dests, (FtpControlOption)destinationControlOptions[i], destExistingIndexes[i], plugin,
                                        showDeliverPerUser) ;
                                    break ;
                                case "WeltaRen.Smtp":
                                    SetSmtp(infoStore, dests, (SmtpControlOption)destinationControlOptions[i], destExistingIndexes[i], plugin,
                                        showDeliverPerUser) ;
                                    break ;
                                // A selected slot whose name is none of the four known names adds
                                // a destination with an empty name.
                                case "":
                                default:
                                    dests.Add("") ;
                                    break ;
                            }
                        }
                    }

                    // postSetDestination event handling so hosting app can perform additional logic
                    if (postSetDestination != null)
                    {
                        // Runs after all destinations have been written, while the scheduling info
                        // is still open, so the handler can adjust the final set.
                        postSetDestination(schedInfo, destPlugins) ;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a table from plugin title to plugin interface for the four destination names, or
        /// null when the query finds nothing or yields a null entry. Both
        /// GetDestinationControlOption and SetDestinationControlOption look plugins up in this
        /// table by destination name.
        /// </summary>
        public static Hashtable GetDestinationPlugin(InfoStore infoStore)
        {
            string properties = string.Format("{0},{1},{2}", "SI_DEST_GLOBALOPTIONS", 
                "SI_DEST_SCHEDULEOPTIONS", "SI_PROGID") ;
            string cond1 = EnterpriseQuery.ValueConstraint("SI_PARENTID", 
                SEC_ID_DESTINATION_PLUGINS, false) ;
            string[] dests = {"WeltaRen.Managed", "WeltaRen.DiskUnmanaged", 
                              "WeltaRen.Ftp", "WeltaRen.Smtp"} ;
            // Matches SI_NAME against the list of four names; this constraint is joined with the
            // parent ID constraint by AND.
            string cond2 = EnterpriseQuery.ValueConstraint("SI_NAME", dests, true) ;
            string cond = string.Format("{0} AND {1}", cond1, cond2) ;
            EnterpriseQuery query = new EnterpriseQuery("CI_SYSTEMOBJECTS", 
                properties, -1, false, cond, null) ;
            Hashtable destPlugins = new Hashtable() ; 

            using (InfoObjects plugins = query.Execute(infoStore, null))
            {
                // A null result rather than an empty table tells callers that no destination
                // plugins are available.
                if (plugins == null || plugins.Count <= 0) return null ;

                foreach (InfoObject plugin in plugins)
                {
                    if (plugin == null) return null ;

                    DestinationPlugin destPlugin = (DestinationPlugin)plugin.PluginInterface ;
                    // Hashtable.Add throws if two plugins share a title. The titles must equal the
                    // destination names for the lookups elsewhere in this class to succeed.
                    destPlugins.Add(((InfoObject)destPlugin).Title, destPlugin) ; 
                }

                return destPlugins ;
            }
        }

        /// <summary>
        /// Builds an inbox option holding the first 100 users as ID-string to title pairs, with
        /// both selections empty. Example: if 250 users match and 100 are returned, ResultCount 250
        /// is greater than Count 100, so TooManyAvailableUsers becomes true.
        /// </summary>
        private static ManagedControlOption GetManaged(Identity identity, bool deliverPerUser)
        {
            ManagedControlOption controlOption = new ManagedControlOption(deliverPerUser) ;

            InfoObjects users = identity.GetUsers(RECIPIENTS_TOP_N) ;
            controlOption.AvailableUsers.Clear() ;
            foreach (AlraLios.Enterprise.Desktop.User user in users)
                controlOption.AvailableUsers.Add(((InfoObject)user).ID.ToString(), ((InfoObject)user).Title) ;
            controlOption.TooManyAvailableUsers = (users.ResultCount > users.Count) ;

            controlOption.SelectedUsers.Clear() ;
            controlOption.SelectedGroups.Clear() ;

            return controlOption ;
        }

        /// <summary>
        /// The stored destination's deliver-per-user flag replaces the caller's default unless the
        /// override flag is set. An empty destination returns with no recipients selected and
        /// UseServerDefault left as the constructor set it.
        /// </summary>
        private static ManagedControlOption GetManaged(Identity identity, AlraLios.Enterprise.Destination dest,
            DestinationPlugin plugin, bool deliverPerUser, bool deliverPerUserDefaultOverrides)
        {
            ManagedControlOption controlOption = GetManaged(identity, deliverPerUser) ;
            if (!deliverPerUserDefaultOverrides) controlOption.DeliverPerUser = dest.DeliverPerUser ;

            if (dest.Empty) return controlOption ;

            // The destination's stored values have to be copied into the plugin before
            // ScheduleOptions is read; otherwise the options would not reflect this item.
            dest.CopyToPlugin(plugin) ;
            using (ManagedOptions options = (ManagedOptions)plugin.ScheduleOptions)
            {
                controlOption.DestinationOption = options.DestinationOption ;
                controlOption.SendOption = options.SendOption ;

                string targetName = options.TargetObjectName ;
                controlOption.TargetName = (targetName != null && targetName.Length > 0) ? targetName : null ;

                using (ManagedDestinations recipients = options.Destinations)
                {
                    // Each stored recipient ID moves from an available list to the matching
                    // selected list. IDs found in neither list, such as users outside the first
                    // 100 loaded, are not shown. AvailableGroups is not filled in this method, so
                    // a group only matches if its list already holds entries.
                    foreach (int id in recipients)
                    {
                        string idStr = id.ToString() ;
                        string title = controlOption.AvailableUsers[idStr] as string ;
                        if (title != null)
                        {
                            controlOption.AvailableUsers.Remove(idStr) ;
                            controlOption.SelectedUsers.Add(idStr, title) ;
                            continue ;
                        }

                        title = controlOption.AvailableGroups[idStr] as string ;
                        if (title != null)
                        {
                            controlOption.AvailableGroups.Remove(idStr) ;
                            controlOption.SelectedGroups.Add(idStr, title) ;
                        }
                    }
                }
            }

            // Set last, only on the non-empty path, so a destination that stores its own options
            // is shown as custom rather than as the server default.
            controlOption.UseServerDefault = false ;
            return controlOption ;
        }

        private static void SetManaged(InfoStore infoStore, Destinations dests, ManagedControlOption controlOption, 
            sbyte destIndex, DestinationPlugin plugin, bool showDeliverPerUser)
        {
            AlraLios.Enterprise.Destination dest = null ;
            // A positive index reuses the destination found by the scan in
            // SetDestinationControlOption; otherwise a new inbox destination is appended.
            if (destIndex > 0) dest = dests[destIndex] ;
            else dest = dests.Add("WeltaRen.Managed") ;

            if (controlOption.UseServerDefault)
            {
                // The server-default path clears the destination's stored options and keeps only
                // the deliver-per-user flag.
                dest.Clear() ;
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
            }
            else
            {
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
                // A newly added destination is empty, so it is not copied into the plugin; the
                // plugin's current options are edited as they stand.
                if (!dest.Empty) dest.CopyToPlugin(plugin) ;
                using (ManagedOptions options = new ManagedOptions(plugin.ScheduleOptions))
                {
                    options.DestinationOption = controlOption.DestinationOption ;
                    options.SendOption = controlOption.SendOption ;
                    options.TargetObjectName = (controlOption.TargetName != null) ? controlOption.TargetName : 
                        string.Empty ;

                    using (ManagedDestinations recipients = options.Destinations)
                    {
                        // The recipient list is replaced, not merged: users first, then groups.
                        // The keys are parsed back to int, which works because they were created
                        // from numeric IDs.
                        recipients.Clear() ;
                        foreach (DictionaryEntry de in controlOption.SelectedUsers)
                            recipients.Add(int.Parse((string)de.Key)) ;
                        foreach (DictionaryEntry de in controlOption.SelectedGroups)
                            recipients.Add(int.Parse((string)de.Key)) ;
                    }
                }

                // Writes the edited plugin options back into the destination; without this call
                // the changes above would not reach the item.
                dest.SetFromPlugin(plugin) ;
            }
        }

        /// <summary>
        /// Fills EffectiveAvailable with up to 100 users or groups, depending on RecipientKind.
        /// When ensure is true and the matching available list already has entries, nothing is
        /// queried and EffectiveAvailable is left unchanged.
        /// </summary>
        internal static void ManagedLoadAvailable(ManagedControlOption controlOption, Identity identity, bool ensure)
        {
            if (controlOption == null) throw new ArgumentNullException("controlOption") ;
            if (identity == null) throw new ArgumentNullException("identity") ;

            InfoObjects objects = null ;

            switch (controlOption.RecipientKind)
            {
                case RecipientKind.Groups:
                    if (!ensure || controlOption.AvailableGroups.Count <= 0)
                    {
                        objects = identity.GetUserGroups(RECIPIENTS_TOP_N) ;
                        controlOption.TooManyAvailableGroups = (objects.ResultCount > objects.Count) ;
                    }
                    break ;
                case RecipientKind.Users:
                default:
                    if (!ensure || controlOption.AvailableUsers.Count <= 0)
                    {
                        objects = identity.GetUsers(RECIPIENTS_TOP_N) ;
                        controlOption.TooManyAvailableUsers = (objects.ResultCount > objects.Count) ;
                    }
                    break ;
            }

            // objects stays null when the ensure check skipped the query, so the existing contents
            // are kept.
            if (objects != null)
            {
                controlOption.EffectiveAvailable.Clear() ;
                foreach (InfoObject io in objects)
                    controlOption.EffectiveAvailable.Add(io.ID.ToString(), io.Title) ;
            }
        }

        /// <summary>
        /// Unlike ManagedLoadAvailable, this always queries, using SearchText, and replaces
        /// EffectiveAvailable with the results. The query result and each returned object are
        /// disposed once their ID and title have been copied.
        /// </summary>
        internal static void ManagedSearchAvailable(ManagedControlOption controlOption, Identity identity)
        {
            if (controlOption == null) throw new ArgumentNullException("controlOption") ;
            if (identity == null) throw new ArgumentNullException("identity") ;

            InfoObjects objects ;

            switch (controlOption.RecipientKind)
            {
                case RecipientKind.Groups:
                    objects = identity.SearchUserGroups(controlOption.SearchText, RECIPIENTS_TOP_N) ;
                    controlOption.TooManyAvailableGroups = (objects.ResultCount > objects.Count) ;
                    break ;
                case RecipientKind.Users:
                default:
                    objects = identity.SearchUsers(controlOption.SearchText, RECIPIENTS_TOP_N) ;
                    controlOption.TooManyAvailableUsers = (objects.ResultCount > objects.Count) ;
                    break ;
            }

            controlOption.EffectiveAvailable.Clear() ;
            using (objects)
            {
                foreach (InfoObject io in objects)
                {
                    using (io)
                    {
                        controlOption.EffectiveAvailable.Add(io.ID.ToString(), io.Title) ;
                    }
                }
            } 
        }

        /// <summary>
        /// Reads the file destination's user name, password and last target path into a control
        /// option. The path is split into directory and file name; a missing file name is stored as
        /// null and a missing path leaves Directory empty.
        /// </summary>
        private static DiskUnmanagedControlOption GetDiskUnmanaged(InfoStore infoStore, AlraLios.Enterprise.Destination dest,
            DestinationPlugin plugin, bool deliverPerUser, bool deliverPerUserDefaultOverrides) 
        {
            DiskUnmanagedControlOption controlOption = new DiskUnmanagedControlOption(deliverPerUser) ;
            if (!deliverPerUserDefaultOverrides) controlOption.DeliverPerUser = dest.DeliverPerUser ;

            if (dest.Empty) return controlOption ;

            controlOption.UseServerDefault = false ;
            dest.CopyToPlugin(plugin) ;

            using (AlraLios.Enterprise.Dest.DiskUnmanagedOptions options = 
                       (AlraLios.Enterprise.Dest.DiskUnmanagedOptions)plugin.ScheduleOptions)
            {
                controlOption.UserName = options.UserName ;
                controlOption.Password = options.Password ;

                string lastPath = string.Empty ;
                string dir = string.Empty ;
                string filename = string.Empty ;
                using (AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles files = options.DestinationFiles)
                {
                    // The files collection is 1-based, so position Count is the last entry. Only
                    // that entry is shown even if more are stored.
                    if (files.Count > 0) lastPath = files[files.Count] ;
                }
                // Example: "C:\out\report.pdf" has no forward slash but has a backslash, so
                // Directory becomes "C:\out\" and FileName becomes "report.pdf".
                if (lastPath.Length > 0)
                    ParseDirectoryAndFileName(lastPath, out dir, out filename) ;
                controlOption.Directory = dir ;
                controlOption.FileName = (filename.Length > 0) ? filename : null ;                
            }

            return controlOption ;
        }

        /// <summary>
        /// Writes the file destination either as the server default or as custom options, following
        /// the same steps as SetManaged.
        /// </summary>
        private static void SetDiskUnmanaged(InfoStore infoStore, Destinations dests, DiskUnmanagedControlOption controlOption,
            sbyte destIndex, DestinationPlugin plugin, bool showDeliverPerUser)
        {
            AlraLios.Enterprise.Destination dest = null ;
            if (destIndex > 0) dest = dests[destIndex] ;
            else dest = dests.Add("WeltaRen.DiskUnmanaged") ;

            if (controlOption.UseServerDefault)
            {
                dest.Clear() ;
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
            }
            else
            {
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
                if (!dest.Empty) dest.CopyToPlugin(plugin) ;
                using (AlraLios.Enterprise.Dest.DiskUnmanagedOptions options = 
                       new AlraLios.Enterprise.Dest.DiskUnmanagedOptions(plugin.ScheduleOptions))
                {
                    options.UserName = controlOption.UserName ;
                    // When the control still holds the eight-asterisk text, the stored password is
                    // left unchanged; any other value replaces it.
                    if (controlOption.Password != "********") 
                        options.Password = controlOption.Password ;

                    using (AlraLios.Enterprise.Dest.DiskUnmanagedDestFiles files = options.DestinationFiles)
                    {
                        // The existing file entries are removed so that the single path built
                        // below is what is stored.
                        foreach (string filepath in files) files.Delete(filepath) ;

                        string dir = controlOption.Directory ;
                        string filename = (controlOption.FileName != null) ? controlOption.FileName : string.Empty ;

                        // The directory is normalized to forward slashes and ends with one.
                        // Example: Directory "C:\out" and FileName "r.pdf" give "C:/out/r.pdf"; an
                        // empty directory with "r.pdf" gives "./r.pdf".
                        UnifyAllSlashes(ref dir, FORSLASH) ;
                        AppendSlashToDir(ref dir, FORSLASH) ;
                        if (dir.Length <= 0) dir = @"./" ;
                        files.Add(dir + filename) ;
                    }
                }

                dest.SetFromPlugin(plugin) ;
            }
        }

        /// <summary>
        /// Works like GetDiskUnmanaged, and also reads the host, account and port. The port is
        /// turned into a string for the text field.
        /// </summary>
        private static FtpControlOption GetFtp(InfoStore infoStore, AlraLios.Enterprise.Destination dest,
            DestinationPlugin plugin, bool deliverPerUser, bool deliverPerUserDefaultOverrides) 
        {
            FtpControlOption controlOption = new FtpControlOption(deliverPerUser) ;
            if (!deliverPerUserDefaultOverrides) controlOption.DeliverPerUser = dest.DeliverPerUser ;

            if (dest.Empty) return controlOption ;

            controlOption.UseServerDefault = false ;
            dest.CopyToPlugin(plugin) ;

            using (AlraLios.Enterprise.Dest.FtpOptions options = (AlraLios.Enterprise.Dest.FtpOptions)plugin.ScheduleOptions)
            {
                controlOption.Host = options.ServerName ;
                controlOption.Port = options.Port.ToString() ;
                controlOption.UserName = options.UserName ;
                controlOption.Password = options.Password ;
                controlOption.Account = options.Account ;

                string lastPath = string.Empty ;
                string dir = string.Empty ;
                string filename = string.Empty ;
                using (AlraLios.Enterprise.Dest.FtpDestFiles files = options.DestinationFiles)
                {
                    // Only the last of the 1-based file entries is shown, in the same way as for
                    // disk destinations.
                    if (files.Count > 0) lastPath = files[files.Count] ;
                }
                if (lastPath.Length > 0)
                    ParseDirectoryAndFileName(lastPath, out dir, out filename) ;
                controlOption.Directory = dir ;
                controlOption.FileName = (filename.Length > 0) ? filename : null ;                
            }

            return controlOption ;
        }

        /// <summary>
        /// Mirrors SetDiskUnmanaged for FTP and also writes the host, port and account.
        /// </summary>
        private static void SetFtp(InfoStore infoStore, Destinations dests, FtpControlOption controlOption, 
            sbyte destIndex, DestinationPlugin plugin, bool showDeliverPerUser)
        {
            AlraLios.Enterprise.Destination dest = null ;
            if (destIndex > 0) dest = dests[destIndex] ;
            else dest = dests.Add("WeltaRen.Ftp") ;

            if (controlOption.UseServerDefault)
            {
                dest.Clear() ;
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
            }
            else
            {
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
                if (!dest.Empty) dest.CopyToPlugin(plugin) ;
                using (AlraLios.Enterprise.Dest.FtpOptions options = new AlraLios.Enterprise.Dest.FtpOptions(plugin.ScheduleOptions))
                {
                    options.ServerName = controlOption.Host ;
                    try
                    {
                        // Example: "2121" sets port 2121. Text that int.Parse rejects leaves the
                        // port the plugin already had.
                        options.Port = int.Parse(controlOption.Port) ;
                    }
                    catch (Exception)
                    {
                        // if failed, just leave the port as it is
                    }

                    options.UserName = controlOption.UserName ;
                    if (controlOption.Password != "********") 
                        options.Password = controlOption.Password ;

                    options.Account = controlOption.Account ;

                    using (AlraLios.Enterprise.Dest.FtpDestFiles files = options.DestinationFiles)
                    {
                        // The stored paths are replaced by one path built the same way as for disk
                        // destinations, using forward slashes and "./" when the directory is
                        // empty.
                        foreach (string filepath in files) files.Delete(filepath) ;

                        string dir = controlOption.Directory ;
                        string filename = (controlOption.FileName != null) ? controlOption.FileName : string.Empty ;

                        UnifyAllSlashes(ref dir, FORSLASH) ;
                        AppendSlashToDir(ref dir, FORSLASH) ;
                        if (dir.Length <= 0) dir = @"./" ;
                        files.Add(dir + filename) ;
                    }
                }

                dest.SetFromPlugin(plugin) ;
            }
        }

        /// <summary>
        /// Reads sender, recipients, subject, message and attachment settings into an email option.
        /// When smtpProps.DefaultToOverrides is set, the To field shows smtpProps.DefaultTo instead
        /// of the stored addresses.
        /// </summary>
        private static SmtpControlOption GetSmtp(InfoStore infoStore, AlraLios.Enterprise.Destination dest, DestinationPlugin plugin,
            bool deliverPerUser, bool deliverPerUserDefaultOverrides, EmailProps smtpProps) 
        {
            SmtpControlOption controlOption = new SmtpControlOption(deliverPerUser) ;
            if (!deliverPerUserDefaultOverrides) controlOption.DeliverPerUser = dest.DeliverPerUser ;

            if (dest.Empty) return controlOption ;

            controlOption.UseServerDefault = false ;
            dest.CopyToPlugin(plugin) ;

            using (AlraLios.Enterprise.Dest.SmtpOptions options = (AlraLios.Enterprise.Dest.SmtpOptions)plugin.ScheduleOptions)
            {
                controlOption.Attachment = options.EnableAttachments ;
                controlOption.From = options.SenderAddress ;
                if (smtpProps.DefaultToOverrides)
                {
                    controlOption.To = smtpProps.DefaultTo ;
                }
                else
                {
                    using (AlraLios.Enterprise.Dest.SMTPAddresses addresses = options.ToAddresses)
                    {
                        // Stored addresses are joined into one string with ';' so the control can
                        // edit them as text.
                        controlOption.To = CreateSMTPAddresses(addresses) ;
                    }
                }
                using (AlraLios.Enterprise.Dest.SMTPAddresses addresses = options.CCAddresses)
                {
                    controlOption.CC = CreateSMTPAddresses(addresses) ;
                }
                controlOption.Subject = options.Subject ;
                controlOption.Message = options.Message ;
                string filename = string.Empty ;
                using (AlraLios.Enterprise.Dest.Attachments atts = options.Attachments)
                {
                    // Each attachment is disposed after it is read. The file name kept is the
                    // embed name of the last attachment enumerated.
                    foreach (AlraLios.Enterprise.Dest.Attachment att in atts)
                    {
                        using (att)
                        {
                            filename = att.EmbedName ;
                        }
                    }
                }
                controlOption.FileName = (filename.Length > 0) ? filename : null ;

            }
            return controlOption ;
        }

        /// <summary>
        /// Writes the email destination either as the server default or as custom options,
        /// following the same steps as SetManaged. To and CC are parsed from their ';'-separated
        /// text.
        /// </summary>
        private static void SetSmtp(InfoStore infoStore, Destinations dests, SmtpControlOption controlOption, 
            sbyte destIndex, DestinationPlugin plugin, bool showDeliverPerUser)
        {
            AlraLios.Enterprise.Destination dest = null ;
            if (destIndex > 0) dest = dests[destIndex] ;
            else dest = dests.Add("WeltaRen.Smtp") ;

            if (controlOption.UseServerDefault)
            {
                dest.Clear() ;
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
            }
            else
            {
                SetDeliverPerUser(showDeliverPerUser, dest, controlOption) ;
                if (!dest.Empty) dest.CopyToPlugin(plugin) ;
                using (AlraLios.Enterprise.Dest.SmtpOptions options = new AlraLios.Enterprise.Dest.SmtpOptions(plugin.ScheduleOptions))
                {
                    options.EnableAttachments = controlOption.Attachment ;
                    // The sender is trimmed before storing, while To and CC entries are trimmed
                    // one by one in AddSMTPAddresses.
                    options.SenderAddress = controlOption.From.Trim() ;
                    using (AlraLios.Enterprise.Dest.SMTPAddresses addresses = options.ToAddresses)
                    {
                        AddSMTPAddresses(addresses, controlOption.To) ;
                    }
                    using (AlraLios.Enterprise.Dest.SMTPAddresses addresses = options.CCAddresses)
                    {
                        AddSMTPAddresses(addresses, controlOption.CC) ;
                    }
                    options.Subject = controlOption.Subject ;
                    options.Message = controlOption.Message ;
                    using (AlraLios.Enterprise.Dest.Attachments atts = options.Attachments)
                    {
                        // delete current attachments first (support only 1 attachement for now)
                        while (atts.Count > 0) atts.Delete(1) ;
                        // At most one attachment is added, and only when attachments are enabled;
                        // its file name falls back to empty.
                        if (controlOption.Attachment) 
                        {
                            string filename = (controlOption.FileName != null) ? controlOption.FileName : string.Empty ;
                            atts.Add(string.Empty, filename) ;
                        }
                    }
                }

                dest.SetFromPlugin(plugin) ;
            }
        }

        /// <summary>
        /// Example: stored addresses "a@x" and "b@y" give "a@x;b@y". An empty collection gives an
        /// empty string.
        /// </summary>
        private static string CreateSMTPAddresses(AlraLios.Enterprise.Dest.SMTPAddresses addresses)
        {
            StringBuilder builder = new StringBuilder() ;
            foreach (string address in addresses)
            {
                if (builder.Length > 0) builder.Append(EMAIL_SEPARATOR) ;
                builder.Append(address) ;
            }
            return builder.ToString() ;
        }

        private static void AddSMTPAddresses(AlraLios.Enterprise.Dest.SMTPAddresses addresses, string addressStr)
        {
            // first, need to clear existing ones
            foreach (string address in addresses) addresses.Delete(address) ;

            // next, add new ones
            string[] addressesToAdd = addressStr.Split(';') ;
            // Example: "a@x; b@y" adds "a@x" and "b@y" after the existing addresses have been
            // removed.
            foreach (string address in addressesToAdd) addresses.Add(address.Trim()) ;
        }

        /// <summary>
        /// Parses the full path into its directory and filename portions
        /// </summary>
        /// <param name="path">The full path, which might or might not contain the filename.</param>
        /// <param name="dir">The directory path.</param>
        /// <param name="filename">The filename.</param>
        private static void ParseDirectoryAndFileName(string path, out string dir, out string filename)
        {
            // Both outputs start empty, so a null or empty path returns two empty strings.
            dir = string.Empty ;
            filename = string.Empty ;
            if (path == null || path.Length <= 0) return ;

            // try Unix dir separator first, and if not found try Win dir separator.
            string dirSeparator = FORSLASH ;
            // The separator chosen is the first kind found in the path, and all slashes are then
            // unified to it. Example: "a/b\c.txt" has a forward slash, becomes "a/b/c.txt", and
            // splits into "a/b/" and "c.txt".
            int i = path.IndexOf(FORSLASH) ;
            if (i < 0)
            {
                i = path.IndexOf(BACKSLASH) ;
                if (i >= 0) dirSeparator = BACKSLASH ;
            }

            if (i >= 0)
            {
                // found the dir separator, and everything except the filename is the deirectory.
                // first, unify all slashes
                UnifyAllSlashes(ref path, dirSeparator) ;

                // then, find the last dir separator to parse dir and filename
                i = path.LastIndexOf(dirSeparator) ;
                if (i >= 0)
                {
                    // The directory keeps its trailing separator. A path ending in a separator,
                    // such as "dir/", gives dir "dir/" and an empty file name.
                    dir = path.Substring(0, i+1) ;
                    filename = path.Substring(i+1, path.Length-i-1) ;
                }
            }
            else
            {
                // no separator found, so just return the path as the file name
                filename = path ;
            }
        }

        /// <summary>
        /// Replaces every slash of the other kind with dirSeparator. Example: with "/", "C:\out\x"
        /// becomes "C:/out/x". An empty path is returned unchanged.
        /// </summary>
        private static void UnifyAllSlashes(ref string path, string dirSeparator)
        {
            if (path.Length <= 0) return ;

            string replaced = (dirSeparator == FORSLASH) ? BACKSLASH : FORSLASH ;
            path = path.Replace(replaced, dirSeparator) ;
        }

        private static void AppendSlashToDir(ref string path, string dirSeparator)
        {
            if (path.Length <= 0) return ;
            // Example: "out" becomes "out/" and "out/" stays the same. An empty path stays empty,
            // and the callers then replace it with "./".
            if (path.LastIndexOf(dirSeparator) != path.Length-1)
                path = path + dirSeparator ;  // append dir separator, if not exist
        }

        private static void SetDeliverPerUser(bool showDeliverPerUser, AlraLios.Enterprise.Destination dest,
            DestinationControlOption controlOption)
        {
            // When the option is hidden, the destination keeps whatever deliver-per-user value it
            // already had.
            if (showDeliverPerUser) dest.DeliverPerUser = controlOption.DeliverPerUser ;
        }

        /// <summary>
        /// All other members are static, so an instance of this class holds no state.
        /// </summary>
        public DestinationLogic() {}

    } // DestinationLogic class
}
