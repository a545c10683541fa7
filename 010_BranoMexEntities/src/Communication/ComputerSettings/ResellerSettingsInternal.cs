/*
 * Holds reseller branding options: several nullable hide or disable switches, plus alternative
 * purchase and news content. Each content area keeps a URL and a message as two separate
 * serialized properties. PurchaseAreaCustom and NewsAreaCustom present each pair to the editor as
 * one prefixed string. Their getters build that string with GetFullMessage, and their setters
 * split it back with GetMessage, leaving at most one half of the pair non-null. RuleEntry and
 * RuleTemplateSettings, a serialized list of rule entries, are defined here too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class ResellerSettingsInternal : BaseGroupSettings
	{
		/// <summary>
		/// The prefix marks which half of the pair a combined string carries. GetFullMessage writes
		/// the prefix followed by one space, and GetMessage strips it again.
		/// </summary>
		private const string URL_PREFIX = "URL:";
		private const string MESSAGE_PREFIX = "Message:";

		private bool? _disableLicenseExpiration;
		private bool? _hideReferralRewards;
		private bool? _hideLicenseKey;
		private bool? _disablePurchase;
		private string _alternativePurchaseMessage;
		private string _alternativePurchaseUrl;
		private bool? _hideNewsArea;
		private string _alternativeNewsText;
		private string _alternativeNewsUrl;
		private bool? _hideEEKMaker;
		private bool? _hideCloudManagement;

		[DisplayNameLocalized(typeof(ResellerSettings), "DisableLicenseExpiration")]
		[DescriptionLocalized(typeof(ResellerSettings), "DisableLicenseExpirationDescription")]
		public bool? DisableLicenseExpiration
		{
			get { return _disableLicenseExpiration; }
			set
			{
				_disableLicenseExpiration = value; 
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "HideReferralRewards")]
		[DescriptionLocalized(typeof(ResellerSettings), "HideReferralRewardsDescription")]
		public bool? HideReferralRewards
		{
			get { return _hideReferralRewards; }
			set
			{
				_hideReferralRewards = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "HideLicenseKey")]
		[DescriptionLocalized(typeof(ResellerSettings), "HideLicenseKeyDescription")]
		public bool? HideLicenseKey
		{
			get { return _hideLicenseKey; }
			set
			{
				_hideLicenseKey = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "DisablePurchase")]
		[DescriptionLocalized(typeof(ResellerSettings), "DisablePurchaseDescription")]
		[SlaveProperties(nameof(PurchaseAreaCustom))]
		public bool? DisablePurchase
		{
			get { return _disablePurchase; }
			set
			{
				_disablePurchase = value;
				IsChanged = true;
			}
		}

		[XmlIgnore]
		[EditorControl(EditorType.ResellerUrlIdentifier)]
		[DisplayNameLocalized(typeof(ResellerSettings), "DisablePurchaseCustom")]
		[DescriptionLocalized(typeof(ResellerSettings), "DisablePurchaseCustomDescription")]
		public string PurchaseAreaCustom
		{
			get
			{
				// Returns null only when both the URL and the message are null. Otherwise a
				// non-blank URL wins, so a URL of one space with no message yields "Message: ".
				string result = null;
				if (AlternativePurchaseUrl != null || AlternativePurchaseMessage != null)
				{
					result = GetFullMessage(AlternativePurchaseUrl, AlternativePurchaseMessage);
				}

				return result;
			}
			set
			{
				// Null clears both halves. Any other value is parsed, its kind decides which half
				// is kept, and the other half is set to null, so each assignment raises IsChanged
				// twice.
				if (value == null)
				{
					AlternativePurchaseUrl = null;
					AlternativePurchaseMessage = null;
				}
				else
				{
					string message;
					// For example, "URL: shop" stores "shop" as the URL and clears the message.
					var type = GetMessage(value, out message);
					if (type == ResellerItemType.Url)
					{
						AlternativePurchaseUrl = message;
						AlternativePurchaseMessage = null;
					}
					else
					{
						AlternativePurchaseMessage = message;
						AlternativePurchaseUrl = null;
					}
				}
			}
		}

		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(ResellerSettings), "AlternativePurchaseMessage")]
		[DescriptionLocalized(typeof(ResellerSettings), "AlternativePurchaseMessageDescription")]
		[System.ComponentModel.Browsable(false)]
		public string AlternativePurchaseMessage
		{
			get { return _alternativePurchaseMessage; }
			set
			{
				_alternativePurchaseMessage = value; 
				IsChanged = true;
			}
		}

		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(ResellerSettings), "AlternativePurchaseUrl")]
		[DescriptionLocalized(typeof(ResellerSettings), "AlternativePurchaseUrlDescription")]
		[ValidUrlRule]
		[System.ComponentModel.Browsable(false)]
		public string AlternativePurchaseUrl
		{
			get { return _alternativePurchaseUrl; }
			set
			{
				_alternativePurchaseUrl = value; 
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "HideNewsArea")]
		[DescriptionLocalized(typeof(ResellerSettings), "HideNewsAreaDescription")]
		[SlaveProperties(nameof(NewsAreaCustom))]
		public bool? HideNewsArea
		{
			get { return _hideNewsArea; }
			set
			{
				_hideNewsArea = value; 
				IsChanged = true;
			}
		}

		[XmlIgnore]
		[EditorControl(EditorType.ResellerUrlIdentifier)]
		[DisplayNameLocalized(typeof(ResellerSettings), "NewsAreaCustom")]
		[DescriptionLocalized(typeof(ResellerSettings), "NewsAreaCustomDescription")]
		public string NewsAreaCustom
		{
			get
			{
				string result = null;
				if (AlternativeNewsUrl != null || AlternativeNewsMessage != null)
				{
					result = GetFullMessage(AlternativeNewsUrl, AlternativeNewsMessage);
				}

				return result;
			}
			set
			{
				// Parses the same way as PurchaseAreaCustom. For example, "Message: Hello" stores
				// Hello as the news message and sets the news URL to null.
				if (value == null)
				{
					AlternativeNewsUrl = null;
					AlternativeNewsMessage = null;
				}
				else
				{
					string message;
					var type = GetMessage(value, out message);
					if (type == ResellerItemType.Url)
					{
						AlternativeNewsUrl = message;
						AlternativeNewsMessage = null;
					}
					else
					{
						AlternativeNewsMessage = message;
						AlternativeNewsUrl = null;
					}
				}
			}
		}

		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(ResellerSettings), "AlternativeNewsMessage")]
		[DescriptionLocalized(typeof(ResellerSettings), "AlternativeNewsMessageDescription")]
		[System.ComponentModel.Browsable(false)]
		public string AlternativeNewsMessage
		{
			get { return _alternativeNewsText; }
			set
			{
				_alternativeNewsText = value; 
				IsChanged = true;
			}
		}

		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(ResellerSettings), "AlternativeNewsUrl")]
		[DescriptionLocalized(typeof(ResellerSettings), "AlternativeNewsUrlDescription")]
		[ValidUrlRule]
		[System.ComponentModel.Browsable(false)]
		public string AlternativeNewsUrl
		{
			get
			{
				return _alternativeNewsUrl;
			}
			set
			{
				_alternativeNewsUrl = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "HideEEKMaker")]
		[DescriptionLocalized(typeof(ResellerSettings), "HideEEKMakerDescription")]
		public bool? HideEEKMaker
		{
			get { return _hideEEKMaker; }
			set
			{
				_hideEEKMaker = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ResellerSettings), "HideCloudManagement")]
		[DescriptionLocalized(typeof(ResellerSettings), "HideCloudManagementDescription")]
		public bool? HideCloudManagement
		{
			get { return _hideCloudManagement; }
			set
			{
				_hideCloudManagement = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Chooses the prefix from the given type instead of inspecting the URL. So the Url type
		/// with a null URL gives "URL: ", and a null message becomes empty text.
		/// </summary>
		public static string GetFullMessage(ResellerItemType type, string alternativeUrl, string alternativeMessage)
		{
			string result;
			if (type == ResellerItemType.Url)
			{
				result = string.Format("{0} {1}", URL_PREFIX, alternativeUrl);
			}
			else
			{
				result = string.Format("{0} {1}", MESSAGE_PREFIX, alternativeMessage ?? string.Empty);
			}

			return result;
		}

		/// <summary>
		/// Picks the URL form whenever the URL has any non-whitespace character, ignoring the
		/// message. For example, ("shop", "Hi") gives "URL: shop", and ("", "Hi") gives "Message:
		/// Hi".
		/// </summary>
		public static string GetFullMessage(string alternativeUrl, string alternativeMessage)
		{
			string result;
			if (!string.IsNullOrWhiteSpace(alternativeUrl))
			{
				result = string.Format("{0} {1}", URL_PREFIX, alternativeUrl);
			}
			else
			{
				result = string.Format("{0} {1}", MESSAGE_PREFIX, alternativeMessage ?? string.Empty);
			}

			return result;
		}

		/// <summary>
		/// Parses a combined string back into its kind and text. The message must not be null
		/// because StartsWith is called on it, which is why both property setters check for null
		/// first.
		/// </summary>
		public static ResellerItemType GetMessage(string message, out string outputMessage)
		{
			// The type defaults to Url and the text to empty, and both stay when splitting leaves
			// no pieces. So "URL:" or "Message:" on its own returns Url with empty text.
			ResellerItemType type = ResellerItemType.Url;
			string result = string.Empty;

			if (message.StartsWith(URL_PREFIX))
			{
				// Splitting on the prefix and taking the first piece drops everything from a
				// second prefix onward: "URL: a URL: b" yields "a".
				var splitResult = message.Split(new[] {URL_PREFIX}, StringSplitOptions.RemoveEmptyEntries);
				if (splitResult.Any())
				{
					result = splitResult.First().Trim();
					type = ResellerItemType.Url;
				}
			}
			else
			{
				// Text without the URL prefix is treated as a message whether or not it starts
				// with the message prefix. "Hello" and "Message: Hello" both yield Hello, and any
				// text after a later "Message:" is dropped.
				var splitResult = message.Split(new[] {MESSAGE_PREFIX}, StringSplitOptions.RemoveEmptyEntries);
				if (splitResult.Any())
				{
					result = splitResult.First().Trim();
					type = ResellerItemType.Message;
				}
			}
			outputMessage = result;
			return type;
		}
	}

	/// <summary>
	/// One rule with its position, kind, text and action; its Guid comes from SettingEntry.
	/// </summary>
	public class RuleEntry : SettingEntry
	{
		public int Index { get; set; }
		public RuleTemplateType Type { get; set; }
		public string Text { get; set; }
		public RuleActions Action { get; set; }
	}

	[TypeConverter(typeof (ComputerSettingsConverter))]
	public class RuleTemplateSettings : BaseGroupSettings
	{
		/// <summary>
		/// A null list is written as a nil RuleTemplateList element. Replacing the list raises
		/// IsChanged, but editing it in place does not.
		/// </summary>
		private List<RuleEntry> _ruleEntries;

		[DisplayNameLocalized(typeof (Localization.RuleTemplateSettings), "RuleTemplateEntries")]
		[DescriptionLocalized(typeof (Localization.RuleTemplateSettings), "RuleTemplateDescription")]
		[XmlArray(ElementName = "RuleTemplateList", IsNullable = true)]
		[EditorControl(EditorType.EventFilteringEntries)]
		public List<RuleEntry> RuleEntries
		{
			get { return _ruleEntries; }
			set
			{
				_ruleEntries = value;
				IsChanged = true;
			}
		}
	}
}
