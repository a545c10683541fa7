/*
 * Config entry entity mapped to the ConfigEntries table, together with default entries grouped in
 * nested static classes. Each group adds its Mask to small per-group numbers to form ConfigId, so
 * the groups occupy separate id ranges: Impersonation 1–4, Smtp 1025–1032, System 2049–2056 and
 * Scan 3073–3074. Name holds a dotted key and Value holds the default as text, with numbers and
 * booleans converted through ToString.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using BLToolkit.DataAccess;

using BranoMex.Common;
using BranoMex.Entities.Db.Config;
using BranoMex.Localization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Obsolete
{
	[DataContract, TableName("ConfigEntries")]
	public sealed class Config : ConfigEntity
	{
		#region Public members

		#region Properties

		/// <summary>
		/// The key is not an identity column: ids come from the code, as in the default entries
		/// below, and NonUpdatable keeps it out of updates.
		/// </summary>
		[PrimaryKey, NonUpdatable, DataMember]
		public long ConfigId { get; set; }

		[DataMember]
		public string Value { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public DateTime Modified { get; set; }

		[DataMember]
		public long EnterpriseUserId { get; set; }

		#endregion Properties

		#region Methods

		public override long GetId()
		{
			return ConfigId;
		}

		public override string ToString()
		{
			// Example: Smtp.Port gives "Smtp.Port = 25".
			return string.Format("{0} = {1}", Name, Value);
		}

		#endregion Methods

		#endregion Public members

		#region Default configurations

		/// <summary>
		/// Impersonation entries use ids 1 to 4 directly; every value starts empty except Language.
		/// </summary>
		public static class Impersonation
		{
			private const int Mask = 0;
			public static readonly Config DomainEx = new Config { ConfigId = 1, Name = "Impersonation.Domain", Value = string.Empty };
			public static readonly Config UserEx = new Config { ConfigId = 2, Name = "Impersonation.User", Value = string.Empty };
			public static readonly Config PasswordEx = new Config { ConfigId = 3, Name = "Impersonation.Password", Value = string.Empty };
			public static readonly Config Language = new Config { ConfigId = 4, Name = "Impersonation.Language", Value = "en-us" };
		}

		public static class System
		{
			private const int Mask = 2048;
			/// <summary>
			/// The stored default is the output of CryptographyService.GetHash, not plain text, so
			/// checking a password against it needs the input hashed the same way.
			/// </summary>
			public static readonly Config AdministratorPassword = new Config { ConfigId = 1 + Mask, Name = "System.AdministratorPassword", Value = CryptographyService.GetHash("admin") };
			public static readonly Config LogDbSize = new Config { ConfigId = 2 + Mask, Name = "System.LogDbSize", Value = 10.ToString() };
			public static readonly Config AdministratorEMail = new Config { ConfigId = 3 + Mask, Name = "System.AdministratorEMail", Value = "" };
			public static readonly Config AdministratorPasswordExpireTimeout = new Config { ConfigId = 4 + Mask, Name = "System.AdministratorPasswordExpireTimeout", Value = 30.ToString() };
			/// <summary>
			/// Takes TotalDays of a one-day TimeSpan as an int, so the stored text is "1"; the next
			/// entry gives "30" the same way.
			/// </summary>
			public static readonly Config DbBackupInterval = new Config() { ConfigId = 5 + Mask, Name = "System.DbBackupInterval", Value = ((int) new TimeSpan(1, 0, 0, 0).TotalDays).ToString() };
			public static readonly Config KeepDbBackupDays = new Config() { ConfigId = 6 + Mask, Name = "System.KeepDbBackupDays", Value = ((int) new TimeSpan(30, 0, 0, 0).TotalDays).ToString() };
			public static readonly Config Language = new Config() { ConfigId = 7 + Mask, Name = "System.Language", Value = "en-us" };
			/// <summary>
			/// bool.ToString gives "True", which bool.Parse accepts back.
			/// </summary>
			public static readonly Config UseActiveDirectory = new Config() { ConfigId = 8 + Mask, Name = "System.UseActiveDirectory", Value = true.ToString() };
		}

		public static class Smtp
		{
			private const int Mask = 1024;
			public static readonly Config ServerAddress = new Config { ConfigId = 1 + Mask, Name = "Smtp.ServerAddress", Value = string.Empty };
			public static readonly Config Port = new Config { ConfigId = 2 + Mask, Name = "Smtp.Port", Value = "25" };
			public static readonly Config UserName = new Config { ConfigId = 3 + Mask, Name = "Smtp.UserName", Value = string.Empty };
			public static readonly Config Password = new Config { ConfigId = 4 + Mask, Name = "Smtp.Password", Value = string.Empty };
			public static readonly Config FromEmailAddress = new Config { ConfigId = 5 + Mask, Name = "Smtp.FromEmailAddress", Value = string.Empty };
			public static readonly Config FromDisplayName = new Config { ConfigId = 6 + Mask, Name = "Smtp.FromDisplayName", Value = string.Empty };
			/// <summary>
			/// Encoding.UTF8.HeaderName is "utf-8".
			/// </summary>
			public static readonly Config MessageEncoding = new Config { ConfigId = 7 + Mask, Name = "Smtp.MessageEncoding", Value = Encoding.UTF8.HeaderName };
			/// <summary>
			/// The stored key is Smtp.MessageContentType, not the field name; lookups by name must
			/// use that string.
			/// </summary>
			public static readonly Config MessageFormat = new Config { ConfigId = 8 + Mask, Name = "Smtp.MessageContentType", Value = "text/html" };
		}

		public static class Scan
		{
			private const int Mask = 3072;
			/// <summary>
			/// Scan entries carry the Smtp.Scan prefix in their names, while their ids sit above
			/// the 3072 mask.
			/// </summary>
			public static readonly Config ExcludeList = new Config() { ConfigId = 1 + Mask, Name = "Smtp.Scan.ExcludeList", Value = String.Empty };
			public static readonly Config IncludeList = new Config() { ConfigId = 2 + Mask, Name = "Smtp.Scan.IncludeList", Value = String.Empty };
		}

		#endregion Default configurations
	}
}
