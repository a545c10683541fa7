using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The notification group; delays and display times are in seconds.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class Notifications : BaseGroupSettings
	{
		/// <summary>
		/// The bool switches and the int values beside them are stored independently: a display
		/// time may be set while its switch is off or null. None of these switches lists slave
		/// properties the way SmtpAuthentication does in the e-mail group.
		/// </summary>
		private int? _realTimeDetectionDelay;
		private bool? _newsNotification;
		private int? _displayNewsNotification;
		private bool? _updateNotification;
		private int? _displayUpdateNotification;
		private bool? _signatureUpdateNotification;
		private int? _displaySignatureUpdateNotification;
		private bool? _restartNotification;
		private bool? _applicationRestart;
		private int? _displayApplication;
		private bool? _removable;
		private int? _removeDelay;
		private bool? _disableNotificationsGameMode;
		private int? _notificationLocation;
		private bool? _browserVerification;

		/// <summary>
		/// Localization.Notifications is qualified because the bare name Notifications is this
		/// class. No range is checked, so zero or negative delays are stored as given.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.Notifications), "RealTimeDetectionDelay")]
		[DescriptionLocalized(typeof(Localization.Notifications), "RealTimeDetectionDelayDescription")]
		public int? RealTimeDetectionDelay
		{
			get { return _realTimeDetectionDelay; }
			set
			{
				_realTimeDetectionDelay = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "NewsNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "NewsNotificationDescription")]
		public bool? NewsNotification
		{
			get { return _newsNotification; }
			set
			{
				_newsNotification = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Any int is stored, including zero and negative values; null keeps it unset.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.Notifications), "DisplayNewsNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "DisplayNewsNotificationDescription")]
		public int? DisplayNewsNotification
		{
			get { return _displayNewsNotification; }
			set
			{
				_displayNewsNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "UpdateNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "UpdateNotificationDescription")]
		public bool? UpdateNotification
		{
			get { return _updateNotification; }
			set
			{
				_updateNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "DisplayUpdateNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "DisplayUpdateNotificationDescription")]
		public int? DisplayUpdateNotification
		{
			get { return _displayUpdateNotification; }
			set
			{
				_displayUpdateNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "SignatureUpdateNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "SignatureUpdateNotificationDescription")]
		public bool? SignatureUpdateNotification
		{
			get { return _signatureUpdateNotification; }
			set
			{
				_signatureUpdateNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "DisplaySignatureUpdateNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "DisplaySignatureUpdateNotificationDescription")]
		public int? DisplaySignatureUpdateNotification
		{
			get { return _displaySignatureUpdateNotification; }
			set
			{
				_displaySignatureUpdateNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "RestartNotification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "RestartNotificationDescription")]
		public bool? RestartNotification
		{
			get { return _restartNotification; }
			set
			{
				_restartNotification = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "ApplicationRestart")]
		[DescriptionLocalized(typeof(Localization.Notifications), "ApplicationRestartDescription")]
		public bool? ApplicationRestart
		{
			get { return _applicationRestart; }
			set
			{
				_applicationRestart = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "DisplayApplication")]
		[DescriptionLocalized(typeof(Localization.Notifications), "DisplayApplicationDescription")]
		public int? DisplayApplication
		{
			get { return _displayApplication; }
			set
			{
				_displayApplication = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "Removable")]
		[DescriptionLocalized(typeof(Localization.Notifications), "RemovableDescription")]
		public bool? Removable
		{
			get { return _removable; }
			set
			{
				_removable = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// RemoveDelay accepts any int and is kept even when Removable is false or null.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.Notifications), "RemoveDelay")]
		[DescriptionLocalized(typeof(Localization.Notifications), "RemoveDelayDescription")]
		public int? RemoveDelay
		{
			get { return _removeDelay; }
			set
			{
				_removeDelay = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "DisableNotificationsGameMode")]
		[DescriptionLocalized(typeof(Localization.Notifications), "DisableNotificationsGameModeDescription")]
		public bool? DisableNotificationsGameMode
		{
			get { return _disableNotificationsGameMode; }
			set
			{
				_disableNotificationsGameMode = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Any int is accepted here, not only the values the combo box offers.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.Notifications), "NotificationLocation")]
		[DescriptionLocalized(typeof(Localization.Notifications), "NotificationLocationDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? NotificationLocation
		{
			get { return _notificationLocation; }
			set
			{
				_notificationLocation = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.Notifications), "BrowserVerification")]
		[DescriptionLocalized(typeof(Localization.Notifications), "BrowserVerificationDescription")]
		public bool? BrowserVerification
		{
			get { return _browserVerification; }
			set
			{
				_browserVerification = value;
				IsChanged = true;
			}
		}
	}
}
