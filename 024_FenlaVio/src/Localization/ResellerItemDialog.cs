/*
 * Supplies the localizable captions, descriptions and one validation message for a reseller item
 * dialog, each a static read-only LocalString in the section "ResellerItemDialog".
 */
namespace FenlaVio.Localization
{
	using System;
	using BranoMex.Localization;

	public static class ResellerItemDialog
	{
		/// <summary>
		/// The three captions end in colons and serve as field labels, unlike the descriptions
		/// below.
		/// </summary>
		public static readonly LocalString TypeCaption = new LocalString { Key = "TypeCaption", DefaultValue = "Type:", Section = typeof(ResellerItemDialog).Name };
		public static readonly LocalString UrlCaption = new LocalString { Key = "UrlCaption", DefaultValue = "URL:", Section = typeof(ResellerItemDialog).Name };
		public static readonly LocalString MessageCaption = new LocalString { Key = "MessageCaption", DefaultValue = "Message:", Section = typeof(ResellerItemDialog).Name };
		public static readonly LocalString UrlDescription = new LocalString { Key = "UrlDescription", DefaultValue = "Custom URL", Section = typeof(ResellerItemDialog).Name };
		public static readonly LocalString MessageDescription = new LocalString { Key = "MessageDescription", DefaultValue = "Custom message", Section = typeof(ResellerItemDialog).Name };
		/// <summary>
		/// AddressError is the only error text in this class; its default names a URL as the
		/// invalid value.
		/// </summary>
		public static readonly LocalString AddressError = new LocalString { Key = "AddressError", DefaultValue = "URL is not valid", Section = typeof(ResellerItemDialog).Name };
	}
}
