/*
 * Defines one localizable label, the password-reset text, grouped under Section
 * "ClientConnectionPool".
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ClientConnectionPool
	{
		public static readonly LocalString PasswordReset = new LocalString { Key = "PasswordReset", DefaultValue = "Password reset", Section = typeof(ClientConnectionPool).Name };
	}
}
