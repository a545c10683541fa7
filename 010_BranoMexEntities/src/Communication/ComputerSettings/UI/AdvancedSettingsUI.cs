using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings.UI
{
	/// <summary>
	/// The console shows the general options, the update proxy options and the privacy options as
	/// one General section; the AutoMapping resolvers split it back into the three stored groups.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class AdvancedSettingsUI : BaseGroupSettings
	{
		/// <summary>
		/// The first eight fields mirror GeneralSettings, the next twelve hold the update proxy
		/// values, and the last six mirror PrivacySettings. Names and localization keys match the
		/// stored groups, so the labels match too.
		/// </summary>
		private bool? _enableRealTime;
		private bool? _enableCaptchaProtection;
		private bool? _activeSelfProtection;
		private bool? _activeExplorerIntegration;
		private bool? _activeWSCIntegration;
		private int? _quarantianeRescanType;
		private bool? _activeMemoryUsage;
		private string _language;
		private bool? _useProxy;
		private bool? _authentication;
		private string _server;
		private int? _port;
		private string _username;
		private string _password;
		private bool? _useUserProxy;
		private bool? _proxyAuthRequired;
		private string _proxyServer;
		private int? _proxyPort;
		private string _proxyUsername;
		private string _proxyPassword;
		private bool? _submitCrashReports;
		private bool? _submitDetectedMalware;
		private bool? _submitHostRules;
		private bool? _lookupReputation;
		private bool? _allowProgramGoodReputation;
		private bool? _quarantineProgramBadReputation;

		/// <summary>
		/// Localization.GeneralSettings is qualified because, from this namespace, the bare name
		/// GeneralSettings resolves to the entity class in the enclosing namespace before the
		/// file's using directives are considered.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "EnableRealTime")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "EnableRealTimeDescription")]
		public bool? EnableRealTime
		{
			get { return _enableRealTime; }
			set
			{
				_enableRealTime = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "EnableCaptchaProtection")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "EnableCaptchaProtectionDescription")]
		public bool? EnableCaptchaProtection
		{
			get { return _enableCaptchaProtection; }
			set
			{
				_enableCaptchaProtection = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveSelfProtection")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveSelfProtectionDescription")]
		public bool? ActiveSelfProtection
		{
			get { return _activeSelfProtection; }
			set
			{
				_activeSelfProtection = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveExplorerIntegration")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveExplorerIntegrationDescription")]
		public bool? ActiveExplorerIntegration
		{
			get { return _activeExplorerIntegration; }
			set
			{
				_activeExplorerIntegration = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveWSCIntegration")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveWSCIntegrationDescription")]
		public bool? ActiveWSCIntegration
		{
			get { return _activeWSCIntegration; }
			set
			{
				_activeWSCIntegration = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "QuarantianeRescanType")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "QuarantianeRescanTypeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? QuarantianeRescanType
		{
			get { return _quarantianeRescanType; }
			set
			{
				_quarantianeRescanType = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveMemoryUsage")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveMemoryUsageDescription")]
		public bool? ActiveMemoryUsage
		{
			get { return _activeMemoryUsage; }
			set
			{
				_activeMemoryUsage = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "Language")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "LanguageDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public string Language
		{
			get { return _language; }
			set
			{
				_language = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// This label and description take extra name and value string pairs after the key; every
		/// other property passes the key alone.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "UseUpdateProxy", "eecname", "Central Admin Panel")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "UseUpdateProxyDescription", "eamname", "Shield Desktop Guard", "eecname", "Central Admin Panel")]
		public bool? UseProxy
		{
			get { return _useProxy; }
			set
			{
				_useProxy = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Authentication, Server, Port, Username and Password are hidden from the property grid by
		/// Browsable(false). They are still read and written like the rest, and their setters set
		/// IsChanged too.
		/// </summary>
		[Browsable(false)]
		public bool? Authentication
		{
			get { return _authentication; }
			set
			{
				_authentication = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public string Server
		{
			get { return _server; }
			set
			{
				_server = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// This Port has no DigitsOnlyRule; only the visible ProxyPort has one.
		/// </summary>
		[Browsable(false)]
		public int? Port
		{
			get { return _port; }
			set
			{
				_port = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public string Username
		{
			get { return _username; }
			set
			{
				_username = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Password and ProxyPassword are held as plain strings in this object. Only ProxyPassword
		/// uses the password editor, since Password is never shown.
		/// </summary>
		[Browsable(false)]
		public string Password
		{
			get { return _password; }
			set
			{
				_password = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// UseUserProxy is labelled with the UseSystemProxy keys, so the property name and the keys
		/// differ.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "UseSystemProxy")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "UseSystemProxyDescription")]
		public bool? UseUserProxy
		{
			get { return _useUserProxy; }
			set
			{
				_useUserProxy = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// ProxyUsername and ProxyPassword are its slave properties; their values are stored
		/// whatever this switch holds.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyAuthRequired")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyAuthRequiredDescription")]
		[SlaveProperties(nameof(ProxyUsername), nameof(ProxyPassword))]
		public bool? ProxyAuthRequired
		{
			get { return _proxyAuthRequired; }
			set
			{
				_proxyAuthRequired = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// ProxyServer, ProxyPort and the proxy credentials form a second set, separate from
		/// Server, Port, Username and Password; nothing here copies one set to the other.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyServer")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyServerDescription")]
		public string ProxyServer
		{
			get { return _proxyServer; }
			set
			{
				_proxyServer = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyPort")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyPortDescription")]
		[DigitsOnlyRule]
		public int? ProxyPort
		{
			get { return _proxyPort; }
			set
			{
				_proxyPort = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyUsername")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyUsernameDescription")]
		public string ProxyUsername
		{
			get { return _proxyUsername; }
			set
			{
				_proxyUsername = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyPassword")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyPasswordDescription")]
		[EditorControl(EditorType.Password)]
		public string ProxyPassword
		{
			get { return _proxyPassword; }
			set
			{
				_proxyPassword = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// From here on the properties use the Localization.PrivacySettings keys, the same ones
		/// PrivacySettings uses.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitCrashReports")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitCrashReportsDescription")]
		public bool? SubmitCrashReports
		{
			get { return _submitCrashReports; }
			set
			{
				_submitCrashReports = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitDetectedMalware")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitDetectedMalwareDescription")]
		public bool? SubmitDetectedMalware
		{
			get { return _submitDetectedMalware; }
			set
			{
				_submitDetectedMalware = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitHostRules")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitHostRulesDescription")]
		public bool? SubmitHostRules
		{
			get { return _submitHostRules; }
			set
			{
				_submitHostRules = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "LookupReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "LookupReputationDescription")]
		public bool? LookupReputation
		{
			get { return _lookupReputation; }
			set
			{
				_lookupReputation = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "AllowProgramGoodReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "AllowProgramGoodReputationDescription")]
		public bool? AllowProgramGoodReputation
		{
			get { return _allowProgramGoodReputation; }
			set
			{
				_allowProgramGoodReputation = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "QuarantineProgramBadReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "QuarantineProgramBadReputationDescription")]
		public bool? QuarantineProgramBadReputation
		{
			get { return _quarantineProgramBadReputation; }
			set
			{
				_quarantineProgramBadReputation = value;
				IsChanged = true;
			}
		}
	}
}
