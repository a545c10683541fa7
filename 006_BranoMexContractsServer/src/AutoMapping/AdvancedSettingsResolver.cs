/*
 * Turns an internal settings entry into the single AdvancedSettingsUI value that AutoMapper
 * assigns to one member of a SettingsDataEntryUI. It reads from three groups of the source,
 * General, UpdateSet and Privacy, and ignores the destination and the existing member value.
 */
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.UI;

namespace BranoMex.Contracts.Server.AutoMapping
{
	using AutoMapper;

	public class AdvancedSettingsResolver
		: IValueResolver<SettingsDataEntryInternal, SettingsDataEntryUI, AdvancedSettingsUI>
	{
		public AdvancedSettingsUI Resolve(
			SettingsDataEntryInternal source,
			SettingsDataEntryUI destination,
			AdvancedSettingsUI destMember,
			ResolutionContext context)
		{

			// Each call returns a new object, so nothing from a previous destMember survives. None
			// of the three groups is null-checked, so a source with a null General, UpdateSet or
			// Privacy throws here. Credentials and proxy passwords are assigned unchanged.
			return new AdvancedSettingsUI
			{
				EnableRealTime = source.General.EnableRealTime,
				EnableCaptchaProtection = source.General.EnableCaptchaProtection,
				ActiveSelfProtection = source.General.ActiveSelfProtection,
				ActiveExplorerIntegration = source.General.ActiveExplorerIntegration,
				ActiveWSCIntegration = source.General.ActiveWSCIntegration,
				QuarantianeRescanType = source.General.QuarantianeRescanType,
				ActiveMemoryUsage = source.General.ActiveMemoryUsage,
				Language = source.General.Language,

				UseProxy = source.UpdateSet.UseProxy,
				Authentication = source.UpdateSet.Authentication,
				Server = source.UpdateSet.Server,
				Port = source.UpdateSet.Port,
				Username = source.UpdateSet.Username,
				Password = source.UpdateSet.Password,
				UseUserProxy = source.UpdateSet.UseUserProxy,
				ProxyAuthRequired = source.UpdateSet.ProxyAuthRequired,
				ProxyServer = source.UpdateSet.ProxyServer,
				ProxyPort = source.UpdateSet.ProxyPort,
				ProxyUsername = source.UpdateSet.ProxyUsername,
				ProxyPassword = source.UpdateSet.ProxyPassword,

				SubmitCrashReports = source.Privacy.SubmitCrashReports,
				SubmitDetectedMalware = source.Privacy.SubmitDetectedMalware,
				SubmitHostRules = source.Privacy.SubmitHostRules,
				LookupReputation = source.Privacy.LookupReputation,
				AllowProgramGoodReputation = source.Privacy.AllowProgramGoodReputation,
				QuarantineProgramBadReputation = source.Privacy.QuarantineProgramBadReputation
			};
		}
	}
}
