/*
 * Supplies texts for adding computers, checking their names, and reporting status and update
 * outcomes, each a LocalString under Section "ComputerInfoProvider". Several templates take two
 * values, such as a computer name and a component or status, so the order of arguments decides
 * which value lands in which slot.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class ComputerInfoProvider
	{
		/// <summary>
		/// Two slots, the name and then the domain or workgroup; with "PC01" and an empty second
		/// value the text shows Domain/Workgroup = '', so the blank field is visible.
		/// </summary>
		public static readonly LocalString ComputerExcludedSearchResult = new LocalString { Key = "ComputerExcludedSearchResult", DefaultValue = "Computer was excluded from results: Name = '{0}',Domain/Workgroup = '{1}', name or domain/workgroup can not be empty.", Section = typeof(ComputerInfoProvider).Name };
		public static readonly LocalString ComputerNameIncorrect = new LocalString { Key = "ComputerNameIncorrect", DefaultValue = "Computer name is not valid.", Section = typeof(ComputerInfoProvider).Name };
		public static readonly LocalString ComputerExist = new LocalString { Key = "ComputerExist", DefaultValue = "Computer with name='{0}' was already added. ", Section = typeof(ComputerInfoProvider).Name };
        public static readonly LocalString EAMStatusMessage = new LocalString { Key = "EAMStatusMessage", DefaultValue = "{0}: Status changed '{1}'", Section = typeof(ComputerInfoProvider).Name };
        public static readonly LocalString SetEAMInfoException = new LocalString { Key = "SetEAMInfoException", DefaultValue = "Exception during set up application info, reason: {1}", Section = typeof(ComputerInfoProvider).Name };
        /// <summary>
        /// {0} lets a caller number default group names, so 2 gives "New group 2"; UserInfoProvider
        /// has the same default text under its own Section.
        /// </summary>
        public static readonly LocalString DefaultNewComputerGroupName = new LocalString { Key = "DefaultNewComputerGroupName", DefaultValue = "New group {0}", Section = typeof(ComputerInfoProvider).Name };
        public static readonly LocalString Connected = new LocalString { Key = "Connected", DefaultValue = "Connected", Section = typeof(ComputerInfoProvider).Name };
        /// <summary>
        /// Success and failure texts share the shape "Computer '{0}': {1} update ...", so the same
        /// computer and component values can feed either one.
        /// </summary>
        public static readonly LocalString EamUpdateSuccess = new LocalString { Key = "EamUpdateSuccess", DefaultValue = "Computer '{0}': {1} update was successful.", Section = typeof(ComputerInfoProvider).Name };
        public static readonly LocalString EamUpdateFailed = new LocalString { Key = "EamUpdateFailed", DefaultValue = "Computer '{0}': {1} update was failed.", Section = typeof(ComputerInfoProvider).Name };
    }
}
