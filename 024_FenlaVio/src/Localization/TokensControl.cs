using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary> This class contain labels used for localization of the TokensControl control </summary>
    /// <remarks> Changing labels here - new labels will be extracted during "Export to file" </remarks>
    public static class TokensControl
    {
        public static readonly LocalString ComputerName = new LocalString { Key = "ComputerName",  DefaultValue = "Name",  Section = typeof(TokensControl).Name };
        public static readonly LocalString DomainName   = new LocalString { Key = "DomainName",    DefaultValue = "Domain/Workgroup", Section = typeof (TokensControl).Name };
        /// <summary>
        /// The text is the same as LicensesControl.ValidUntilCaption, under a different key and
        /// section.
        /// </summary>
        public static readonly LocalString ValidTo      = new LocalString { Key = "ValidTo",        DefaultValue = "Valid until", Section = typeof (TokensControl).Name };
        public static readonly LocalString Logs         = new LocalString { Key = "Logs",           DefaultValue = "Logs",      Section = typeof (TokensControl).Name };
        /// <summary>
        /// The English text matches DeployControl.DeletePackageButton, but this entry has its own
        /// key and section, so each screen can be translated on its own.
        /// </summary>
        public static readonly LocalString DeleteToken  = new LocalString { Key = "DeleteToken",    DefaultValue = "Delete package",      Section = typeof (TokensControl).Name };
    }
}
