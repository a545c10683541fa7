using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class Identification
	{
		[DataMember]
		public string UserName { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string DomainName { get; set; }

		[DataMember]
		public bool IsUPNFormat { get; set; }

		[DataMember]
		public string HostName { get; set; }

		[DataMember]
		public ComputerType IdentificationType { get; set; }

		[DataMember]
		public LogonType LogonType { get; set; }

		/// <summary>
		/// Only the four text fields count; IdentificationType, LogonType and IsUPNFormat are
		/// ignored.
		/// </summary>
		public bool IsEmpty
		{
			get 
			{
				return string.IsNullOrEmpty(DomainName)
				       && string.IsNullOrEmpty(HostName)
				       && string.IsNullOrEmpty(Password)
				       && string.IsNullOrEmpty(UserName);
			}
		}

		public Identification()
		{
		}

		public Identification(Identification source)
		{
			UserName = source.UserName;
			Password = source.Password;
			DomainName = source.DomainName;
			HostName = source.HostName;
			IdentificationType = source.IdentificationType;
			LogonType = source.LogonType;
			IsUPNFormat = source.IsUPNFormat;
		}

		public override string ToString()
		{
			string identification = string.Empty;
			switch (IdentificationType)
			{
				case ComputerType.Domain:
					identification = DomainName;
					break;
				case ComputerType.Host:
					identification = HostName;
					break;
			}

			if (!string.IsNullOrEmpty(identification))
			{
				identification += "\\";
			}
			identification += UserName;

			if (!string.IsNullOrEmpty(Password))
			{
				identification += string.Format(" ({0})", new String('*', Password.Length));
			}
			return identification;
		}

		public void SetLocalAdminUser(string fullUserName)
		{
			if (string.IsNullOrEmpty(fullUserName))
				return;

			if (fullUserName.Contains("\\") || fullUserName.Contains("@"))
			{
				bool isUpn = !fullUserName.Contains("\\");
				DomainName = fullUserName.Trim().Split('\\', '@')[isUpn ? 1 : 0];
				UserName = fullUserName.Trim().Split('\\', '@')[isUpn ? 0 : 1];
			}
			else
			{
				DomainName = "";
				UserName = fullUserName.Trim();
			}

			IsUPNFormat = fullUserName.Contains("@");
		}

		/// <summary>
		/// Parses like SetLocalAdminUser but also sets IdentificationType: Domain when the name has
		/// a backslash or @, otherwise Host. When the name holds a backslash, it is split on the
		/// backslash.
		/// </summary>
		public void SetRemoteAdminUser(string fullUserName)
		{
			if (string.IsNullOrEmpty(fullUserName))
				return;

			if (fullUserName.Contains("\\") || fullUserName.Contains("@"))
			{
				IdentificationType = ComputerType.Domain;

				if (fullUserName.Contains("\\"))
				{
					DomainName = fullUserName.Trim().Split('\\')[0];
					UserName = fullUserName.Trim().Split('\\')[1];
				}
				else
				{
					UserName = fullUserName.Trim().Split('@')[0];
					DomainName = fullUserName.Trim().Split('@')[1];
				}
			}
			else
			{
				IdentificationType = ComputerType.Host;
				DomainName = "";
				UserName = fullUserName.Trim();
			}

			IsUPNFormat = fullUserName.Contains("@");
		}

		public string GetFullUserName()
		{
			if (string.IsNullOrEmpty(DomainName))
			{
				return UserName;
			}
			else
			{
				string fullUserName = UserName;
				if (IsUPNFormat)
				{
					fullUserName += string.Format("@{0}", DomainName);
				}
				else
				{
					fullUserName = string.Format("{0}\\{1}", DomainName, fullUserName);
				}
				return fullUserName;
			}
		}
	}
}
