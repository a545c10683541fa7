/*
 * Defines the title and two validation messages for the email-address entry dialog as LocalString
 * fields sectioned under this class name.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	/// <summary>
	/// Dialog for entering email addresses
	/// </summary>
	public static class EnterAddressesDialog
	{
		public static readonly LocalString Title = new LocalString() { Key = "Title", 
            DefaultValue = "Enter email addresses", Section = typeof(EnterAddressesDialog).Name };

        public static readonly LocalString EmailInvalid = new LocalString() { Key = "EmailInvalid", 
            DefaultValue = "Entered email address is invalid", Section = typeof(EnterAddressesDialog).Name };

        /// <summary>
        /// This is the message for several addresses, alongside EmailInvalid for a single one;
        /// which one is shown is decided by the caller.
        /// </summary>
        public static readonly LocalString EmailsInvalid = new LocalString() { Key = "EmailsInvalid", 
            DefaultValue = "At least one of the entered email addresses is invalid", 
            Section = typeof(EnterAddressesDialog).Name };
	}
}
