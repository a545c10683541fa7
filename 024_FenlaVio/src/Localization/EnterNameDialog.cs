/*
 * Supplies the title, the empty-name error and the "Domain" label for the name-entry dialog. Each
 * is a LocalString sectioned under this class name.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	/// <summary>
	/// Translations in dialog, where user enters name
	/// </summary>
	public static class EnterNameDialog
	{
		public static readonly LocalString Title = new LocalString() { Key = "Title", 
            DefaultValue = "Enter name", Section = typeof(EnterNameDialog).Name };

		public static readonly LocalString EmptyName = new LocalString() { Key = "EmptyName", 
            DefaultValue = "Empty name is not allowed.", Section = typeof(EnterNameDialog).Name };

		public static readonly LocalString Domain = new LocalString() { Key = "Domain", 
            DefaultValue = "Domain", Section = typeof(EnterNameDialog).Name };

	}
}
