using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// E-mail alert settings as the server keeps them: the events are a list here, while
	/// EmailNotificationExternal carries them as delimited text.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class EmailNotificationInternal : BaseGroupSettings
	{
		/// <summary>
		/// Every setter in this group sets IsChanged, even when the new value equals the old one or
		/// is null.
		/// </summary>
		private bool? _sendEmail;
		private List<EmailEventType> _emailEventsList;
		private string _senderAdress;
		private string _recAdress;
		private string _smtpServer;
		private int? _port;
		private int? _tlsMode;
		private bool? _smtpAuthentication;
		private string _userName;
		private string _passWord;

		[DisplayNameLocalized(typeof(EmailNotification), "SendEmail")]
		[DescriptionLocalized(typeof(EmailNotification), "SendEmailDescription")]
		public bool? SendEmail
		{
			get { return _sendEmail; }
			set
			{
				_sendEmail = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// With IsNullable on the XmlArray, a null list is written as a nil element instead of
		/// being left out, so unset and an empty event list stay apart when read back. Adding to or
		/// removing from the list in place does not run the setter and does not set IsChanged.
		/// </summary>
		[DisplayNameLocalized(typeof(EmailNotification), "EventType")]
		[DescriptionLocalized(typeof(EmailNotification), "EventTypeDescription")]
		[XmlArray(ElementName = "EmailEventsList", IsNullable = true)]
		[EditorControl(EditorType.EmailEvents)]
		public List<EmailEventType> EmailEventsList
		{
			get { return _emailEventsList; }
			set
			{
				_emailEventsList = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// IsNullable on the string elements writes null as a nil element, so a null address reads
		/// back as null rather than as a missing value.
		/// </summary>
		[DisplayNameLocalized(typeof(EmailNotification), "SenderAdress")]
		[DescriptionLocalized(typeof(EmailNotification), "SenderAdressDescription")]
		[XmlElement(IsNullable = true)]
		public string SenderAdress
		{
			get { return _senderAdress; }
			set
			{
				_senderAdress = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "RecAdress")]
		[DescriptionLocalized(typeof(EmailNotification), "RecAdressDescription")]
		[XmlElement(IsNullable = true)]
		public string RecAdress
		{
			get { return _recAdress; }
			set
			{
				_recAdress = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "SmtpServer")]
		[DescriptionLocalized(typeof(EmailNotification), "SmtpServerDescription")]
		[XmlElement(IsNullable = true)]
		public string SmtpServer
		{
			get { return _smtpServer; }
			set
			{
				_smtpServer = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "Port")]
		[DescriptionLocalized(typeof(EmailNotification), "PortDescription")]
		[DigitsOnlyRule]
		public int? Port
		{
			get { return _port; }
			set
			{
				_port = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "TlsMode")]
		[DescriptionLocalized(typeof(EmailNotification), "TlsModeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? TlsMode
		{
			get { return _tlsMode; }
			set
			{
				_tlsMode = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// UserName and PassWord are declared as this switch's slave properties; their setters
		/// store values whether the switch is on, off or null.
		/// </summary>
		[DisplayNameLocalized(typeof(EmailNotification), "SmtpAuthentication")]
		[DescriptionLocalized(typeof(EmailNotification), "SmtpAuthenticationDescription")]
		[SlaveProperties(nameof(UserName), nameof(PassWord))]
		public bool? SmtpAuthentication
		{
			get { return _smtpAuthentication; }
			set
			{
				_smtpAuthentication = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "UserName")]
		[DescriptionLocalized(typeof(EmailNotification), "UserNameDescription")]
		[XmlElement(IsNullable = true)]
		public string UserName
		{
			get { return _userName; }
			set
			{
				_userName = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(EmailNotification), "PassWord")]
		[DescriptionLocalized(typeof(EmailNotification), "PassWordDescription")]
		[XmlElement(IsNullable = true)]
		[EditorControl(EditorType.Password)]
		public string PassWord
		{
			get { return _passWord; }
			set
			{
				_passWord = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Every single event and group, but not the All value that stands for all of them.
		/// </summary>
		public static List<EmailEventType> GetAllEmailEventsExceptAll()
		{
			// Group values such as SurfProtectionAll and FileGuardAll stay in the result; only All
			// is removed.
			return Enum.GetValues(typeof(EmailEventType)).Cast<EmailEventType>().Where(t => t != EmailEventType.All).ToList();
		}

		/// <summary>
		/// True for the values that stand for a group of events (All, SurfProtectionAll,
		/// FileGuardAll) rather than for one event.
		/// </summary>
		public static bool IsAllEvent(EmailEventType eventType)
		{
			// The group values are listed by hand, so a new group value added to EmailEventType
			// counts as a single event until it is added here.
			return eventType == EmailEventType.All || eventType == EmailEventType.SurfProtectionAll || eventType == EmailEventType.FileGuardAll;
		}

	}
}
