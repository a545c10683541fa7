/*
 * Exchanges settings, permissions and commands with connected client machines. It reads and
 * applies per-computer settings, pushes group settings and user permissions, and sends scan,
 * cancel-scan and info requests. Each request looks up the computer's ComputerInfo and sends
 * through the base class's SendMessageAndGetResult or SendMessageWithoutResult.
 * ProcessClientSettingsAnswer passes incoming replies on by content type. The Send...Online
 * methods fan out either to all connected clients or only to those tied to one group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Web;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.AutoMapping;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Interop.Scan;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Server.QuickCommands;

namespace BranoMex.Server.EAMSettingsManagement
{
	[ServiceId(ServiceId.EAMSettingsManageService)]
	public class ClientProvider : BaseServiceManager, IClientProvider
	{
		#region Constructors

		public ClientProvider(ServerTools tools)
			: base(tools)
		{
		}

		#endregion

		#region Process Methods

		/// <summary>
		/// A settings reply is wrapped together with its raw XML so GetComputerClientSettings can
		/// use that XML later. A modified-settings reply is passed on unchanged, and any other
		/// content type is only logged.
		/// </summary>
		public void ProcessClientSettingsAnswer(ComputerInfo computerInfo, ContentTypes contentType, object bodyContentObject, string bodyXml)
		{
			switch (contentType)
			{
				case ContentTypes.EAMSettingsInfo:
					{
						EAMSettingsInfoResult settingsResult = new EAMSettingsInfoResult
						{
							EAMSettingsInfo = bodyContentObject as EAMSettingsInfo,
							MessageXml = bodyXml
						};
						ProcessAnswer<EAMSettingsInfoResult>(settingsResult);
					}
					break;
				case ContentTypes.ModifiedEAMSettingsResult:
					ProcessAnswer<ModifiedEAMSettingsResult>(bodyContentObject);
					break;
				default:
					Tools.LogDebug(string.Format("'{0}': UNEXPECTED MESSAGE RECEIVED: unknown", computerInfo));
					break;
			}
		}

		#endregion

		#region EAM Settings

		/// <summary>
		/// Requests the client's current settings and returns them serialized as
		/// SettingsDataEntryInternal. An InvalidOperationException is logged and rethrown.
		/// </summary>
		public string GetComputerClientSettings(Computer computer)
		{
			ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);
			try
			{
				EAMSettingsInfoResult eamSettingsInfoResult = SendMessageAndGetResult<EAMSettingsInfoResult>(computerInfo, Localization.ClientProvider.SendingEAMSettingsInfoRequest, MessageTypes.Request, ContentTypes.EAMSettingsInfo, null, computerInfo);
				// The wrapper is never null; a body that is not a settings object leaves the
				// settings null, which is reported like ApplyClientSettings' null reply.
				if (eamSettingsInfoResult.EAMSettingsInfo == null)
				{
					throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.InvalidResponse, computerInfo));
				}

				// This runs on the received object before mapping, because the mapped copy is
				// built from it.
				eamSettingsInfoResult.EAMSettingsInfo.FixNullListDeserializedIssue(eamSettingsInfoResult.MessageXml);
				return AutoMapperService.Map<SettingsDataEntryInternal>(eamSettingsInfoResult.EAMSettingsInfo).Serialize();
			}
			catch (InvalidOperationException e)
			{
				Tools.LogException(e);
				throw;
			}
		}

		/// <summary>
		/// Converts the settings XML to EAMSettingsInfo, sends it and returns the client's Result
		/// code. A null reply becomes an InvalidOperationException, which is logged and rethrown.
		/// Exceptions of other types pass through without being logged here.
		/// </summary>
		public int ApplyClientSettings(Computer computer, string settingsDataEntryXml)
		{
			ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);
			try
			{
				EAMSettingsInfo settingsInfo = AutoMapperService.Map<EAMSettingsInfo>(SettingsExtensions.DeserializeSettings<SettingsDataEntryInternal>(settingsDataEntryXml));
				ModifiedEAMSettingsResult result = SendMessageAndGetResult<ModifiedEAMSettingsResult>(computerInfo, Localization.ClientProvider.SendingApplyEAMSettings, MessageTypes.None, ContentTypes.ModifiedEAMSettingsResult, settingsInfo, computerInfo);
				if (result == null)
				{
					throw new InvalidOperationException(Tools.GetString(Localization.BaseManager.InvalidResponse, computerInfo));
				}

				return result.Result;

			}
			catch (InvalidOperationException e)
			{
				Tools.LogException(e);
				throw;
			}
		}

		public int ResetClientSettings(Computer computer)
		{
			// Returns -1 when the quick command returns -1 and 1 for any other value, so 0 becomes
			// 1.
			return ServiceDispatcher.GetService<QuickCommandsProvider>().ResetClientSettingsToGroupPolicy(computer) == -1 ? -1 : 1;
		}

		/// <summary>
		/// Pushes the settings of the computer's group, or of the default group when it has none.
		/// An unknown computer or a missing group sends nothing, and send errors are only logged.
		/// </summary>
		public void SendSettingsToClient(ComputerInfo computerInfo)
		{
			Computer computer = Context.ComputerInfoProviderService.GetComputerById(computerInfo.ComputerId);
			if (computer == null)
			{
				Tools.LogDebug(Localization.LogDebugString.SSLDaemonServiceSendComputerGroupOrDefaultSettingsToClientComputerCanNotBeFound, computerInfo);
				return;
			}

			var computerGroup = Context.ComputerInfoProviderService.GetComputerGroup(computer) ?? Context.ComputerInfoProviderService.GetDefaultComputerGroup();
			if (computerGroup == null)
			{
				return;
			}

			try
			{
				var settingsInfo = AutoMapperService.Map<EAMSettingsInfo>(Context.ComputerInfoProviderService.GetComputerGroupFilledDataEntry(computerGroup));

				// Both default levels are assigned after mapping, so they replace whatever the
				// mapping filled in with the levels of the two system groups.
				settingsInfo.DefaultPermissions.DefaultForAdmins = Context.UserInfoProviderService.GetPermissionLevel(SystemUsers.AdministratorsGroup);
				settingsInfo.DefaultPermissions.DefaultForUsers = Context.UserInfoProviderService.GetPermissionLevel(SystemUsers.UsersGroup);
				SendMessageWithoutResult(computerInfo, Localization.ClientProvider.EAMSettingsSend, MessageTypes.SetInfo, ContentTypes.EAMSettingsInfo, settingsInfo, (string)null, computerInfo);
			}
			catch (Exception e)
			{
				Tools.LogException(e);
			}
		}

		#endregion
		#region EAM Permissions

		/// <summary>
		/// Builds the user's permission list inside a system database execution and sends it. A
		/// user that can't be found gets the default user group.
		/// </summary>
		public void SendPermissionsToClient(ComputerInfo computerInfo)
		{
			ComputerPermissionsInfo computerPermissionsInfo = new ComputerPermissionsInfo();

			Tools.Execute(() =>
				PublicService.SystemDbExecutor.Execute(_ =>
				{
					User user = UserInfoProvider.GetUser(computerInfo.UserId);
					UserGroup userGroup = user == null ? Context.UserInfoProviderService.GetDefaultUserGroup() : Context.UserInfoProviderService.GetUserGroup(user);

					List<PolicyEntry> userGroupFilledPolicies = Context.UserInfoProviderService.GetUserGroupFilledPolicies(userGroup);
					// The sort by full name runs first so items keep that order within each rule
					// type, because GroupBy preserves source order.
					userGroupFilledPolicies.Sort((x, y) => string.Compare(x.FullName, y.FullName, StringComparison.InvariantCultureIgnoreCase));
					foreach (var policyGroupedByTypeName in userGroupFilledPolicies.GroupBy(s => s.RuleTypeName, s => s))
					{
						foreach (var rulePolicy in policyGroupedByTypeName)
						{
							// Each item name joins the rule type and the rule name; for example,
							// type A with rule B gives "A.B".
							computerPermissionsInfo.Items.Add(new PolicyItem
							{
								Name = policyGroupedByTypeName.Key + "." + rulePolicy.RuleName,
								Allowed = rulePolicy.Allowed.Value
							});
						}
					}
					// Members of the built-in users or administrators groups get the Default
					// level; other groups take the level stored for the user.
					if (userGroup.UserGroupId == SystemUsers.UsersGroup || userGroup.UserGroupId == SystemUsers.AdministratorsGroup)
					{
						computerPermissionsInfo.Level = UserGroupAccessLevelType.Default;
					}
					else
					{
						computerPermissionsInfo.Level = Context.UserInfoProviderService.GetPermissionLevel(user);
					}
					this.SendMessageWithoutResult(computerInfo, Localization.ClientProvider.EAMPermissionsSend, MessageTypes.SetInfo, ContentTypes.EAMPermissionsInfo, computerPermissionsInfo, computerInfo);

				}));

		}

		#endregion
		#region Handle Settings Changes

		/// <summary>
		/// With no group, settings go to every connected client; with a group, they go only to its
		/// computers that have a ComputerInfo. The work runs through Tools.Execute on the system
		/// database executor.
		/// </summary>
		public void SendGroupSettingsOnline(ComputerGroup computerGroup = null)
		{
			if (computerGroup == null)
			{
				Tools.LogDebug(Localization.ClientProvider.EAMAllComputerGroupsStartUpdate);
			}
			else
			{
				Tools.LogDebug(Localization.ClientProvider.EAMComputerGroupStartUpdate, computerGroup.Name);
			}

			Tools.Execute(() => PublicService.SystemDbExecutor.Execute(_ =>
			{
				if (computerGroup == null)
				{
					// send for all computers
					foreach (var clientInfo in Context.SSLDaemonProviderService.Clients)
					{
						SendSettingsToClient(clientInfo);
					}

					Tools.LogDebug(Localization.ClientProvider.EAMAllComputerGroupsFinishUpdate);
				}
				else
				{
					var groupComputers = Context.DalManagerService.DalService.GetComputers(computerGroup);

					// send for only group computers
					foreach (var groupComputer in groupComputers)
					{
						// Group computers without a ComputerInfo are skipped.
						ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfo(groupComputer.ComputerId);
						if (computerInfo != null)
						{
							SendSettingsToClient(computerInfo);
						}
					}

					Tools.LogDebug(Localization.ClientProvider.EAMComputerGroupFinishUpdate, computerGroup.Name);
				}

			}));
		}

		/// <summary>
		/// With no group, permissions go to every connected client. With a group, they go to each
		/// member's first matching client. Members of the two built-in groups also get settings
		/// first, because SendSettingsToClient carries those groups' permission levels.
		/// </summary>
		public void SendUserGroupPermissionsOnline(UserGroup userGroup)
		{
			if (userGroup != null)
			{
				Tools.LogDebug(Localization.ClientProvider.UserGroupsPermissionsStartUpdate, userGroup.Name);
			}
			else
			{
				Tools.LogDebug(Localization.ClientProvider.AllUserGroupsPermissionsStartUpdate);
			}

			if (userGroup == null)
			{
				// send for all clients
				foreach (var clientInfo in Context.SSLDaemonProviderService.Clients)
				{
					SendPermissionsToClient(clientInfo);
				}

				Tools.LogDebug(Localization.ClientProvider.AllUserGroupsPermissionsStartUpdate);
			}
			else
			{
				foreach (User user in Context.UserInfoProviderService.GetUsers(userGroup))
				{
					// Only the first client with this user id is updated.
					ComputerInfo computerInfo = Context.SSLDaemonProviderService.Clients.FirstOrDefault(c => c.UserId == user.UserId);
					if (computerInfo != null)
					{
						if (userGroup.UserGroupId == SystemUsers.UsersGroup || userGroup.UserGroupId == SystemUsers.AdministratorsGroup)
						{
							SendSettingsToClient(computerInfo);
						}

						SendPermissionsToClient(computerInfo);
					}
				}

				Tools.LogDebug(Localization.ClientProvider.UserGroupsPermissionsFinishUpdate, userGroup.Name);
			}
		}

		/// <summary>
		/// Sends permissions to the user's first connected client and then asks that client for its
		/// info. Nothing happens for a null user or one with no client.
		/// </summary>
		public void SendUserPermissionsOnline(User user)
		{
			if (user == null)
				return;

			// find out whether user is connected

			ComputerInfo computerInfo = Context.SSLDaemonProviderService.Clients.FirstOrDefault(c => c.UserId == user.UserId);
			if (computerInfo == null)
			{
				return;
			}

			// send permission to user
			SendPermissionsToClient(computerInfo);

			// notify computer
			Context.SSLDaemonProviderService.SendClientInfoRequest(computerInfo);
		}

		#endregion
		#region Scan Commands

		/// <summary>
		/// Returns true once the message is sent. An ArgumentNullException naming computerInfo is
		/// logged and gives false; any other exception propagates.
		/// </summary>
		public bool SendScanCommand(Computer computer, long jobId, ScanPreset scanPreset, Entities.Communication.ComputerSettings.ScanSettings.InfectScanAction infectScanAction, bool shutdownComputer, Entities.Communication.ComputerSettings.ScanSettings.ScanParameters scanSettings)
		{
			bool result = false;
			ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

			try
			{
				// The scan preset is sent as its integer value together with the server job id.
				StartScanSettings startScanRequest = new StartScanSettings
				{
					ServerJobId = jobId,
					ScanPreset = (int)scanPreset,
					InfectionScanAction = infectScanAction,
					ShutdownComputer = shutdownComputer,
					ScanSettings = scanSettings
				};

				SendMessageWithoutResult(computerInfo, Localization.ClientProvider.SendingScanCommand, MessageTypes.None, ContentTypes.StartScanSettings, startScanRequest, jobId, computerInfo);
				result = true;
			}
			catch (ArgumentNullException e) when (e.ParamName.EqualsOrdinalIgnoreCase("computerInfo"))
			{
				Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': {2} command can not be send for {3} because computerInfo is not found", jobId, computer.HostName, "EAMSettingsProvider -> SendScanCommand:", computer));
			}

			return result;
		}

		/// <summary>
		/// Works like SendScanCommand but sends StopScan with no body for the given job id.
		/// </summary>
		public bool SendCancelScanCommnad(Computer computer, long jobId)
		{
			bool result = false;

			ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);

			try
			{
				SendMessageWithoutResult(computerInfo, Localization.ClientProvider.SendingCancelScanCommand, MessageTypes.None, ContentTypes.StopScan, null, jobId, computerInfo);
				result = true;
			}
			catch (ArgumentNullException e) when (e.ParamName.EqualsOrdinalIgnoreCase("computerInfo"))
			{
				Tools.LogDebug(string.Format("HostJob[{0}]: '{1}': {2} command can not be send for {3} because computerInfo is not found", jobId, computer.HostName, "EAMSettingsProvider -> SendCancelScanCommnad:", computer));
			}

			return result;
		}

		/// <summary>
		/// Delegates to the daemon service's info request and uses the same true or false handling
		/// as the scan commands.
		/// </summary>
		public bool SendEAMInfoRequest(Computer computer)
		{
			bool result = false;
			ComputerInfo computerInfo = Context.SSLDaemonProviderService.GetComputerInfoByComputerId(computer.ComputerId);
			try
			{
				Context.SSLDaemonProviderService.SendEamInfoRequest(computerInfo);
				result = true;
			}
			catch (ArgumentNullException e) when (e.ParamName.EqualsOrdinalIgnoreCase("computerInfo"))
			{
				Tools.LogDebug(string.Format("'{0}': {1} command can not be send for {2} because computerInfo is not found",
					computer.HostName,
					"EAMSettingsProvider -> SendEAMInfoRequest:",
					computer));
			}

			return result;
		}

		#endregion
	}
}
