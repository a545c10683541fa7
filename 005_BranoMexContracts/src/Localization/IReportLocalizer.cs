using System;
using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Contracts.Localization
{
	/// <summary>
	/// Antimalware modules whose names the report localizer can translate.
	/// </summary>
	public enum AntimalwareModuleType
	{
		FileGuard,
		SurfProtection,
		BehaviorBlocker
	}

	/// <summary>
	/// Turns report values (the agents' numeric codes, flags, dates and issue types) into
	/// localized display texts; implemented by ReportLocalizer and GeneralLocalizer.
	/// </summary>
	public interface IReportLocalizer
	{
		string GetSuccessLocalizedString(bool success);
		string GetLocalizedInfectionType(int infectionType);
		string GetLocalizedBlockedHostType(int blockedHostType);
		string GetLocalizedBehaviorBlockerType(int behaviorBlockerType);
		string GetLocalizedMalwareEvent(int malwareEvent);
		string GetLocalizedRiskLevel(int risk);
		string GetLocalizedString(bool isDeleted, bool isQuarantined);
		string GetLocalizedString(AntimalwareModuleType module);
		string GetLocalizedString(IssueType issueType);
		string GetLocalizedString(Type localizationClass, string propertyName);
		string GetUser(string user);
		string GetDate(DateTime? date);
	}
}
