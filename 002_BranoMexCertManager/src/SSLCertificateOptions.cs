/*
 * Options for the SSL certificate in the machine MY store: a fixed subject, an issuer supplied by
 * the caller, the server password and server PFX path, and the shared validity length.
 */
using System.Security;
using BranoMex.Common;
using nsoftware.IPWorks;

namespace BranoMex.CertManager
{
    public class SSLCertificateOptions : ICertificateOptions
    {
        private readonly SecureString _password;

        public CertStoreTypes StoreType => CertificateConstants.STORE_TYPE;
        public string Store => CertificateConstants.MY;

        public string Subject => "CN=Ralnetro SSL Network, " +
                                 "OU=Ralnetro Enterprise Console, " +
                                 "O=Ralnetro Ltd, " +
                                 "L=NZ";

        public string Issuer { get; }

        public string StorePassword => CryptographyService.TranslatePassword(_password);

        public string PFXFile => Paths.ServerCertificatePFXFile;

        public int DaysOfValidation => CertificateConstants.DAYS_OF_VALIDATION;

        /// <summary>
        /// The server password is fetched once here and kept as a SecureString; StorePassword
        /// converts it on each read.
        /// </summary>
        public SSLCertificateOptions(string issuer)
        {
            Issuer = issuer;
            _password = CryptographyService.GetServerSecurePassword();
        }
    }
}
