/*
 * Defines the localizable texts for a license entry dialog: title, descriptions and an error
 * message, each keyed within the section "EnterLicenseDialog".
 */
namespace FenlaVio.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Localization file for EnterLicenseDialog
	/// </summary>
	public static class EnterLicenseDialog
    {
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Enter new license", Section = typeof(EnterLicenseDialog).Name };
        public static readonly LocalString NewLicenseDescription = new LocalString { Key = "NewLicenseDescription", DefaultValue = "New license", Section = typeof(EnterLicenseDialog).Name };
        /// <summary>
        /// The default contains a {0} placeholder, so the text is complete only once a value fills
        /// it; "Alpha" would give "Alpha for Server".
        /// </summary>
        public static readonly LocalString EamForServerLicenseDescription = new LocalString { Key = "EamForServerLicenseDescription", DefaultValue = "{0} for Server", Section = typeof(EnterLicenseDialog).Name };
        public static readonly LocalString InvalidLicenseSpecified = new LocalString { Key = "InvalidLicenseSpecified", DefaultValue = "Invalid license was specified", Section = typeof(EnterLicenseDialog).Name };
    }
}
