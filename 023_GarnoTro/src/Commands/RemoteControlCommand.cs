/*
 * Adds local-user credentials to RemoteCommand: after the base constructor has resolved the
 * computer, the LocalUser argument is parsed as [domain\]user:password into a Windows
 * identification that subclasses can use for impersonation. A missing, colon-less or incomplete
 * value throws InvalidOperationException with a localized message.
 */
using System;
using GarnoTro.Localization;
using BranoMex.Common;
using BranoMex.Entities;

namespace GarnoTro.Commands {
	abstract class RemoteControlCommand : RemoteCommand {
		protected RemoteControlCommand(CommandContext context) : base(context) {
			Contract.NotNull(new { context });

			var argumentLocalUser = Arguments[ArgumentName.LocalUser];
			if (string.IsNullOrEmpty(argumentLocalUser?.Value)) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.LocalUserIsNotSpecified));
			}

			var localUserString = argumentLocalUser.Value;

			var domainName = string.Empty;
			string userName;
			string password;

			// Only the first colon and the first backslash are located, so everything after that
			// colon, including further colons, becomes the password.
			var passwordDelimiterIndex = localUserString.IndexOf(":", StringComparison.InvariantCultureIgnoreCase);
			var domainDelimiterIndex = localUserString.IndexOf("\\", StringComparison.InvariantCultureIgnoreCase);

			if (passwordDelimiterIndex < 0) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.LocalUserUserIsIncorrect));
			}

			// A domain is split off only when a backslash comes before the colon and not at index
			// 0: "corp\bob:pw" gives domain "corp", user "bob" and password "pw", while "\bob:pw"
			// keeps "\bob" as the user name with an empty domain.
			if (domainDelimiterIndex > 0 && domainDelimiterIndex < passwordDelimiterIndex) {
				domainName = localUserString.Substring(0, domainDelimiterIndex);
				userName = localUserString.Substring(domainDelimiterIndex + 1, passwordDelimiterIndex - domainDelimiterIndex - 1);
				password = localUserString.Substring(passwordDelimiterIndex + 1, localUserString.Length - passwordDelimiterIndex - 1);
			}
			else {
				userName = localUserString.Substring(0, passwordDelimiterIndex);
				password = localUserString.Substring(passwordDelimiterIndex + 1, localUserString.Length - passwordDelimiterIndex - 1);
			}

			// An empty part, as in ":pw" or "bob:", is rejected.
			if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password)) {
				throw new InvalidOperationException(Context.CmdContext.Tools.GetString(Localization.RemoteControlCommand.LocalUserUserIsIncorrect));
			}

			ImpersonationUserIdentification = new Identification {
				DomainName = domainName,
				IdentificationType = ComputerType.Windows,
				Password = password,
				UserName = userName,
				LogonType = LogonType.LogonNewCredentials
			};
		}

		protected Identification ImpersonationUserIdentification { get; }
	}
}
