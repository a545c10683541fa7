/*
 * Holds one localizable connection error whose Section is the name of SSLDaemonService rather than
 * of this class, so the text is filed under that type's section.
 */
#region using

using BranoMex.Localization;

#endregion

namespace BranoMex.Server.Localization
{
    public static class IncomeMessageManager
    {
        #region Fields

        /// <summary>
        /// The text uses three placeholder indexes, with {0} both at the start and again after
        /// "name =", so formatting needs three values and the first one appears twice.
        /// </summary>
        public static readonly LocalString ConnectionErrorComputerProvideInvalidToken = new LocalString
        {
            Key = "ConnectionErrorComputerProvideInvalidToken",
            DefaultValue =
                "[{0}]: Computer can not be connected to server. {1} provided an invalid token: name = {0}, workgroup/domain = {2}",
            Section = typeof (SSLDaemonService).Name
        };

        #endregion
    }
}
