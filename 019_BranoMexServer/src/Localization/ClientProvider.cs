/*
 * Collects the log texts for settings, permission and scan traffic between the server and its
 * clients. Every entry is a static readonly LocalString built once when the class is first used,
 * with a lookup Key, an English DefaultValue and Section "ClientProvider" from
 * typeof(ClientProvider).Name. Many texts open with "[{0}]:", a composite-format slot that puts a
 * bracketed value ahead of the message. Most start texts have a matching finish text: one form
 * takes a group name in {0}, and the other covers all groups and takes no argument.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ClientProvider
	{
		/// <summary>
		/// Takes one argument; with {0} as "PC01" the default reads "[PC01]: Sent request to obtain
		/// all client settings".
		/// </summary>
		public static readonly LocalString SendingEAMSettingsInfoRequest = new LocalString { Key = "SendingEAMSettingsInfoRequest", DefaultValue = "[{0}]: Sent request to obtain all client settings", Section = typeof(ClientProvider).Name };
		public static readonly LocalString SendingApplyEAMSettings = new LocalString { Key = "SendingApplyEAMSettings", DefaultValue = "[{0}]: Sent request to apply all client settings changes", Section = typeof(ClientProvider).Name };
		public static readonly LocalString EAMSettingsSend = new LocalString { Key = "EAMSettingsSend", DefaultValue = "[{0}]: Sent group settings to client", Section = typeof(ClientProvider).Name };
		public static readonly LocalString EAMPermissionsSend = new LocalString { Key = "EAMPermissionsSend", DefaultValue = "[{0}]: Sent user permissions", Section = typeof(ClientProvider).Name };
		/// <summary>
		/// The single-group form quotes the group name through {0}, while the all-groups forms on
		/// the following entries have no slot at all.
		/// </summary>
		public static readonly LocalString EAMComputerGroupStartUpdate = new LocalString { Key = "EAMComputerGriupStartUpdate", DefaultValue = "Started update of computer group settings, group '{0}'", Section = typeof(ClientProvider).Name };
		public static readonly LocalString EAMAllComputerGroupsStartUpdate = new LocalString { Key = "EAMAllComputerGroupsStartUpdate", DefaultValue = "Started update of all computer group settings for all connected clients", Section = typeof(ClientProvider).Name };
		public static readonly LocalString EAMComputerGroupFinishUpdate = new LocalString { Key = "EAMComputerGriupFinishUpdate", DefaultValue = "Completed update of computer group settings, group '{0}'", Section = typeof(ClientProvider).Name };
		public static readonly LocalString EAMAllComputerGroupsFinishUpdate = new LocalString { Key = "EAMAllComputerGroupsFinishUpdate", DefaultValue = "Completed update of all computer group settings for all connected clients", Section = typeof(ClientProvider).Name };
		public static readonly LocalString AllUserGroupsPermissionsStartUpdate = new LocalString { Key = "AllUserGroupsPermissionsStartUpdate", DefaultValue = "Started update of online user group permissions", Section = typeof(ClientProvider).Name };
		public static readonly LocalString UserGroupsPermissionsStartUpdate = new LocalString { Key = "UserGroupsPermissionsStartUpdate", DefaultValue = "Started update of online user group permissions, group '{0}'", Section = typeof(ClientProvider).Name };
		public static readonly LocalString UserGroupsPermissionsFinishUpdate = new LocalString { Key = "UserGroupsPermissionsFinishUpdate", DefaultValue = "Completed update of online user group permissions, group '{0}'", Section = typeof(ClientProvider).Name };
		/// <summary>
		/// Scan texts take two values in order, {0} inside HostJob[...] and {1} in quotes; for
		/// example 7 and "PC01" give "HostJob[7]: 'PC01': sent scan command to computer".
		/// </summary>
		public static readonly LocalString SendingScanCommand = new LocalString { Key = "SendingScanCommand", DefaultValue = "HostJob[{0}]: '{1}': sent scan command to computer", Section = typeof(ClientProvider).Name };
        /// <summary>
        /// Same two-slot shape as the scan text above, so one argument pair can feed either.
        /// </summary>
        public static readonly LocalString SendingCancelScanCommand = new LocalString { Key = "SendingCancelScanCommand", DefaultValue = "HostJob[{0}]: '{1}': sent cancel scan command to computer", Section = typeof(ClientProvider).Name };
    }
}
