/*
 * Shared constants: placeholder tokens that stand in for line ends and dots in INI text, product
 * identity strings, and the default admin login.
 */
using BranoMex.Common;

namespace BranoMex.Contracts
{
	public static class Constants
	{
		public const string NEW_LINE_INI_FILE = "[eol]";
		public const string DEFAULT_EMAIL = "support@ralnetro.com";
		public const string DEFAULT_HOME = "www.ralnetro.com";
		public const string TOKEN = "EnterpriseClientID";
		public const string NAMESPACE = "https://www.ralnetro.com/en/software/enterprise/";
		public const string DOT_REPLACER = "[dot]";
		public static readonly Login DefaultLogin = new Login("admin");
	}
}
