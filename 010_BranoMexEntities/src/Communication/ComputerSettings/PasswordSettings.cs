/*
 * Holds the password group: a nullable switch and the administrator password string. Each setter
 * stores the value and raises IsChanged.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class PasswordSettings : BaseGroupSettings
	{
		/// <summary>
		/// Both fields start as null, so neither the switch nor the password is set.
		/// </summary>
		private bool? _activateUpdateLogging = null;
		private string _passWord = null;

		[DisplayNameLocalized(typeof(Localization.PasswordSettings), "EnablePassword")]
		[DescriptionLocalized(typeof(Localization.PasswordSettings), "EnablePasswordDescription")]
		[SlaveProperties("AdministratorPassword")]
		public bool? EnablePassword
		{
			get { return _activateUpdateLogging; }
			set
			{
				_activateUpdateLogging = value; 
				IsChanged = true;
			}
		}

		/// <summary>
		/// A null password is written as a nil XML element. EditorType.Password picks the editor
		/// used for this value.
		/// </summary>
		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(Localization.PasswordSettings), "AdministratorPassword")]
		[DescriptionLocalized(typeof(Localization.PasswordSettings), "AdministratorPasswordDescription")]
		[EditorControl(EditorType.Password)]
		public string Password
		{
			get { return _passWord; }
			set
			{
				_passWord = value; 
				IsChanged = true;
			}
		}
	}

}
