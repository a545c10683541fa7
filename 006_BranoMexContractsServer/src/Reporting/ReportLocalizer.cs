/*
 * Turns reporting values into display strings through the injected tools' GetString lookup:
 * booleans, dates, nullable grid values and interop or entity enums each map to a resource key
 * under Localization.Reporting. Twelve status strings are looked up once in the constructor and
 * kept in properties, while most methods look their keys up again on every call. Unmatched enum
 * values mostly yield an empty string, the antimalware action falls back to the detected text, and
 * the risk and module overloads throw instead. Missing users and nullable values become the
 * not-available, never or empty text, depending on the method.
 */
using BranoMex.Entities.FriendlyProperties;
using BranoMex.MAPI;
using System;

namespace BranoMex.Contracts.Server.Reporting
{
	public class ReportLocalizer : IReportLocalizer, IGridLocalizer
	{
		/// <summary>
		/// Read by the methods that look strings up per call; the constructor uses both this field
		/// and its tools argument, which are the same object.
		/// </summary>
		private readonly IApplicationTools _tools;

		/// <summary>
		/// Cached at construction and read only by GetSuccessLocalizedString; being private,
		/// callers reach them only through that method.
		/// </summary>
		private string Succeeded
		{
			get;
		}

		private string NotSucceded
		{
			get;
		}

		/// <summary>
		/// Public cached strings filled once in the constructor; with getters only they keep
		/// whatever text GetString returned at that moment.
		/// </summary>
		public string NeverString
		{
			get;
		}

		public string ConnectedStatus
		{
			get;
		}

		public string OfflineStatus
		{
			get;
		}

		public string OnlineStatus
		{
			get;
		}

		public string ErrorStatus
		{
			get;
		}

		public string ComponentDisabled
		{
			get;
		}

		public string ComponentEnabled
		{
			get;
		}

		public string Protected
		{
			get;
		}

		public string PartlyProtected
		{
			get;
		}

		public string NotProtected
		{
			get;
		}

		/// <summary>
		/// Every cached property is assigned here because get-only auto-properties can be set only
		/// in a constructor; a null tools argument makes the first GetString call throw
		/// NullReferenceException.
		/// </summary>
		public ReportLocalizer(IApplicationTools tools)
		{
			_tools = tools;
			Succeeded = _tools.GetString(Localization.Reporting.Success);
			NotSucceded = _tools.GetString(Localization.Reporting.NotSuccess);
			ConnectedStatus = tools.GetString(Localization.Reporting.Connected);
			OnlineStatus = tools.GetString(Localization.Reporting.Online);
			OfflineStatus = tools.GetString(Localization.Reporting.Offline);
			ErrorStatus = tools.GetString(Localization.Reporting.Error);
			NeverString = tools.GetString(Localization.Reporting.NeverStatus);
			ComponentDisabled = tools.GetString(Localization.Reporting.Disabled);
			ComponentEnabled = tools.GetString(Localization.Reporting.Enabled);
			Protected = tools.GetString(Localization.Reporting.Protected);
			PartlyProtected = tools.GetString(Localization.Reporting.PartiallyProtected);
			NotProtected = tools.GetString(Localization.Reporting.NotProtected);
		}

		/// <summary>
		/// Looks Enabled or Disabled up afresh on each call rather than returning ComponentEnabled
		/// or ComponentDisabled, though the keys are the same.
		/// </summary>
		public string GetLocalizedString(bool flag)
		{
			if (!flag)
			{
				return _tools.GetString(Localization.Reporting.Disabled);
			}
			return _tools.GetString(Localization.Reporting.Enabled);
		}

		/// <summary>
		/// Unlike its siblings, returns the strings cached by the constructor, so no lookup happens
		/// here.
		/// </summary>
		public string GetSuccessLocalizedString(bool success)
		{
			if (!success)
			{
				return NotSucceded;
			}
			return Succeeded;
		}

		/// <summary>
		/// Dates on or before the cutoff built below count as never set; for example
		/// DateTime.MinValue, the default of an unassigned DateTime, compares below it and yields
		/// the never string. Later dates are formatted with the invariant culture, so the text does
		/// not follow the server's regional settings, and no time-zone conversion is applied.
		/// </summary>
		public string GetLocalizedString(DateTime dateTime)
		{
			if (DateTime.Compare(dateTime, new DateTime(2000, 1, 1)) <= 0)
			{
				return _tools.GetString(Localization.Reporting.NeverStatus);
			}
			return dateTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public string GetLocalizedString(Interop.InfectionType7 infectionType)
		{
			string result = string.Empty;
			// The int.MinValue test runs before the switch because that value maps to the
			// heuristic string and is not one of the cases below; any other unmatched value keeps
			// the empty default.
			if ((int)infectionType == int.MinValue)
			{
				result = _tools.GetString(Localization.Reporting.InfectionHeuristic);
			}
			else
			{
				switch (infectionType)
				{
				case Interop.InfectionType7.Privacy_Risk:
					result = _tools.GetString(Localization.Reporting.InfectionPrivacyRisk);
					break;
				case Interop.InfectionType7.Malware:
					result = _tools.GetString(Localization.Reporting.InfectionMalware);
					break;
				case Interop.InfectionType7.Pup:
					result = _tools.GetString(Localization.Reporting.InfectionPup);
					break;
				case Interop.InfectionType7.Unwanted_Modification:
					result = _tools.GetString(Localization.Reporting.InfectionUnwantedModification);
					break;
				}
			}
			return result;
		}

		public string GetLocalizedString(Interop.BlockedHostType blockedHostType)
		{
			// An unlisted host type falls through the switch and returns string.Empty rather than
			// throwing.
			string result = string.Empty;
			switch (blockedHostType)
			{
			case Interop.BlockedHostType.MalwareHost:
				result = _tools.GetString(Localization.Reporting.BlockedHostMalware);
				break;
			case Interop.BlockedHostType.PhishingHost:
				result = _tools.GetString(Localization.Reporting.BlockedHostPhishing);
				break;
			case Interop.BlockedHostType.PUPHost:
				result = _tools.GetString(Localization.Reporting.BlockedHostPup);
				break;
			case Interop.BlockedHostType.PrivacyRiskHost:
				result = _tools.GetString(Localization.Reporting.BlockedHostPrivacyRisks);
				break;
			case Interop.BlockedHostType.WebFilterHost:
				result = _tools.GetString(Localization.Reporting.BlockedHostUserOwn);
				break;
			}
			return result;
		}

		public string GetLocalizedString(Interop.BehaviorBlockerType behaviorBlockerType)
		{
			string result = string.Empty;
			// Each listed blocker type has its own key; an unlisted value returns string.Empty.
			switch (behaviorBlockerType)
			{
			case Interop.BehaviorBlockerType.Worms:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerWorm);
				break;
			case Interop.BehaviorBlockerType.Phone_Numbers:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerDialer);
				break;
			case Interop.BehaviorBlockerType.Backdoors:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerBackdoor);
				break;
			case Interop.BehaviorBlockerType.Hijackers:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerHijacker);
				break;
			case Interop.BehaviorBlockerType.Code_Injections:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerInject);
				break;
			case Interop.BehaviorBlockerType.Downloaders:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerDownloader);
				break;
			case Interop.BehaviorBlockerType.Spywares:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerSpyware);
				break;
			case Interop.BehaviorBlockerType.Suspicious_Services:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerService);
				break;
			case Interop.BehaviorBlockerType.Keyloggers:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerKeylogger);
				break;
			case Interop.BehaviorBlockerType.Suspicious_Startups:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerStartup);
				break;
			case Interop.BehaviorBlockerType.Hidden_Installations:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerHiddenInstall);
				break;
			case Interop.BehaviorBlockerType.Viruses:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerVirus);
				break;
			case Interop.BehaviorBlockerType.Host_Files:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerHosts);
				break;
			case Interop.BehaviorBlockerType.Rootkits:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerRootkit);
				break;
			case Interop.BehaviorBlockerType.Browser_Settings:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerBrowserSettings);
				break;
			case Interop.BehaviorBlockerType.Debuggers:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerDebbuger);
				break;
			case Interop.BehaviorBlockerType.Remote_Controls:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerRemoteControl);
				break;
			case Interop.BehaviorBlockerType.Direct_Disk_Access:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerDirectDiskAccess);
				break;
			case Interop.BehaviorBlockerType.System_Policies:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerSystemPolices);
				break;
			case Interop.BehaviorBlockerType.Exploits:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerExploit);
				break;
			case Interop.BehaviorBlockerType.Cryptomalware:
				result = _tools.GetString(Localization.Reporting.BehaviorBlockerCryptoMalware);
				break;
			}
			return result;
		}

		public string GetLocalizedString(Interop.MalwareEvent action)
		{
			string result;
			// Unlike the other enum overloads, an unmatched event value falls to the default
			// branch and reads as detected, so an unknown value still gets a label.
			switch (action)
			{
			case Interop.MalwareEvent.NONE:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionNone);
				break;
			case Interop.MalwareEvent.ALLOWED:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionAllowed);
				break;
			case Interop.MalwareEvent.BLOCKED:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionBlocked);
				break;
			case Interop.MalwareEvent.ALLOWED_RULE:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionAllowedByRule);
				break;
			case Interop.MalwareEvent.QUARANTINED:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionQuarantined);
				break;
			case Interop.MalwareEvent.DELETED:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionDeleted);
				break;
			case Interop.MalwareEvent.EXCLUSION:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionExcludedFromProtection);
				break;
			default:
				result = _tools.GetString(Localization.Reporting.AntimalwareActionDetected);
				break;
			}
			return result;
		}

		public string GetLocalizedString(Interop.Risk risk)
		{
			string result;
			// Throws ArgumentOutOfRangeException for any value outside the seven listed, so
			// callers must pass only these risk levels.
			switch (risk)
			{
			case Interop.Risk.Risk_Low:
				result = _tools.GetString(Localization.Reporting.RiskLow);
				break;
			case Interop.Risk.Risk_Medium:
				result = _tools.GetString(Localization.Reporting.RiskMedium);
				break;
			case Interop.Risk.Risk_High:
				result = _tools.GetString(Localization.Reporting.RiskHigh);
				break;
			case Interop.Risk.Risk_Unknown:
				result = _tools.GetString(Localization.Reporting.RiskUnknown);
				break;
			case Interop.Risk.Risk_Hidden:
				result = _tools.GetString(Localization.Reporting.RiskHidden);
				break;
			case Interop.Risk.Risk_Signed:
				result = _tools.GetString(Localization.Reporting.RiskSigned);
				break;
			case Interop.Risk.Risk_Not_Categorized:
				result = _tools.GetString(Localization.Reporting.RiskNotCategorized);
				break;
			default:
				throw new ArgumentOutOfRangeException("risk", risk, null);
			}
			return result;
		}

		/// <summary>
		/// Deletion is checked first, so isDeleted and isQuarantined both true reports deleted;
		/// both false reports detected.
		/// </summary>
		public string GetLocalizedString(bool isDeleted, bool isQuarantined)
		{
			string result;
			if (isDeleted)
			{
				result = _tools.GetString(Localization.Reporting.AntimalwareActionDeleted);
			}
			else if (isQuarantined)
			{
				result = _tools.GetString(Localization.Reporting.AntimalwareActionQuarantined);
			}
			else
			{
				result = _tools.GetString(Localization.Reporting.AntimalwareActionDetected);
			}
			return result;
		}

		public string GetLocalizedString(AntimalwareModuleType module)
		{
			string result;
			// Only the three listed modules are accepted; anything else throws
			// ArgumentOutOfRangeException naming the module parameter.
			switch (module)
			{
			case AntimalwareModuleType.FileGuard:
				result = _tools.GetString(Localization.Reporting.AntimalwareModuleFileGuard);
				break;
			case AntimalwareModuleType.SurfProtection:
				result = _tools.GetString(Localization.Reporting.AntimalwareModuleSurfProtection);
				break;
			case AntimalwareModuleType.BehaviorBlocker:
				result = _tools.GetString(Localization.Reporting.AntimalwareModuleBehaviorBlocker);
				break;
			default:
				throw new ArgumentOutOfRangeException("module", module, null);
			}
			return result;
		}

		/// <summary>
		/// Null, empty and whitespace-only names all become the not-available text; any other name
		/// is returned untrimmed, so " x " comes back with its spaces.
		/// </summary>
		public string GetUser(string user)
		{
			string text = user ?? string.Empty;
			if (string.IsNullOrWhiteSpace(text))
			{
				text = _tools.GetString(Localization.Reporting.NotAvailable);
			}
			return text;
		}

		public string GetDate(DateTime? date)
		{
			// Starts from the not-available text and replaces it only for a non-null value other
			// than DateTime.MinValue.
			string text = _tools.GetString(Localization.Reporting.NotAvailable);
			if (date.HasValue)
			{
				DateTime? dateTime = date;
				DateTime d = DateTime.MinValue;
				if (dateTime != d)
				{
					d = date.Value;
					// ToUniversalTime treats a value of Local or Unspecified kind as local time
					// and shifts it by the server's offset, while a Utc value is left as is. The
					// invariant culture then formats it as month/day/year with 24-hour time.
					d = d.ToUniversalTime();
					text = d.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			return text;
		}

		public string GetLocalizedString(IssueType issueType)
		{
			string result;
			// InvalidLicense and InvalidLicenseSoon share one string, and MissingComponents and
			// UpdateRequired both map to the enable-protection text; other issue types yield an
			// empty string.
			switch (issueType)
			{
			case IssueType.NotManaged:
				result = _tools.GetString(Localization.Reporting.NotManaged);
				break;
			case IssueType.ExpiredLicense:
				result = _tools.GetString(Localization.Reporting.ExpiredLicense);
				break;
			case IssueType.InvalidLicense:
			case IssueType.InvalidLicenseSoon:
				result = _tools.GetString(Localization.Reporting.InvalidLicense);
				break;
			case IssueType.TooManyDevices:
				result = _tools.GetString(Localization.Reporting.MapReachedLicense);
				break;
			case IssueType.ScanRequired:
				result = _tools.GetString(Localization.Reporting.ScanRequired);
				break;
			case IssueType.MissingComponents:
				result = _tools.GetString(Localization.Reporting.EnableProtection);
				break;
			case IssueType.UpdateRequired:
				result = _tools.GetString(Localization.Reporting.EnableProtection);
				break;
			case IssueType.NeverUpdated:
				result = _tools.GetString(Localization.Reporting.NeverUpdated);
				break;
			default:
				result = string.Empty;
				break;
			}
			return result;
		}

		/// <summary>
		/// Null means never; a value is formatted by Nullable ToString, which uses the current
		/// culture and no UTC conversion, unlike GetDate and the DateTime overload, which use the
		/// invariant culture.
		/// </summary>
		public string GetTableString(DateTime? dateTime)
		{
			string result;
			if (!dateTime.HasValue)
			{
				result = _tools.GetString(Localization.Reporting.NeverStatus);
			}
			else
			{
				result = dateTime.ToString();
			}
			return result;
		}

		/// <summary>
		/// Null and unlisted statuses both return an empty string; ErrorStatus, though cached, has
		/// no case here.
		/// </summary>
		public string GetTableString(ConnectionStatus? connectionStatus)
		{
			string result = string.Empty;
			if (connectionStatus.HasValue)
			{
				switch (connectionStatus.Value)
				{
				case ConnectionStatus.Connected:
					result = _tools.GetString(Localization.Reporting.Connected);
					break;
				case ConnectionStatus.Online:
					result = _tools.GetString(Localization.Reporting.Online);
					break;
				case ConnectionStatus.Offline:
					result = _tools.GetString(Localization.Reporting.Offline);
					break;
				default:
					result = "";
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Same shape as the connection overload: null or an unlisted value gives an empty string.
		/// </summary>
		public string GetTableString(ProtectionStatus? protectionStatus)
		{
			string result = string.Empty;
			if (protectionStatus.HasValue)
			{
				switch (protectionStatus.Value)
				{
				case ProtectionStatus.Protected:
					result = _tools.GetString(Localization.Reporting.Protected);
					break;
				case ProtectionStatus.PartiallyProtected:
					result = _tools.GetString(Localization.Reporting.PartiallyProtected);
					break;
				case ProtectionStatus.NotProtected:
					result = _tools.GetString(Localization.Reporting.NotProtected);
					break;
				default:
					result = "";
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Three outcomes: null gives empty, true gives Enabled and false gives Disabled; the
		/// comparison below holds only for a non-null true.
		/// </summary>
		public string GetTableString(bool? state)
		{
			string result = string.Empty;
			if (state.HasValue)
			{
				bool? flag = state;
				bool flag2 = true;
				result = ((flag.GetValueOrDefault() == flag2 && flag.HasValue) ? _tools.GetString(Localization.Reporting.Enabled) : _tools.GetString(Localization.Reporting.Disabled));
			}
			return result;
		}
	}
}
