using AlraLios.Enterprise.Internal;

namespace AlraLios.Enterprise
{
    /// <summary>
    /// Enterprise Plugin Manager interface
    /// </summary>
    public interface ISPluginManager
    {
        /// <summary>
        /// Causes the CEPluginManager to update its internal list
        /// immediately.
        /// </summary>
        void MarkDirty();

        /// <summary>
        /// Installs the specified plug-in.
        /// </summary>
        /// <param name="plgkey">
        /// The id or name of the plug-in to install or upgrade.
        /// </param>
        void InstallPlugin(object plgkey);

        /// <summary>
        /// Upgrades all installed plug-ins to the new version.
        /// </summary>
        void UpgradeAll();

        /// <summary>
        /// Repairs all plug-ins, replacing any missing subcomponents.
        /// </summary>
        void Repair();

        /// <summary>
        /// Provides a programmable, COM interface to the specified plug-in.
        /// </summary>
        /// <param name="plgkey">
        /// The plug-in ID or, for backward compatibility with XI Release 1,
        /// the effective plug-in's Prog ID.
        /// </param>
        /// <returns>
        /// The top level interface to the plug-in.
        /// </returns>
        object GetPluginInterface(object plgkey);

        /// <summary>
        /// Gets the information about a plug-in.
        /// </summary>
        /// <param name="plgkey">
        /// The name or ID of the plug-in.
        /// </param>
        /// <returns>
        /// Information about the plug-in, primarily suitable for
        /// displaying dialog boxes about the plug-in.
        /// </returns>
        PluginInfo GetPluginInfo(object plgkey);

        /// <summary>
        /// Collects a list of all registered plug-ins.
        /// </summary>
        /// <param name="category">An input string specifying
        /// the category of plug-ins that the user is interested in.
        /// When omitted the value of 'category' defaults to reporting
        /// all plug-ins.
        /// </param>
        /// <returns>The list of all installed plug-ins.</returns>
        Plugins GetPlugins(string category);

        /// <summary>
        /// Gets the information about a plug-in installed on the computer.
        /// </summary>
        /// <param name="plgkey">
        /// The name or ID of the plug-in.
        /// </param>
        /// <returns>
        /// Information about the plug-in, primarily suitable for
        /// displaying dialog boxes about the plug-in.
        /// </returns>
        PluginInfo GetInstalledPluginInfo(object plgkey);

        /// <summary>
        /// Collects a list of all installed plug-ins.
        /// </summary>
        /// <param name="category">An input string specifying
        /// the category of plug-ins that the user is interested in.
        /// When omitted the value of 'category' defaults to reporting
        /// all plug-ins.
        /// </param>
        /// <returns>The list of all installed plug-ins.</returns>
        Plugins GetInstalledPlugins(string category);

        /// <summary>Tells whether the given plug-in is installed or registered on this computer, but it is an older version than the corresponding plug-in that is available on the server (for possible upgrading).
        /// </summary>
        /// <param name="progID">The ProgID of the plug-in, for example "WeltaRen.Department".</param>
        /// <returns>True or False</returns>
        bool GetIsOlderVersion( string progID );

        /// <summary>
        /// Gets the picture for the plug-in as an IPicture object.
        /// </summary>
        /// <param name="progID">The ProgID of the plug-in, for example "WeltaRen.Department".</param>
        /// <param name="requestedPicture">indicates the desired picture, valid values are defined in <seealso cref="CePictureState"/>.</param>
        /// <returns>A picture object of type IPicture from System.Drawing namespace.</returns>
        object GetPluginPicture( string progID, CePictureState requestedPicture );

        /// <summary>
        /// Gets the picture for the plug-in as an IPicture object.
        /// </summary>
        /// <param name="progID">The ProgID of the plug-in, for example "WeltaRen.Department".</param>
        /// <returns>A picture object of type IPicture from System.Drawing namespace.</returns>
        object GetPluginPicture( string progID );
    }
}
