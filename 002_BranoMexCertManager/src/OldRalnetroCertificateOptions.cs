/*
 * Options for a self-issued certificate in the machine Root store. Its subject and issuer are both
 * CN= followed by the machine name, its validity is 2000 days, and it uses the server password and
 * server PFX path.
 */
using System.Security;
using BranoMex.Common;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class OldRalnetroCertificateOptions : ICertificateOptions
    {
        private readonly SecureString _password;

        public CertStoreTypes StoreType => CertificateConstants.STORE_TYPE;
        public string Store => CertificateConstants.ROOT;

        /// <summary>
        /// For example, on a machine named PC01 both the subject and the issuer are CN=PC01.
        /// </summary>
        public string Subject => $"CN={System.Environment.MachineName}";

        public string Issuer => $"CN={System.Environment.MachineName}";

        public string StorePassword => CryptographyService.TranslatePassword(_password);

        public string PFXFile => Paths.ServerCertificatePFXFile;

        public int DaysOfValidation => 2000;

        public OldRalnetroCertificateOptions()
        {
            _password = CryptographyService.GetServerSecurePassword();
        }
    }
}
