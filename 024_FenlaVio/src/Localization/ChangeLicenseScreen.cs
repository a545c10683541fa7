/*
 * Default English texts for a license-changing screen. They are static readonly LocalString
 * entries, created once by the class's static initialization, and each is tagged with the class
 * name as its section.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class ChangeLicenseScreen
    {
        public static readonly LocalString Key = new LocalString { Key = "Key", DefaultValue = "Key:", Section = typeof(ChangeLicenseScreen).Name };
        public static readonly LocalString NumberComputers = new LocalString { Key = "NumberComputers", DefaultValue = "Nr. of selected computers:", Section = typeof(ChangeLicenseScreen).Name };
        public static readonly LocalString Change = new LocalString { Key = "Change", DefaultValue = "Change", Section = typeof(ChangeLicenseScreen).Name };
        public static readonly LocalString AddKeyTooltip = new LocalString { Key = "AddKeyTooltip", DefaultValue = "Add license", Section = typeof(ChangeLicenseScreen).Name };
        public static readonly LocalString StartChangeLicense = new LocalString { Key = "StartChangeLicense", DefaultValue = "Changing license", Section = typeof(ChangeLicenseScreen).Name };
        /// <summary>
        /// Only this entry's default carries a {0} format item, so string.Format over it needs at
        /// least one argument or it throws FormatException.
        /// </summary>
        public static readonly LocalString KeyHeader = new LocalString { Key = "KeyHeader", DefaultValue = "{0} License Key", Section = typeof(ChangeLicenseScreen).Name };
    }
}
