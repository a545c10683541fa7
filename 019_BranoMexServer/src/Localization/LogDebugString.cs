/*
 * Gathers diagnostic texts for debug logging: incoming messages, policy cache adds and removals,
 * client identity, server environment details, computer info handling and the online version
 * check. Every field is a static readonly LocalString with a Key, an English DefaultValue and a
 * Section string, set in declaration order when the class is first touched. Several texts begin
 * with a Class->Method path such as UserGroupPoliciesCache->GetUserGroupPolicies, so a log line
 * points to the stage that wrote it. Placeholders use composite-format numbering, and arguments
 * are matched to slots by index.
 */
using System.Linq;
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class LogDebugString
	{
		public static readonly LocalString RecievedIncomeMessage = new LocalString { Key = "RecievedIncomeMessage", DefaultValue = "[{0}]: Received content message: message type '{1}' and content type '{2}'", Section = typeof(SSLDaemonService).Name };
		/// <summary>
		/// Both cache texts have no placeholder and end at a colon, so any detail about the cached
		/// or removed group has to be added outside this template.
		/// </summary>
		public static readonly LocalString AddedToCache = new LocalString { Key = "AddedToCache", DefaultValue= "UserGroupPoliciesCache->GetUserGroupPolicies:Added to cache:", Section = typeof(LogDebugString).Name };
		public static readonly LocalString RemoveFromCache = new LocalString { Key = "RemoveFromCache", DefaultValue = "UserGroupPoliciesCache->InvalidateGroup:Remove from cache:", Section = typeof(LogDebugString).Name };
        public static readonly LocalString ClientInfoWasProvided = new LocalString { Key = "ClientInfoWasProvided", DefaultValue = "[{0}]: Identity (clientinfo) was provided for initial connection: computer = '{0}', domain = '{1}', user = '{2}', UniqueName = '{3}'", Section = typeof(LogDebugString).Name };

		public static readonly LocalString LoadComputerEamInfoFromMessageClientEAMInfoIsNull = new LocalString { Key = "LoadComputerEamInfoFromMessageClientEAMInfoIsNull", DefaultValue = "[{0}]: LoadComputerEamInfoFromMessage: ClientEAMInfo info is null for {0}", Section = typeof(LogDebugString).Name };
		public static readonly LocalString SSLDaemonServiceSendComputerGroupOrDefaultSettingsToClientComputerCanNotBeFound = new LocalString { Key = "SSLDaemonServiceSendComputerGroupOrDefaultSettingsToClientComputerCanNotBeFound", DefaultValue = "[{0}]: SSLDaemonService -> SendComputerGroupOrDefaultSettingsToClient: computer can not be found for {1}", Section = typeof(LogDebugString).Name };
        public static readonly LocalString ClientInfoWasUpdated = new LocalString { Key = "ClientInfoWasUpdated", DefaultValue = "[{0}]: Identity (clientinfo) was updated: computer = '{0}', domain = '{1}', user = '{2}', UniqueName = '{3}'", Section = typeof(LogDebugString).Name };
        /// <summary>
        /// The next six texts each report one part of the server environment; five take one value
        /// in {0}, and the last takes a name in {0} and its version in {1}.
        /// </summary>
        public static readonly LocalString ServersName = new LocalString { Key = "ServersName", DefaultValue = "Server`s name: {0}", Section = typeof(LogDebugString).Name };
        public static readonly LocalString OperationSystem = new LocalString { Key = "OperationSystem", DefaultValue = "OS: {0}", Section = typeof(LogDebugString).Name };
        public static readonly LocalString ServicePack = new LocalString { Key = "ServicePack", DefaultValue = "SP: {0}", Section = typeof(LogDebugString).Name };
        public static readonly LocalString X64 = new LocalString { Key = "X64", DefaultValue = "x64: {0}", Section = typeof(LogDebugString).Name };
        public static readonly LocalString DotNetVersion = new LocalString { Key = "DotNETVersion", DefaultValue = ".NET versions: {0}", Section = typeof(LogDebugString).Name }; 
        public static readonly LocalString LORDEMEXVersion = new LocalString { Key = "LORDEMEXVersion", DefaultValue = "{0} version: {1}", Section = typeof(LogDebugString).Name };

		/// <summary>
		/// No slots: this only marks that a computer was skipped for an empty name or
		/// domain/workgroup, while ComputerInfoProvider.ComputerExcludedSearchResult carries the
		/// actual values.
		/// </summary>
		public static readonly LocalString ComputerInfoProviderAddComputersComputerHasEmptyNameOrDomainWorkgroup = new LocalString { Key = "ComputerInfoProviderAddComputersComputerHasEmptyNameOrDomainWorkgroup", DefaultValue = "ComputerInfoProvider->AddComputers:Computer has empty name or domain/workgroup", Section = typeof(LogDebugString).Name };
		/// <summary>
		/// Three slots: the computer in quotes, the type, then the status text after the colon;
		/// "PC01", 2 and "ok" give "'PC01': Received status info from computer (type - 2):ok".
		/// </summary>
		public static readonly LocalString ReceivedStatusInfoFromComputer = new LocalString { Key = "ReceivedStatusInfoFromComputer", DefaultValue = "'{0}': Received status info from computer (type - {1}):{2}", Section = typeof(LogDebugString).Name };
		public static readonly LocalString SaveStatusInfoEAMInfoIsNull = new LocalString { Key = "SaveStatusInfoEAMInfoIsNull", DefaultValue = "'{0}': SaveStatusInfo -> {1} info is null", Section = typeof(LogDebugString).Name };
		public static readonly LocalString ComputerInfoProviderSaveEamInfoUnexpectedNullEAMInfoOrUniqueName = new LocalString { Key = "ComputerInfoProviderSaveEamInfoUnexpectedNullEAMInfoOrUniqueName", DefaultValue = "ComputerInfoProvider -> SaveEamInfo: Unexpected null {0} info or unique name", Section = typeof(LogDebugString).Name };
		public static readonly LocalString UnexpectedEAMInfoFromUniqueName = new LocalString { Key = "UnexpectedEAMInfoFromUniqueName", DefaultValue = "Unexpected {0} info from unique name \"{1}\"", Section = typeof(LogDebugString).Name };
		/// <summary>
		/// Two slots: the evaluated condition in {0} and the last check time in {1}; the next text
		/// logs the time alone.
		/// </summary>
		public static readonly LocalString ConditionToCheckInstallerLastCheckTime = new LocalString { Key = "ConditionToCheckInstallerLastCheckTime", DefaultValue = "Condition to check installer is {0}, last check time is {1}", Section = typeof(LogDebugString).Name };
		public static readonly LocalString LastCheckTime = new LocalString { Key = "LastCheckTime", DefaultValue = "LastCheck time {0}", Section = typeof(LogDebugString).Name };
		/// <summary>
		/// Fixed text with no slots, for the case where the online version check does not stop and
		/// is aborted.
		/// </summary>
		public static readonly LocalString CheckOnlineVersionHasNotBeenStoppedCorrectly = new LocalString { Key = "CheckOnlineVersionHasNotBeenStoppedCorrectly", DefaultValue = "CheckOnlineVersion has not been stopped correctly. It will be aborted", Section = typeof(LogDebugString).Name };
		/// <summary>
		/// {0} is the worker thread maximum and {1} the async I/O thread maximum, the same order as
		/// the two out parameters of ThreadPool.GetMaxThreads.
		/// </summary>
		public static readonly LocalString MaxThreads = new LocalString { Key = "MaxThreads", DefaultValue = "The maximum number of worker threads - {0} and async I/O threads - {1} in the thread pool", Section = typeof(SSLDaemonService).Name };
	}
}
